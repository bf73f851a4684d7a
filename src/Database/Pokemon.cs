/*
 * Carries one Pokemon record: stats, types, size, gender percentages, EV yields and lists of
 * DescriptionPokemon, LocalisationPokemon, CapacitePokemon, TalentPokemon, GroupeOeufPokemon,
 * Evolution and Pokemon rows. Each of those lists stays null until assigned. The getters derive
 * display values on every read: a padded number, an artwork resource, sprite file names, a gender
 * summary and a comma-joined EV line. The summary and the EV line are built from AppResources
 * strings and formats. IsChecked is a plain bool that no getter here reads.
 */
using System;
using System.Collections.Generic;
using Xamarin.Forms;

namespace PokedexMobile.Database
{
    public class Pokemon
    {
        public int IDPokemon { get; set; }
        public int NumeroPokemon { get; set; }
        public string NomPokemon { get; set; }
        public string NomPokemon_fr { get; set; }
        public string NomPokemon_en { get; set; }

        /// <summary>
        /// TypeToColorConverter and TypeToDarkColorConverter colour these IDs; any value outside 1
        /// to 18, for example an IDType2 of 0, renders Transparent.
        /// </summary>
        public int IDType1 { get; set; }
        public int IDType2 { get; set; }
        public string Type1Display { get; set; }
        public string Type2Display { get; set; }

        public float TaillePokemon { get; set; }
        public float PoidsPokemon { get; set; }

        public int PourcentageMalePokemon { get; set; }
        public int PourcentageFemellePokemon { get; set; }

        public int PVPokemon { get; set; }
        public int AttaquePokemon { get; set; }
        public int AttaqueSpecialePokemon { get; set; }
        public int DefensePokemon { get; set; }
        public int DefenseSpecialePokemon { get; set; }
        public int VitessePokemon { get; set; }

        public int IDRangPokemon { get; set; }
        public int NombrePasEclosionPokemon { get; set; }
        public string EspecePokemon { get; set; }
        public float TauxCapturePokemon { get; set; }
        public string EtymologiePokemon { get; set; }

        public int EVDonnesPV { get; set; }
        public int EVDonnesAttaque { get; set; }
        public int EVDonnesDefense { get; set; }
        public int EVDonnesAttaqueSpeciale { get; set; }
        public int EVDonnesDefenseSpeciale { get; set; }
        public int EVDonnesVitesse { get; set; }

        public int EXPBasePokemon { get; set; }
        public int EXPMaxPokemon { get; set; }

        public int EstCompatibleCombatAerienPokemon { get; set; }

        public int BonheurBasePokemon { get; set; }

        public int IDPokemonFormeOrigine { get; set; }

        public int NumeroGenerationPokemon { get; set; }

        public List<DescriptionPokemon> DescriptionsPokemon { get; set; }
        public List<LocalisationPokemon> LocalisationsPokemon { get; set; }
        public List<CapacitePokemon> CapacitesPokemon { get; set; }
        /// <summary>
        /// A second CapacitePokemon list beside CapacitesPokemon; nothing in this class fills or
        /// filters either one.
        /// </summary>
        public List<CapacitePokemon> CapacitesPokemonToShow { get; set; }
        public List<TalentPokemon> TalentsPokemon { get; set; }
        public List<GroupeOeufPokemon> GroupeOeufsPokemon { get; set; }
        public List<Evolution> EvolutionsPokemon { get; set; }
        public List<Pokemon> PokemonFormesAlternatives { get; set; }
        
        public bool IsChecked { get; set; }

        public string NumeroPokemonDisplay
        {
            get
            {
                return "#" + this.NumeroPokemon.ToString().PadLeft(3, '0');
            }
        }
        public ImageSource ArtworkURL
        {
            get
            {
                // IDPokemon is padded to four digits inside the embedded resource name, so 6 gives
                // a name ending in pkmn_artwork_0006.png.
                return ImageSource.FromResource
                    ("PokedexMobile.Resources.Pokemon.pkmn_artwork_" + this.IDPokemon.ToString().PadLeft(4, '0') + ".png");
            }
        }
        public string SpriteURL
        {
            get
            {
                // Returns a bare file-name string rather than an ImageSource: IDPokemon 25 gives
                // pkmn_sprites_xy_0025.gif.
                return "pkmn_sprites_xy_" + this.IDPokemon.ToString().PadLeft(4,'0') + ".gif";
            }
        }
        public string SpriteShinyURL
        {
            get
            {
                // Uses the same four-digit padding as SpriteURL, with the shiny prefix.
                return "pkmn_sprites_xy_shiny_" + this.IDPokemon.ToString().PadLeft(4, '0') + ".gif";
            }
        }
        public string PokemonGenderDisplay
        {
            get
            {
                // The checks run in order: both percentages at 0 gives Asexual, then a male share
                // of 100 wins over the female test. Otherwise, male 87 and female 12 fall through
                // to MaleAndFemale with 87 and 12 as arguments. The two values are never checked
                // to sum to 100.
                if (this.PourcentageMalePokemon == 0 && this.PourcentageFemellePokemon == 0)
                {
                    return Resources.AppResources.Asexual;
                }

                if (this.PourcentageMalePokemon == 100)
                {
                    return Resources.AppResources.MaleOnly;
                }

                if (this.PourcentageFemellePokemon == 100)
                {
                    return Resources.AppResources.FemaleOnly;
                }

                return string.Format(Resources.AppResources.MaleAndFemale, this.PourcentageMalePokemon, this.PourcentageFemellePokemon);
            }
        }
        public string PokemonGivenEVDisplay
        {
            get
            {
                string s = "";

                // Each stat with a positive EV yield adds its formatted text, in the fixed order
                // of the EVInHP, EVInAttack, EVInDefense, EVInSpecAtt, EVInSpecDef and EVInSpeed
                // formats. For example, EVDonnesAttaque 2 with everything else at 0 gives only the
                // attack text. All zeros give "".
                if (this.EVDonnesPV > 0)
                {
                    s = string.Format(Resources.AppResources.EVInHP, this.EVDonnesPV) ?? "";
                }

                if (this.EVDonnesAttaque > 0)
                {
                    // The separator is added only when some text already exists, so the first
                    // positive yield gets no leading comma.
                    if (!s.Equals(""))
                    {
                        s += ", ";
                    }

                    s += string.Format(Resources.AppResources.EVInAttack, this.EVDonnesAttaque);
                }

                if (this.EVDonnesDefense > 0)
                {
                    if (!s.Equals(""))
                    {
                        s += ", ";
                    }

                    s += string.Format(Resources.AppResources.EVInDefense, this.EVDonnesDefense);
                }

                if (this.EVDonnesAttaqueSpeciale > 0)
                {
                    if (!s.Equals(""))
                    {
                        s += ", ";
                    }

                    s += string.Format(Resources.AppResources.EVInSpecAtt, this.EVDonnesAttaqueSpeciale);
                }

                if (this.EVDonnesDefenseSpeciale > 0)
                {
                    if (!s.Equals(""))
                    {
                        s += ", ";
                    }

                    s += string.Format(Resources.AppResources.EVInSpecDef, this.EVDonnesDefenseSpeciale);
                }

                if (this.EVDonnesVitesse > 0)
                {
                    if (!s.Equals(""))
                    {
                        s += ", ";
                    }

                    s += string.Format(Resources.AppResources.EVInSpeed, this.EVDonnesVitesse);
                }

                return s;
            }
        }
    }
}
