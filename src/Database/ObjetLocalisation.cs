/*
 * Records a LieuObjet for an IDObjet in one JeuGroupe and generation. JeuxDisplay joins the NomJeu
 * of each Jeu in Jeux with ", ", built the same way as JeuGroupe.NomJeuxDisplay.
 */
using System;
using System.Collections.Generic;

namespace PokedexMobile.Database
{
    public class ObjetLocalisation
    {
        public int IDObjet { get; set; }
        public string LieuObjet { get; set; }
        public int NumeroGeneration { get; set; }
        public int IDJeuGroupe { get; set; }

        public string NomJeuGroupe { get; set; }

        public List<Jeu> Jeux { get; set; }

        public string JeuxDisplay
        {
            get
            {
                string jeuxNoms = "";

                // Jeux must be set before JeuxDisplay is read, because a null list throws on
                // foreach. An empty list returns "".
                foreach (Jeu lj in this.Jeux)
                {
                    if (!jeuxNoms.Equals(""))
                    {
                        jeuxNoms += ", ";
                    }
                    jeuxNoms += lj.NomJeu;
                }

                return jeuxNoms;
            }
        }
    }
}
