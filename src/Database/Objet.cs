/*
 * Holds one Objet record with its ObjetLocalisations list, which stays null until assigned.
 * IconURL loads an embedded image named after IDObjet and is rebuilt on each read.
 */
using System.Collections.Generic;
using Xamarin.Forms;

namespace PokedexMobile.Database
{
    public class Objet
    {
        public int IDObjet { get; set; }
        public string NomObjet { get; set; }
        public string NomObjet_fr { get; set; }
        public string NomObjet_en { get; set; }
        public string DescriptionObjet { get; set; }
        public List<ObjetLocalisation> ObjetLocalisations { get; set; }
        public ImageSource IconURL
        {
            get
            {
                // IDObjet is padded to three digits: 7 gives obj_007.png, while 1234 stays
                // obj_1234.png.
                return ImageSource.FromResource
                    ("PokedexMobile.Resources.Objects.obj_" + this.IDObjet.ToString().PadLeft(3, '0') + ".png");
            }
        }
    }
}
