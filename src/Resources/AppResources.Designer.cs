namespace PokedexMobile.Resources {
    using System;
    
    
    /// <summary>
    ///   Une classe de ressource fortement typée, destinée, entre autres, à la consultation des chaînes localisées.
    /// </summary>
    // Cette classe a été générée automatiquement par la classe StronglyTypedResourceBuilder
    // à l'aide d'un outil, tel que ResGen ou Visual Studio.
    // Pour ajouter ou supprimer un membre, modifiez votre fichier .ResX, puis réexécutez ResGen
    // avec l'option /str ou régénérez votre projet VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class AppResources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal AppResources() {
        }

        /// <summary>
        ///   Retourne l'instance ResourceManager mise en cache utilisée par cette classe.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("PokedexMobile.Resources.AppResources", typeof(AppResources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Remplace la propriété CurrentUICulture du thread actuel pour toutes
        ///   les recherches de ressources à l'aide de cette classe de ressource fortement typée.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Groupes.
        /// </summary>
        public static string Groups {
            get {
                return ResourceManager.GetString("Groups", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Formes alternatives.
        /// </summary>
        public static string AlternateForms {
            get {
                return ResourceManager.GetString("AlternateForms", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Tip !.
        /// </summary>
        public static string Tip {
            get {
                return ResourceManager.GetString("Tip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Accédez d&apos;abord aux paramètres de l&apos;application pour choisir un jeu en particulier. Si vous ne le faites pas, les données seront surchargées..
        /// </summary>
        public static string TipFirstChoosingGame {
            get {
                return ResourceManager.GetString("TipFirstChoosingGame", resourceCulture);
            }
        }
        
        public static string TipFirst8thGeneration {
            get {
                return ResourceManager.GetString("TipFirst8thGeneration", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Team Builder.
        /// </summary>
        public static string TeamBuilder {
            get {
                return ResourceManager.GetString("TeamBuilder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Nouvelle équipe.
        /// </summary>
        public static string NewTeam {
            get {
                return ResourceManager.GetString("NewTeam", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Cette fonctionnalité est encore en bêta. Il faut parfois recharger la page des équipes pour qu&apos;elle s&apos;affiche correctement..
        /// </summary>
        public static string TeamBuilderBetaMessage {
            get {
                return ResourceManager.GetString("TeamBuilderBetaMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Détails de l&apos;équipe.
        /// </summary>
        public static string TeamDetails {
            get {
                return ResourceManager.GetString("TeamDetails", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Sauvegarder.
        /// </summary>
        public static string Save {
            get {
                return ResourceManager.GetString("Save", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Équipe sauvegardée. Les changements seront effectifs au prochain ajout/suppression..
        /// </summary>
        public static string TeamSavedMessage {
            get {
                return ResourceManager.GetString("TeamSavedMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Choisir.
        /// </summary>
        public static string Choose {
            get {
                return ResourceManager.GetString("Choose", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Supprimer.
        /// </summary>
        public static string Remove {
            get {
                return ResourceManager.GetString("Remove", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Résistances.
        /// </summary>
        public static string TeamIsResistant {
            get {
                return ResourceManager.GetString("TeamIsResistant", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Faiblesses.
        /// </summary>
        public static string TeamIsSensitive {
            get {
                return ResourceManager.GetString("TeamIsSensitive", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Supprimer cette équipe ?.
        /// </summary>
        public static string RemoveTeam {
            get {
                return ResourceManager.GetString("RemoveTeam", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Êtes-vous sûr de vouloir supprimer cette équipe ?.
        /// </summary>
        public static string TeamRemoveMessage {
            get {
                return ResourceManager.GetString("TeamRemoveMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Choix du pokémon.
        /// </summary>
        public static string PokemonChoice {
            get {
                return ResourceManager.GetString("PokemonChoice", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Menu.
        /// </summary>
        public static string Menu {
            get {
                return ResourceManager.GetString("Menu", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Oui.
        /// </summary>
        public static string Yes {
            get {
                return ResourceManager.GetString("Yes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Non.
        /// </summary>
        public static string No {
            get {
                return ResourceManager.GetString("No", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Langue.
        /// </summary>
        public static string Language {
            get {
                return ResourceManager.GetString("Language", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Plus d&apos;infos.
        /// </summary>
        public static string MoreInfo {
            get {
                return ResourceManager.GetString("MoreInfo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Pokédex.
        /// </summary>
        public static string AppName {
            get {
                return ResourceManager.GetString("AppName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Chargée.
        /// </summary>
        public static string Charged {
            get {
                return ResourceManager.GetString("Charged", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Forme chromatique disponible..
        /// </summary>
        public static string AvailableShinyForm {
            get {
                return ResourceManager.GetString("AvailableShinyForm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Erreur.
        /// </summary>
        public static string Error {
            get {
                return ResourceManager.GetString("Error", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ok.
        /// </summary>
        public static string Ok {
            get {
                return ResourceManager.GetString("Ok", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Une erreur a eu lieu. Relancez l&apos;application pour réessayer..
        /// </summary>
        public static string ErrorDatabaseCopy {
            get {
                return ResourceManager.GetString("ErrorDatabaseCopy", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Bienvenue !.
        /// </summary>
        public static string WelcomeMsg {
            get {
                return ResourceManager.GetString("WelcomeMsg", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Copie de la base de données de l&apos;application en cours. Merci de patienter quelques instants..
        /// </summary>
        public static string WelcomeDatabaseCopy {
            get {
                return ResourceManager.GetString("WelcomeDatabaseCopy", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Pokedex Mobile.
        /// </summary>
        public static string Welcome {
            get {
                return ResourceManager.GetString("Welcome", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Pokédex.
        /// </summary>
        public static string PokemonPageTitle {
            get {
                return ResourceManager.GetString("PokemonPageTitle", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Rechercher.
        /// </summary>
        public static string Search {
            get {
                return ResourceManager.GetString("Search", resourceCulture);
            }
        }
        
        public static string Info {
            get {
                return ResourceManager.GetString("Info", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Évolutions.
        /// </summary>
        public static string Evolutions {
            get {
                return ResourceManager.GetString("Evolutions", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Autres....
        /// </summary>
        public static string Others {
            get {
                return ResourceManager.GetString("Others", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Les sprites doivent être téléchargés via les paramètres de l&apos;application..
        /// </summary>
        public static string InfoDownloadSprites {
            get {
                return ResourceManager.GetString("InfoDownloadSprites", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Base.
        /// </summary>
        public static string Base {
            get {
                return ResourceManager.GetString("Base", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Minimum.
        /// </summary>
        public static string Min {
            get {
                return ResourceManager.GetString("Min", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Maximum.
        /// </summary>
        public static string Max {
            get {
                return ResourceManager.GetString("Max", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Asexué(e).
        /// </summary>
        public static string Asexual {
            get {
                return ResourceManager.GetString("Asexual", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Femelle uniquement.
        /// </summary>
        public static string FemaleOnly {
            get {
                return ResourceManager.GetString("FemaleOnly", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Mâle uniquement.
        /// </summary>
        public static string MaleOnly {
            get {
                return ResourceManager.GetString("MaleOnly", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Mâle et/ou Femelle.
        /// </summary>
        public static string MaleAndFemale {
            get {
                return ResourceManager.GetString("MaleAndFemale", resourceCulture);
            }
        }
        
        public static string EVInHP {
            get {
                return ResourceManager.GetString("EVInHP", resourceCulture);
            }
        }
        
        public static string EVInAttack {
            get {
                return ResourceManager.GetString("EVInAttack", resourceCulture);
            }
        }
        
        public static string EVInDefense {
            get {
                return ResourceManager.GetString("EVInDefense", resourceCulture);
            }
        }
        
        public static string EVInSpecAtt {
            get {
                return ResourceManager.GetString("EVInSpecAtt", resourceCulture);
            }
        }
        
        public static string EVInSpecDef {
            get {
                return ResourceManager.GetString("EVInSpecDef", resourceCulture);
            }
        }
        
        public static string EVInSpeed {
            get {
                return ResourceManager.GetString("EVInSpeed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Taille.
        /// </summary>
        public static string Size {
            get {
                return ResourceManager.GetString("Size", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Poids.
        /// </summary>
        public static string Weight {
            get {
                return ResourceManager.GetString("Weight", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Genre(s).
        /// </summary>
        public static string Gender {
            get {
                return ResourceManager.GetString("Gender", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Nombre de pas.
        /// </summary>
        public static string NumberOfSteps {
            get {
                return ResourceManager.GetString("NumberOfSteps", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Espèce.
        /// </summary>
        public static string Species {
            get {
                return ResourceManager.GetString("Species", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Taux de capture.
        /// </summary>
        public static string CatchRate {
            get {
                return ResourceManager.GetString("CatchRate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Etymologie.
        /// </summary>
        public static string Etymology {
            get {
                return ResourceManager.GetString("Etymology", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à EV.
        /// </summary>
        public static string GivenEV {
            get {
                return ResourceManager.GetString("GivenEV", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Exp de base.
        /// </summary>
        public static string BaseExp {
            get {
                return ResourceManager.GetString("BaseExp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Exp au niveau max.
        /// </summary>
        public static string MaxEXP {
            get {
                return ResourceManager.GetString("MaxEXP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Bonheur de base.
        /// </summary>
        public static string BaseHappiness {
            get {
                return ResourceManager.GetString("BaseHappiness", resourceCulture);
            }
        }
        
        public static string CompatibleWithAirBattle {
            get {
                return ResourceManager.GetString("CompatibleWithAirBattle", resourceCulture);
            }
        }
        
        public static string GenerationNumber {
            get {
                return ResourceManager.GetString("GenerationNumber", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Activation.
        /// </summary>
        public static string Activation {
            get {
                return ResourceManager.GetString("Activation", resourceCulture);
            }
        }
        
        public static string Entries {
            get {
                return ResourceManager.GetString("Entries", resourceCulture);
            }
        }
        
        public static string Entry {
            get {
                return ResourceManager.GetString("Entry", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Lieux de rencontres.
        /// </summary>
        public static string Locations {
            get {
                return ResourceManager.GetString("Locations", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Talent(s).
        /// </summary>
        public static string Talents {
            get {
                return ResourceManager.GetString("Talents", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Groupe(s) d&apos;oeufs.
        /// </summary>
        public static string Egg_Groups {
            get {
                return ResourceManager.GetString("Egg Groups", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Talent caché.
        /// </summary>
        public static string Hidden {
            get {
                return ResourceManager.GetString("Hidden", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CT.
        /// </summary>
        public static string TMNumber {
            get {
                return ResourceManager.GetString("TMNumber", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CS.
        /// </summary>
        public static string HMNumber {
            get {
                return ResourceManager.GetString("HMNumber", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Niv.
        /// </summary>
        public static string LevelNumber {
            get {
                return ResourceManager.GetString("LevelNumber", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Par niveau.
        /// </summary>
        public static string ByLevel {
            get {
                return ResourceManager.GetString("ByLevel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Par CT/CS.
        /// </summary>
        public static string ByHMTM {
            get {
                return ResourceManager.GetString("ByHMTM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Par reproduction.
        /// </summary>
        public static string ByReproduction {
            get {
                return ResourceManager.GetString("ByReproduction", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Par maîtrise.
        /// </summary>
        public static string ByMasterOfAbilities {
            get {
                return ResourceManager.GetString("ByMasterOfAbilities", resourceCulture);
            }
        }
        
        public static string CandyKmNumber {
            get {
                return ResourceManager.GetString("CandyKmNumber", resourceCulture);
            }
        }
        
        public static string EggKmNumber {
            get {
                return ResourceManager.GetString("EggKmNumber", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Raid.
        /// </summary>
        public static string RaidLvl {
            get {
                return ResourceManager.GetString("RaidLvl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Nb de bonbons.
        /// </summary>
        public static string CandyNumber {
            get {
                return ResourceManager.GetString("CandyNumber", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Attaque.
        /// </summary>
        public static string MovePageTitle {
            get {
                return ResourceManager.GetString("MovePageTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Pokémon compatible(s) .
        /// </summary>
        public static string CompatiblePokemon {
            get {
                return ResourceManager.GetString("CompatiblePokemon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Infos.
        /// </summary>
        public static string tab_attaquesDetails_infos {
            get {
                return ResourceManager.GetString("tab_attaquesDetails_infos", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Pokémon compatibles.
        /// </summary>
        public static string tab_attaquesDetails_pokemonCompatibles {
            get {
                return ResourceManager.GetString("tab_attaquesDetails_pokemonCompatibles", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Pokémon pouvant apprendre cette attaque.
        /// </summary>
        public static string lbl_attaquesDetails_pokemonPouvantApprendre {
            get {
                return ResourceManager.GetString("lbl_attaquesDetails_pokemonPouvantApprendre", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CT/CS.
        /// </summary>
        public static string lbl_attaquesDetails_ctcs {
            get {
                return ResourceManager.GetString("lbl_attaquesDetails_ctcs", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à PP min.
        /// </summary>
        public static string PPMin {
            get {
                return ResourceManager.GetString("PPMin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à PP max.
        /// </summary>
        public static string PPMax {
            get {
                return ResourceManager.GetString("PPMax", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Attaque contact.
        /// </summary>
        public static string directAttack {
            get {
                return ResourceManager.GetString("directAttack", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Taux de critique.
        /// </summary>
        public static string criticalHitRate {
            get {
                return ResourceManager.GetString("criticalHitRate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Priorité.
        /// </summary>
        public static string priority {
            get {
                return ResourceManager.GetString("priority", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Contact.
        /// </summary>
        public static string makesContact {
            get {
                return ResourceManager.GetString("makesContact", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Protection.
        /// </summary>
        public static string affectedByProtect {
            get {
                return ResourceManager.GetString("affectedByProtect", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Vol de sort.
        /// </summary>
        public static string affectedBySnatch {
            get {
                return ResourceManager.GetString("affectedBySnatch", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Gravité.
        /// </summary>
        public static string affectedByGravity {
            get {
                return ResourceManager.GetString("affectedByGravity", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Manteau magique.
        /// </summary>
        public static string affectedByMagicCoat {
            get {
                return ResourceManager.GetString("affectedByMagicCoat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Copie.
        /// </summary>
        public static string affectedByMirrorMove {
            get {
                return ResourceManager.GetString("affectedByMirrorMove", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Dégèle.
        /// </summary>
        public static string canThaw {
            get {
                return ResourceManager.GetString("canThaw", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Sonore.
        /// </summary>
        public static string sonorous {
            get {
                return ResourceManager.GetString("sonorous", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Roche royale.
        /// </summary>
        public static string compatibleWithKingRock {
            get {
                return ResourceManager.GetString("compatibleWithKingRock", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Poudre aveuglante.
        /// </summary>
        public static string affectedByBrightPowder {
            get {
                return ResourceManager.GetString("affectedByBrightPowder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Z-Move.
        /// </summary>
        public static string zMove {
            get {
                return ResourceManager.GetString("zMove", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Détails.
        /// </summary>
        public static string details {
            get {
                return ResourceManager.GetString("details", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Effets.
        /// </summary>
        public static string effects {
            get {
                return ResourceManager.GetString("effects", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Effets en combat.
        /// </summary>
        public static string effectsInBattle {
            get {
                return ResourceManager.GetString("effectsInBattle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Effets hors combat.
        /// </summary>
        public static string effectsOffBattle {
            get {
                return ResourceManager.GetString("effectsOffBattle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Effets secondaires.
        /// </summary>
        public static string sideEffects {
            get {
                return ResourceManager.GetString("sideEffects", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Donjon mystère.
        /// </summary>
        public static string effectsMysteryDungeon {
            get {
                return ResourceManager.GetString("effectsMysteryDungeon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Portée.
        /// </summary>
        public static string scope {
            get {
                return ResourceManager.GetString("scope", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Puiss.
        /// </summary>
        public static string powerNumber {
            get {
                return ResourceManager.GetString("powerNumber", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Préc.
        /// </summary>
        public static string precisionNumber {
            get {
                return ResourceManager.GetString("precisionNumber", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Talent.
        /// </summary>
        public static string TalentPageTitle {
            get {
                return ResourceManager.GetString("TalentPageTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Neutre.
        /// </summary>
        public static string Neutral {
            get {
                return ResourceManager.GetString("Neutral", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Nature.
        /// </summary>
        public static string NaturePageTitle {
            get {
                return ResourceManager.GetString("NaturePageTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Groupe d&apos;oeufs.
        /// </summary>
        public static string EggGroupPageTitle {
            get {
                return ResourceManager.GetString("EggGroupPageTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Objet.
        /// </summary>
        public static string ObjectPageTitle {
            get {
                return ResourceManager.GetString("ObjectPageTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Pokémon GO.
        /// </summary>
        public static string PokemonGOPageTitle {
            get {
                return ResourceManager.GetString("PokemonGOPageTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Table des types.
        /// </summary>
        public static string TableTypePageTitle {
            get {
                return ResourceManager.GetString("TableTypePageTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Recherche.
        /// </summary>
        public static string AdvancedSearchPageTitle {
            get {
                return ResourceManager.GetString("AdvancedSearchPageTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Nom.
        /// </summary>
        public static string Name {
            get {
                return ResourceManager.GetString("Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à PV.
        /// </summary>
        public static string HP {
            get {
                return ResourceManager.GetString("HP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Attaque.
        /// </summary>
        public static string Attack {
            get {
                return ResourceManager.GetString("Attack", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Défense.
        /// </summary>
        public static string Defense {
            get {
                return ResourceManager.GetString("Defense", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Att-Spé.
        /// </summary>
        public static string SpecAtt {
            get {
                return ResourceManager.GetString("SpecAtt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Déf-Spé.
        /// </summary>
        public static string SpecDef {
            get {
                return ResourceManager.GetString("SpecDef", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Vitesse.
        /// </summary>
        public static string Speed {
            get {
                return ResourceManager.GetString("Speed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Type.
        /// </summary>
        public static string Type {
            get {
                return ResourceManager.GetString("Type", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Type 1.
        /// </summary>
        public static string Type1 {
            get {
                return ResourceManager.GetString("Type1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Type 2.
        /// </summary>
        public static string Type2 {
            get {
                return ResourceManager.GetString("Type2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Talent.
        /// </summary>
        public static string Talent {
            get {
                return ResourceManager.GetString("Talent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Lancer la recherche.
        /// </summary>
        public static string RunSearch {
            get {
                return ResourceManager.GetString("RunSearch", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Effacer le formulaire.
        /// </summary>
        public static string ResetForm {
            get {
                return ResourceManager.GetString("ResetForm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Paramètres.
        /// </summary>
        public static string SettingPageTitle {
            get {
                return ResourceManager.GetString("SettingPageTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Formes alternatives dans les listes de Pokémon.
        /// </summary>
        public static string FormsInLists {
            get {
                return ResourceManager.GetString("FormsInLists", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Nom du dresseur.
        /// </summary>
        public static string TrainerName {
            get {
                return ResourceManager.GetString("TrainerName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Sprites en ligne (anciens jeux).
        /// </summary>
        public static string OnlineSprites {
            get {
                return ResourceManager.GetString("OnlineSprites", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Langue.
        /// </summary>
        public static string Langugage {
            get {
                return ResourceManager.GetString("Langugage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Mettre à jour les sprites animés des générations 1 à 3.
        /// </summary>
        public static string UpdateAnimatedSprites {
            get {
                return ResourceManager.GetString("UpdateAnimatedSprites", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Supprimer les sprites animés des générations 1 à 3.
        /// </summary>
        public static string DeleteAnimatedSprites {
            get {
                return ResourceManager.GetString("DeleteAnimatedSprites", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à À propos.
        /// </summary>
        public static string AboutPageTitle {
            get {
                return ResourceManager.GetString("AboutPageTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Développement :.
        /// </summary>
        public static string about_developpeur {
            get {
                return ResourceManager.GetString("about_developpeur", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Version :.
        /// </summary>
        public static string about_version {
            get {
                return ResourceManager.GetString("about_version", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Base de données :.
        /// </summary>
        public static string about_baseDeDonnees {
            get {
                return ResourceManager.GetString("about_baseDeDonnees", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Contact :.
        /// </summary>
        public static string about_contact {
            get {
                return ResourceManager.GetString("about_contact", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Pokémon est © Nintendo 1996-2016.
        /// </summary>
        public static string about_copyrightNintendo {
            get {
                return ResourceManager.GetString("about_copyrightNintendo", resourceCulture);
            }
        }
        
        public static string about_copyrightDeveloppeur {
            get {
                return ResourceManager.GetString("about_copyrightDeveloppeur", resourceCulture);
            }
        }
    }
}
