/*
 * Holds five float stat factors of a Nature and turns them into display text. TextePositif names
 * the first stat above 1 as "+10% " plus its label, and TexteNegatif names the first stat below 1
 * as "-10% " plus its label. When both are empty, TextePositif returns the Neutral resource, and
 * TextePositifColor compares against that text to choose DarkGray over Blue. Each getter
 * recomputes from the fields on every read, and TextePositif calls TexteNegatif, so one read of
 * TextePositifColor evaluates all three getters.
 */
using System;
using Xamarin.Forms;

namespace PokedexMobile.Database
{
    public class Nature
    {
        public int IDNature { get; set; }
        public string NomNature { get; set; }
        public float AttaqueNature { get; set; }
        public float DefenseNature { get; set; }
        public float AttaqueSpecialeNature { get; set; }
        public float DefenseSpecialeNature { get; set; }
        public float VitesseNature { get; set; }

        public string TextePositif
        {
            get
            {
                string s = "";

                // Stats are tested in a fixed order and the first one above 1 wins, so with
                // AttaqueNature and VitesseNature both at 1.1, only Attack is named. The prefix is
                // "+10%" whatever the factor, so 1.5 also gives "+10%".
                if (this.AttaqueNature > 1)
                {
                    s = Resources.AppResources.Attack;
                }
                else if (this.DefenseNature > 1)
                {
                    s = Resources.AppResources.Defense;
                }
                else if (this.AttaqueSpecialeNature > 1)
                {
                    s = Resources.AppResources.SpecAtt;
                }
                else if (this.DefenseSpecialeNature > 1)
                {
                    s = Resources.AppResources.SpecDef;
                }
                else if (this.VitesseNature > 1)
                {
                    s = Resources.AppResources.Speed;
                }

                if (!s.Equals(""))
                {
                    s = "+10% " + s;
                }

                // Neutral is returned only when both texts are empty, as when all five factors are
                // exactly 1. A nature with a stat below 1 but none above 1 gives an empty string
                // here.
                if (s.Equals("") && this.TexteNegatif.Equals(""))
                {
                    s = Resources.AppResources.Neutral;
                }

                return s;
            }
        }

        public string TexteNegatif
        {
            get
            {
                string s = "";

                // Uses the same fixed order as TextePositif: the first stat below 1 is named, so
                // DefenseNature 0.9 gives "-10% " plus the Defense label.
                if (this.AttaqueNature < 1)
                {
                    s = Resources.AppResources.Attack;
                }
                else if (this.DefenseNature < 1)
                {
                    s = Resources.AppResources.Defense;
                }
                else if (this.AttaqueSpecialeNature < 1)
                {
                    s = Resources.AppResources.SpecAtt;
                }
                else if (this.DefenseSpecialeNature < 1)
                {
                    s = Resources.AppResources.SpecDef;
                }
                else if (this.VitesseNature < 1)
                {
                    s = Resources.AppResources.Speed;
                }

                if (!s.Equals(""))
                {
                    s = "-10% " + s;
                }

                return s;
            }
        }

        public Color TextePositifColor
        {
            get
            {
                // The comparison is on the text, so Blue is returned for any other value,
                // including an empty TextePositif.
                if (this.TextePositif.Equals(Resources.AppResources.Neutral))
                {
                    return Color.DarkGray;
                }
                else
                {
                    return Color.Blue;
                }
            }
        }
    }
}
