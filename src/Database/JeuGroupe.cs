/*
 * Names one JeuGroupe and builds NomJeuxDisplay by joining the NomJeu of each Jeu in list order
 * with ", ". For example, two games named A and B give "A, B".
 */
using System;
using System.Collections.Generic;

namespace PokedexMobile.Database
{
    public class JeuGroupe
    {
        public int IDJeuGroupe { get; set; }
        public string NomJeuGroupe { get; set; }
        public List<Jeu> Jeux { get; set; }

        public string NomJeuxDisplay
        {
            get
            {
                string jeuxNoms = "";

                // Jeux must be assigned before NomJeuxDisplay is read, because foreach throws on a
                // null list. An empty list gives "".
                foreach (Jeu lj in this.Jeux)
                {
                    // The separator is skipped while nothing has been added yet. A first NomJeu
                    // that is empty therefore also suppresses the comma before the next name.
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
