/*
 * Builds the detail page's type-sensitivity grid and stat panel and handles its selector buttons.
 * GenerateSensibilites loads every type and every damage row for the game group in idJeuGroupe
 * through dbHelper, combines the multipliers for pageModel.pokemon's one or two types, stores one
 * entry per attacking type in pageModel, then lays those entries out four per row in
 * grid_Sensibilite. The three stat buttons fill the same labels and progress bars with base,
 * minimum or maximum level-100 values, computed with CalculPV and CalculStat and colored by
 * GetProgressBarColorByStat. The move buttons refilter the full move list into
 * pageModel.CapacitesPokemon, and the remaining handlers play the cry, speak a description or open
 * a move page. Each selector group marks the active button with primaryLightColor and makes it
 * ignore input, while the others get primaryColor and stay tappable.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using PokedexMobile.Database;
using PokedexMobile.Helpers;
using PokedexMobile.Models;

using Xamarin.Forms;
using Plugin.SimpleAudioPlayer;

namespace PokedexMobile
{
    public partial class PokemonDetailTabPage : TabbedPage
    {
        /// <summary>
        /// Computes how much damage each attacking type deals to the current pokemon and renders
        /// the result; it depends on dbHelper, idJeuGroupe, pageModel and grid_Sensibilite being
        /// set before it runs.
        /// </summary>
        private void GenerateSensibilites()
        {
            try
            {
                // A single converter instance is reused to turn each type's ID into its display
                // color.
                var converter = new PokedexMobile.Converters.TypeToColorConverter();

                // Both lists are read once for the group, so every lookup inside the loop is an
                // in-memory search rather than a database call.
                List<Database.Type> allType = dbHelper.GetAllType(idJeuGroupe);
                List<Sensibilite> allSensibiliteForGroup = dbHelper.GetAllSensibilite(idJeuGroupe);

                // Clearing first means a second call rebuilds the list instead of appending
                // duplicates.
                pageModel.PokemonSensibilite.Clear();

                foreach (Database.Type type in allType)
                {
                    // The -1 starting values act as "not set"; if the final value is still -1 when
                    // the row is added, it is below 1 and shows in light gray.
                    float firstSensibilite1 = -1;
                    float firstSensibilite2 = -1;
                    float firstSensibiliteFinal = -1;

                    try
                    {
                        // Find returns null when the group has no row for this defender and
                        // attacker pair, so reading PuissanceDegatSubit throws and the catch skips
                        // this attacking type entirely.
                        firstSensibilite1 = allSensibiliteForGroup.Find(x => x.IDTypeDefensif == pageModel.pokemon.IDType1 && x.IDTypeAttaque == type.IDType).PuissanceDegatSubit;
                    }
                    catch (Exception)
                    {
                        continue;
                    }

                    // As with the primary type, a missing row skips this attack type.
                    if (pageModel.pokemon.IDType2 > 0)
                    {
                        Sensibilite secondSensibilite = allSensibiliteForGroup.Find(x => x.IDTypeDefensif == pageModel.pokemon.IDType2 && x.IDTypeAttaque == type.IDType);
                        if (secondSensibilite == null)
                            continue;
                        firstSensibilite2 = secondSensibilite.PuissanceDegatSubit;
                    }

                    // For a dual-typed pokemon the two multipliers are combined through a table
                    // that equals their product for the values 0, 0.5, 1 and 2: for example 2 and
                    // 0.5 give 1, 2 and 2 give 4, and any 0 gives 0. Comparing the difference with
                    // float.Epsilon only succeeds on an exact match, and a pair with any other
                    // value matches no branch, leaving the result at -1.
                    if (pageModel.pokemon.IDType2 > 0)
                    {
                        if (Math.Abs(firstSensibilite1) < float.Epsilon && Math.Abs(firstSensibilite2) < float.Epsilon)
                            firstSensibiliteFinal = 0;
                        else if (Math.Abs(firstSensibilite1) < float.Epsilon && Math.Abs(firstSensibilite2 - 0.5) < float.Epsilon)
                            firstSensibiliteFinal = 0;
                        else if (Math.Abs(firstSensibilite1) < float.Epsilon && Math.Abs(firstSensibilite2 - 1.0) < float.Epsilon)
                            firstSensibiliteFinal = 0;
                        else if (Math.Abs(firstSensibilite1) < float.Epsilon && Math.Abs(firstSensibilite2 - 2.0) < float.Epsilon)
                            firstSensibiliteFinal = 0;
                        else if (Math.Abs(firstSensibilite1 - 0.5) < float.Epsilon && Math.Abs(firstSensibilite2) < float.Epsilon)
                            firstSensibiliteFinal = 0;
                        else if (Math.Abs(firstSensibilite1 - 0.5) < float.Epsilon && Math.Abs(firstSensibilite2 - 0.5) < float.Epsilon)
                            firstSensibiliteFinal = 0.25f;
                        else if (Math.Abs(firstSensibilite1 - 0.5) < float.Epsilon && Math.Abs(firstSensibilite2 - 1.0) < float.Epsilon)
                            firstSensibiliteFinal = 0.5f;
                        else if (Math.Abs(firstSensibilite1 - 0.5) < float.Epsilon && Math.Abs(firstSensibilite2 - 2.0) < float.Epsilon)
                            firstSensibiliteFinal = 1f;
                        else if (Math.Abs(firstSensibilite1 - 1.0) < float.Epsilon && Math.Abs(firstSensibilite2) < float.Epsilon)
                            firstSensibiliteFinal = 0;
                        else if (Math.Abs(firstSensibilite1 - 1.0) < float.Epsilon && Math.Abs(firstSensibilite2 - 0.5) < float.Epsilon)
                            firstSensibiliteFinal = 0.5f;
                        else if (Math.Abs(firstSensibilite1 - 1.0) < float.Epsilon && Math.Abs(firstSensibilite2 - 1.0) < float.Epsilon)
                            firstSensibiliteFinal = 1f;
                        else if (Math.Abs(firstSensibilite1 - 1.0) < float.Epsilon && Math.Abs(firstSensibilite2 - 2.0) < float.Epsilon)
                            firstSensibiliteFinal = 2f;
                        else if (Math.Abs(firstSensibilite1 - 2.0) < float.Epsilon && Math.Abs(firstSensibilite2) < float.Epsilon)
                            firstSensibiliteFinal = 0;
                        else if (Math.Abs(firstSensibilite1 - 2.0) < float.Epsilon && Math.Abs(firstSensibilite2 - 0.5) < float.Epsilon)
                            firstSensibiliteFinal = 1f;
                        else if (Math.Abs(firstSensibilite1 - 2.0) < float.Epsilon && Math.Abs(firstSensibilite2 - 1.0) < float.Epsilon)
                            firstSensibiliteFinal = 2f;
                        else if (Math.Abs(firstSensibilite1 - 2.0) < float.Epsilon && Math.Abs(firstSensibilite2 - 2.0) < float.Epsilon)
                            firstSensibiliteFinal = 4f;
                    }
                    else
                        firstSensibiliteFinal = firstSensibilite1;

                    // Neutral damage (exactly 1) stays blue, resisted or immune values are light
                    // gray and anything above 1 is red.
                    Color typeNbrColor = Color.Blue;
                    if (firstSensibiliteFinal < 1)
                        typeNbrColor = Color.LightGray;
                    else if (firstSensibiliteFinal > 1)
                        typeNbrColor = Color.Red;

                    // The combined multiplier is stored in NbrPokemon, and the type's color comes
                    // from the converter, cast to Color.
                    pageModel.AddSensibilite(new SensibiliteModel { TypeName = type.NomType, TypeColor = (Color)converter.Convert(type.IDType, null, null, null), NbrPokemon = firstSensibiliteFinal, NbrColor = typeNbrColor });
                }

                // Old cells are removed so the grid matches the freshly rebuilt list.
                grid_Sensibilite.Children.Clear();

                // Cells fill left to right, four per row: the sixth entry (index 5) lands at
                // column 1 of row 1, and 18 entries take rows 0 to 4 with two cells in the last
                // row.
                int currentColumn = 0;
                int currentRow = 0;
                foreach (SensibiliteModel sensibilite in pageModel.PokemonSensibilite)
                {
                    // Each cell stacks the type name on a colored background above its multiplier
                    // text colored by NbrColor.
                    StackLayout containerBoxSensibilite = new StackLayout { Padding = new Thickness(5, 5, 5, 5), Orientation = StackOrientation.Vertical };

                    ContentView boxTypeSensibilite = new ContentView { Padding = new Thickness(5, 5, 5, 5), BackgroundColor = sensibilite.TypeColor};
                    boxTypeSensibilite.Content = new Label { Text = sensibilite.TypeName, FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Label)), TextColor = Color.White, HorizontalTextAlignment = TextAlignment.Center };

                    ContentView boxNbrSensibilite = new ContentView { Padding = new Thickness(5, 5, 5, 5) };
                    boxNbrSensibilite.Content = new Label { Text = sensibilite.NbrPokemonStr, FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Label)), FontAttributes = FontAttributes.Bold, TextColor = sensibilite.NbrColor, HorizontalTextAlignment = TextAlignment.Center };

                    containerBoxSensibilite.Children.Add(boxTypeSensibilite);
                    containerBoxSensibilite.Children.Add(boxNbrSensibilite);

                    grid_Sensibilite.Children.Add(containerBoxSensibilite, currentColumn, currentRow);

                    ++currentColumn;

                    // After the fourth cell of a row the column resets and the row advances.
                    if ((currentColumn % 4) == 0)
                    {
                        currentColumn = 0;
                        ++currentRow;
                    }
                }
            }
            catch (Exception exc)
            {
                // Any exception ends the whole method after logging, so entries and cells added
                // before the failure stay in place.
                System.Console.WriteLine(exc.Message);
            }
        }


        private void btn_StatBase_Clicked(object sender, EventArgs e)
        {
            ShowBaseStat();
        }

        /// <summary>
        /// Shows the raw base stats, scaled for the progress bars against 255 and colored with
        /// thresholds of 50 and 120.
        /// </summary>
        private void ShowBaseStat()
        {

            try
            {

                int baseStatHP = pageModel.pokemon.PVPokemon;
                int baseStatAttack = pageModel.pokemon.AttaquePokemon;
                int baseStatDefense = pageModel.pokemon.DefensePokemon;
                int baseStatSpecAttack = pageModel.pokemon.AttaqueSpecialePokemon;
                int baseStatSpecDefense = pageModel.pokemon.DefenseSpecialePokemon;
                int baseStatSpeed = pageModel.pokemon.VitessePokemon;

                // The active button becomes input-transparent so tapping it again does nothing,
                // and its lighter color marks the current mode.
                btn_StatBase.InputTransparent = true;
                btn_StatBase.BackgroundColor = primaryLightColor;
                btn_StatMin.InputTransparent = false;
                btn_StatMin.BackgroundColor = primaryColor;
                btn_StatMax.InputTransparent = false;
                btn_StatMax.BackgroundColor = primaryColor;

                lbl_HP.Text = baseStatHP.ToString();
                lbl_Attack.Text = baseStatAttack.ToString();
                lbl_Defense.Text = baseStatDefense.ToString();
                lbl_SpecAtt.Text = baseStatSpecAttack.ToString();
                lbl_SpecDef.Text = baseStatSpecDefense.ToString();
                lbl_Speed.Text = baseStatSpeed.ToString();

                // A base stat of 255 fills its bar; a base of 102 gives 0.4.
                progBar_HP.Progress = baseStatHP / 255f;
                progBar_Attack.Progress = baseStatAttack / 255f;
                progBar_Defense.Progress = baseStatDefense / 255f;
                progBar_SpecAtt.Progress = baseStatSpecAttack / 255f;
                progBar_SpecDef.Progress = baseStatSpecDefense / 255f;
                progBar_Speed.Progress = baseStatSpeed / 255f;

                // With these thresholds a base of 120 or more is green, 50 to 119 orange and below
                // 50 red.
                progBar_HP.ProgressColor = GetProgressBarColorByStat(baseStatHP, 50, 120);
                progBar_Attack.ProgressColor = GetProgressBarColorByStat(baseStatAttack, 50, 120);
                progBar_Defense.ProgressColor = GetProgressBarColorByStat(baseStatDefense, 50, 120);
                progBar_SpecAtt.ProgressColor = GetProgressBarColorByStat(baseStatSpecAttack, 50, 120);
                progBar_SpecDef.ProgressColor = GetProgressBarColorByStat(baseStatSpecDefense, 50, 120);
                progBar_Speed.ProgressColor = GetProgressBarColorByStat(baseStatSpeed, 50, 120);
            }
            catch (Exception exc)
            {
                System.Console.WriteLine(exc.Message);
            }
        }

        /// <summary>
        /// Shows level-100 values with an IV of 31, no EVs and a 0.9 nature factor on every stat
        /// except HP.
        /// </summary>
        private void btn_StatMin_Clicked(object sender, EventArgs e)
        {
            try
            {
                // For a base of 100 this gives (200 + 31 + 0) * 100 / 100 + 100 + 10 = 341 HP.
                int minPV = CalculPV(pageModel.pokemon.PVPokemon, 31, 0, 100);
                // For a base of 100 this gives ((231 * 100 / 100) + 5) * 0.9 = 212.4, truncated to
                // 212.
                int minAttack = CalculStat(pageModel.pokemon.AttaquePokemon, 31, 0, 100, 0.9);
                int minDefense = CalculStat(pageModel.pokemon.DefensePokemon, 31, 0, 100, 0.9);
                int minSpecAttack = CalculStat(pageModel.pokemon.AttaqueSpecialePokemon, 31, 0, 100, 0.9);
                int minSpecDefense = CalculStat(pageModel.pokemon.DefenseSpecialePokemon, 31, 0, 100, 0.9);
                int minSpeed = CalculStat(pageModel.pokemon.VitessePokemon, 31, 0, 100, 0.9);

                btn_StatBase.InputTransparent = false;
                btn_StatBase.BackgroundColor = primaryColor;
                btn_StatMin.InputTransparent = true;
                btn_StatMin.BackgroundColor = primaryLightColor;
                btn_StatMax.InputTransparent = false;
                btn_StatMax.BackgroundColor = primaryColor;

                lbl_HP.Text = minPV.ToString();
                lbl_Attack.Text = minAttack.ToString();
                lbl_Defense.Text = minDefense.ToString();
                lbl_SpecAtt.Text = minSpecAttack.ToString();
                lbl_SpecDef.Text = minSpecDefense.ToString();
                lbl_Speed.Text = minSpeed.ToString();

                // Computed stats are scaled against 720 rather than 255, so bars for the min and
                // max views share one scale.
                progBar_HP.Progress = minPV / 720f;
                progBar_Attack.Progress = minAttack / 720f;
                progBar_Defense.Progress = minDefense / 720f;
                progBar_SpecAtt.Progress = minSpecAttack / 720f;
                progBar_SpecDef.Progress = minSpecDefense / 720f;
                progBar_Speed.Progress = minSpeed / 720f;

                // Computed stats use wider thresholds: 300 or more is green, 150 to 299 orange,
                // below 150 red.
                progBar_HP.ProgressColor = GetProgressBarColorByStat(minPV, 150, 300);
                progBar_Attack.ProgressColor = GetProgressBarColorByStat(minAttack, 150, 300);
                progBar_Defense.ProgressColor = GetProgressBarColorByStat(minDefense, 150, 300);
                progBar_SpecAtt.ProgressColor = GetProgressBarColorByStat(minSpecAttack, 150, 300);
                progBar_SpecDef.ProgressColor = GetProgressBarColorByStat(minSpecDefense, 150, 300);
                progBar_Speed.ProgressColor = GetProgressBarColorByStat(minSpeed, 150, 300);
            }
            catch (Exception exc)
            {
                System.Console.WriteLine(exc.Message);
            }
        }

        /// <summary>
        /// Shows level-100 values with an IV of 31, 255 EVs and a 1.1 nature factor on every stat
        /// except HP.
        /// </summary>
        private void btn_StatMax_Clicked(object sender, EventArgs e)
        {
            try
            {
                // 255 EVs contribute 255 / 4 = 63 after integer division, so a base of 100 gives
                // (200 + 31 + 63) + 110 = 404 HP.
                int maxPV = CalculPV(pageModel.pokemon.PVPokemon, 31, 255, 100);
                // For a base of 100 this gives (294 + 5) * 1.1 = 328.9, truncated to 328.
                int maxAttack = CalculStat(pageModel.pokemon.AttaquePokemon, 31, 255, 100, 1.1);
                int maxDefense = CalculStat(pageModel.pokemon.DefensePokemon, 31, 255, 100, 1.1);
                int maxSpecAttack = CalculStat(pageModel.pokemon.AttaqueSpecialePokemon, 31, 255, 100, 1.1);
                int maxSpecDefense = CalculStat(pageModel.pokemon.DefenseSpecialePokemon, 31, 255, 100, 1.1);
                int maxSpeed = CalculStat(pageModel.pokemon.VitessePokemon, 31, 255, 100, 1.1);


                btn_StatBase.InputTransparent = false;
                btn_StatBase.BackgroundColor = primaryColor;
                btn_StatMin.InputTransparent = false;
                btn_StatMin.BackgroundColor = primaryColor;
                btn_StatMax.InputTransparent = true;
                btn_StatMax.BackgroundColor = primaryLightColor;

                lbl_HP.Text = maxPV.ToString();
                lbl_Attack.Text = maxAttack.ToString();
                lbl_Defense.Text = maxDefense.ToString();
                lbl_SpecAtt.Text = maxSpecAttack.ToString();
                lbl_SpecDef.Text = maxSpecDefense.ToString();
                lbl_Speed.Text = maxSpeed.ToString();

                progBar_HP.Progress = maxPV / 720f;
                progBar_Attack.Progress = maxAttack / 720f;
                progBar_Defense.Progress = maxDefense / 720f;
                progBar_SpecAtt.Progress = maxSpecAttack / 720f;
                progBar_SpecDef.Progress = maxSpecDefense / 720f;
                progBar_Speed.Progress = maxSpeed / 720f;

                progBar_HP.ProgressColor = GetProgressBarColorByStat(maxPV, 150, 300);
                progBar_Attack.ProgressColor = GetProgressBarColorByStat(maxAttack, 150, 300);
                progBar_Defense.ProgressColor = GetProgressBarColorByStat(maxDefense, 150, 300);
                progBar_SpecAtt.ProgressColor = GetProgressBarColorByStat(maxSpecAttack, 150, 300);
                progBar_SpecDef.ProgressColor = GetProgressBarColorByStat(maxSpecDefense, 150, 300);
                progBar_Speed.ProgressColor = GetProgressBarColorByStat(maxSpeed, 150, 300);
            }
            catch (Exception exc)
            {
                System.Console.WriteLine(exc.Message);
            }
        }

        /// <summary>
        /// Integer arithmetic truncates at each division; base 80, IV 31, 0 EVs at level 50 gives
        /// (191 * 50) / 100 = 95, plus 50 + 10 = 155.
        /// </summary>
        private int CalculPV(int pvBase, int iv, int ev, int niv)
        {
            return (((((2 * pvBase) + (iv) + (ev / 4)) * niv) / 100) + niv + 10);
        }

        /// <summary>
        /// The nature factor multiplies the whole value after the + 5, and the final cast truncates
        /// rather than rounds; base 80, IV 31, 0 EVs at level 50 with 1.1 gives (95 + 5) * 1.1 =
        /// 110.
        /// </summary>
        private int CalculStat(int statBase, int iv, int ev, int niv, double nat)
        {
            return (int)(((((2 * statBase) + (iv) + (int)(ev / 4)) * niv) / 100 + 5) * nat);
        }


        /// <summary>
        /// Unlike CalculPV, the IV is added to the base before doubling and EVs contribute the
        /// truncated square root divided by 4; base 100, IV 15, 255 EVs at level 100 gives
        /// sqrt(255) / 4 ≈ 3.99 → 3, then (230 + 3) + 110 = 343.
        /// </summary>
        private int CalculPV1G2G(int pvBase, int iv, int ev, int niv)
        {
            return (((((pvBase + (iv)) * 2) + (int)(Math.Sqrt(ev) / 4)) * niv) / 100 + niv + 10);
        }


        /// <summary>
        /// Same layout as CalculPV1G2G with + 5 in place of the level and 10; base 100, IV 15, 0
        /// EVs at level 100 gives 230 + 5 = 235. No nature factor is applied.
        /// </summary>
        private int CalculStat1G2G(int statBase, int iv, int ev, int niv)
        {
            return (((((statBase + (iv)) * 2) + (int)(Math.Sqrt(ev) / 4)) * niv) / 100 + 5);
        }


        /// <summary>
        /// Both bounds are inclusive: with milieu 50 and max 120, a stat of 120 is green, 119
        /// orange and 49 red.
        /// </summary>
        private Color GetProgressBarColorByStat(int stat, int milieu, int max)
        {
            if (stat >= max)
                return Color.Green;
            else if (stat >= milieu)
                return Color.Orange;
            else
                return Color.Red;
        }


        /// <summary>
        /// Replays the cry already held by the player field; a playback error is only logged.
        /// </summary>
        private void Btn_Cries_Clicked(object sender, EventArgs e)
        {
            try
            {
                player.Play();
            }
            catch (Exception exc)
            {
                System.Console.WriteLine(exc.Message);
            }
        }


        /// <summary>
        /// Speaks only the first description whose text is non-empty, then stops; if none
        /// qualifies, nothing is spoken.
        /// </summary>
        private void Btn_TxtSpeech_Clicked(object sender, EventArgs e)
        {
            try
            {
                foreach (DescriptionPokemon desc in pageModel.DescriptionsPokemon)
                {
                    if (!string.IsNullOrEmpty(desc.TexteDescriptionPokemon))
                    {
                        System.Console.WriteLine("Playing : " + desc.TexteDescriptionPokemon);
                        // The platform-specific ITextToSpeech implementation is obtained from
                        // Xamarin's DependencyService on each tap.
                        DependencyService.Get<Interfaces.ITextToSpeech>().Speak(desc.TexteDescriptionPokemon);
                        break;
                    }
                }
            }
            catch(Exception exc)
            {
                System.Console.WriteLine(exc.Message);
            }
        }

        /// <summary>
        /// The await sits inside the try, so a failure while pushing the move page is logged
        /// instead of escaping this async void handler.
        /// </summary>
        private async void listView_Capacite_ItemTapped(object sender, ItemTappedEventArgs e)
        {
            try
            {
                // The as cast yields null when the tapped item is not a CapacitePokemon, and that
                // value is passed to the new page as it is.
                CapacitePokemon item = e.Item as CapacitePokemon;

                await Navigation.PushAsync(new AttaqueDetailTabPage(item));
            }
            catch (Exception exc)
            {
                System.Console.WriteLine(exc.Message);
            }
        }

        /// <summary>
        /// Marks the level-up button as the active move filter and re-enables the other three.
        /// </summary>
        private void ShowCapaciteButtons()
        {
            try
            {
                btn_CapaciteNiveau.InputTransparent = true;
                btn_CapaciteNiveau.BackgroundColor = primaryLightColor;
                btn_CapaciteCapsule.InputTransparent = false;
                btn_CapaciteCapsule.BackgroundColor = primaryColor;
                btn_CapaciteReproduction.InputTransparent = false;
                btn_CapaciteReproduction.BackgroundColor = primaryColor;
                btn_CapaciteMaitreCapacite.InputTransparent = false;
                btn_CapaciteMaitreCapacite.BackgroundColor = primaryColor;
            }
            catch (Exception e)
            {
                System.Console.WriteLine(e.Message);
            }
        }

        private void Btn_CapaciteNiveau_Clicked(object sender, EventArgs e)
        {
            try
            {
                ShowCapaciteButtons();

                // Each filter starts from the pokemon's full move list, so switching filters never
                // narrows an earlier result; here only moves with a learn level above 0 are kept.
                pageModel.CapacitesPokemon = pageModel.pokemon.CapacitesPokemon.Where(x => x.NiveauCapaciteApprise > 0).ToList();
            }
            catch (Exception exc)
            {
                System.Console.WriteLine(exc.Message);
            }
        }

        private void Btn_CapaciteCapsule_Clicked(object sender, EventArgs e)
        {
            try
            {
                // Same selector pattern as ShowCapaciteButtons, with the capsule button as the
                // active one.
                btn_CapaciteNiveau.InputTransparent = false;
                btn_CapaciteNiveau.BackgroundColor = primaryColor;
                btn_CapaciteCapsule.InputTransparent = true;
                btn_CapaciteCapsule.BackgroundColor = primaryLightColor;
                btn_CapaciteReproduction.InputTransparent = false;
                btn_CapaciteReproduction.BackgroundColor = primaryColor;
                btn_CapaciteMaitreCapacite.InputTransparent = false;
                btn_CapaciteMaitreCapacite.BackgroundColor = primaryColor;

                // Keeps moves that have a capsule ID above 0.
                pageModel.CapacitesPokemon = pageModel.pokemon.CapacitesPokemon.Where(x => x.IDCapaciteCapsule > 0).ToList();
            }
            catch (Exception exc)
            {
                System.Console.WriteLine(exc.Message);
            }
        }

        private void Btn_CapaciteReproduction_Clicked(object sender, EventArgs e)
        {
            try
            {
                btn_CapaciteNiveau.InputTransparent = false;
                btn_CapaciteNiveau.BackgroundColor = primaryColor;
                btn_CapaciteCapsule.InputTransparent = false;
                btn_CapaciteCapsule.BackgroundColor = primaryColor;
                btn_CapaciteReproduction.InputTransparent = true;
                btn_CapaciteReproduction.BackgroundColor = primaryLightColor;
                btn_CapaciteMaitreCapacite.InputTransparent = false;
                btn_CapaciteMaitreCapacite.BackgroundColor = primaryColor;

                // Keeps moves whose AppriseParReproduction value is above 0.
                pageModel.CapacitesPokemon = pageModel.pokemon.CapacitesPokemon.Where(x => x.AppriseParReproduction > 0).ToList();
            }
            catch (Exception exc)
            {
                System.Console.WriteLine(exc.Message);
            }
        }

        private void Btn_CapaciteMaitreCapacite_Clicked(object sender, EventArgs e)
        {
            try
            {
                btn_CapaciteNiveau.InputTransparent = false;
                btn_CapaciteNiveau.BackgroundColor = primaryColor;
                btn_CapaciteCapsule.InputTransparent = false;
                btn_CapaciteCapsule.BackgroundColor = primaryColor;
                btn_CapaciteReproduction.InputTransparent = false;
                btn_CapaciteReproduction.BackgroundColor = primaryColor;
                btn_CapaciteMaitreCapacite.InputTransparent = true;
                btn_CapaciteMaitreCapacite.BackgroundColor = primaryLightColor;

                // Keeps moves whose AppriseParMaitreCapacites value is above 0.
                pageModel.CapacitesPokemon = pageModel.pokemon.CapacitesPokemon.Where(x => x.AppriseParMaitreCapacites > 0).ToList();
            }
            catch (Exception exc)
            {
                System.Console.WriteLine(exc.Message);
            }
        }
    }
}
