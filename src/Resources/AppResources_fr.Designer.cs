namespace PokedexMobile.Resources {
    using System;
    
    
    /// <summary>
    ///   Une classe de ressource fortement typée destinée, entre autres, à la consultation des chaînes localisées.
    /// </summary>
    // Cette classe a été générée automatiquement par la classe StronglyTypedResourceBuilder
    // à l'aide d'un outil, tel que ResGen ou Visual Studio.
    // Pour ajouter ou supprimer un membre, modifiez votre fichier .ResX, puis réexécutez ResGen
    // avec l'option /str ou régénérez votre projet VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class AppResources_fr {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal AppResources_fr() {
        }
        
        /// <summary>
        ///   Retourne l'instance ResourceManager mise en cache utilisée par cette classe.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("PokedexMobile.Resources.AppResources.fr", typeof(AppResources_fr).Assembly);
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
        ///   Recherche une chaîne localisée semblable à Conseil.
        /// </summary>
        public static string Tip {
            get {
                return ResourceManager.GetString("Tip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Si vous avez des problèmes avec le choix du jeu (aucun jeu affiché), pensez à désinstaller cette application avant de la réinstaller..
        /// </summary>
        public static string TipFirstChoosingGame {
            get {
                return ResourceManager.GetString("TipFirstChoosingGame", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Si vous n&apos;avez pas les statistiques à HOME définies selon les jeux de la 8ème génération, pensez à désinstaller cette application avant de la réinstaller..
        /// </summary>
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
        ///   Recherche une chaîne localisée semblable à Créer une nouvelle équipe.
        /// </summary>
        public static string NewTeam {
            get {
                return ResourceManager.GetString("NewTeam", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Détails.
        /// </summary>
        public static string TeamDetails {
            get {
                return ResourceManager.GetString("TeamDetails", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Cette fonction est encore en Beta version et peut encore présenter quelques fautes d&apos;orthographes à corriger.
        ///
        ///Calcul de la résistance et des sensibilités des équipes d&apos;après vos Pokémons choisis.
        ///
        ///Ces attaques de type sont les types affectés en utilisant les attaques contre votre équipe. 
        ///
        ///Ex: Un Pokémon de type &quot;Eau&quot; sera affecté par les attaques &quot;Electrique&quot; donc indiqué dans &quot;VS&quot; 
        ///
        ///La couleur défini le nombre de pokémons de votre équipe affectés. 
        ///[Gris : Aucun pokemon]
        ///[Vert : Résistance]
        ///[Orange : Sensibilité Faible]
        ///[Rouge : Sensibilité Forte].
        /// </summary>
        public static string TeamBuilderBetaMessage {
            get {
                return ResourceManager.GetString("TeamBuilderBetaMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Enregistrer.
        /// </summary>
        public static string Save {
            get {
                return ResourceManager.GetString("Save", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Votre équipe a bien été enregistré.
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
        ///   Recherche une chaîne localisée semblable à Votre équipe résiste à.
        /// </summary>
        public static string TeamIsResistant {
            get {
                return ResourceManager.GetString("TeamIsResistant", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Votre équipe est sensible à.
        /// </summary>
        public static string TeamIsSensitive {
            get {
                return ResourceManager.GetString("TeamIsSensitive", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Suppression.
        /// </summary>
        public static string RemoveTeam {
            get {
                return ResourceManager.GetString("RemoveTeam", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Êtes-vous sur de vouloir supprimer l&apos;équipe.
        /// </summary>
        public static string TeamRemoveMessage {
            get {
                return ResourceManager.GetString("TeamRemoveMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Choix du Pokémon.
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
        ///   Recherche une chaîne localisée semblable à Plus d&apos;infos sur le Pokémon.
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
        ///   Recherche une chaîne localisée semblable à Un sprite shiny pour cette forme.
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
        ///   Recherche une chaîne localisée semblable à OK.
        /// </summary>
        public static string Ok {
            get {
                return ResourceManager.GetString("Ok", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à La base de données n&apos;a pas pu être copiée sur votre appareil, certaines fonctionnalités ne seront pas disponibles.
        /// </summary>
        public static string ErrorDatabaseCopy {
            get {
                return ResourceManager.GetString("ErrorDatabaseCopy", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Pour utiliser cette application dans les meilleures conditions, veuillez choisir un des jeux pris en charge..
        /// </summary>
        public static string WelcomeMsg {
            get {
                return ResourceManager.GetString("WelcomeMsg", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Base de données copiée avec succès.
        /// </summary>
        public static string WelcomeDatabaseCopy {
            get {
                return ResourceManager.GetString("WelcomeDatabaseCopy", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Bienvenue !.
        /// </summary>
        public static string Welcome {
            get {
                return ResourceManager.GetString("Welcome", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Pokémons.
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
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Infos.
        /// </summary>
        public static string Info {
            get {
                return ResourceManager.GetString("Info", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Evolutions.
        /// </summary>
        public static string Evolutions {
            get {
                return ResourceManager.GetString("Evolutions", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Autres.
        /// </summary>
        public static string Others {
            get {
                return ResourceManager.GetString("Others", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Télécharger les sprites animés compressés.
        ///
        ///Les sprites animés sont hébergés sur DropBox qui limite le nombre de téléchargements journaliers des fichiers ZIP.
        ///
        ///Veuillez attendre 1h avant de pouvoir télécharger le fichier.
        ///
        ///Si vous avez déjà le fichier compressé mais que vous ne l&apos;avez pas supprimé, pensez à mettre à jour les sprites pour ne pas télécharger deux fois le fichier..
        /// </summary>
        public static string InfoDownloadSprites {
            get {
                return ResourceManager.GetString("InfoDownloadSprites", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Stats. de base.
        /// </summary>
        public static string Base {
            get {
                return ResourceManager.GetString("Base", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Stats. min.
        /// </summary>
        public static string Min {
            get {
                return ResourceManager.GetString("Min", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Stats. max au niveau 100.
        /// </summary>
        public static string Max {
            get {
                return ResourceManager.GetString("Max", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Asexué.
        /// </summary>
        public static string Asexual {
            get {
                return ResourceManager.GetString("Asexual", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Femelle.
        /// </summary>
        public static string FemaleOnly {
            get {
                return ResourceManager.GetString("FemaleOnly", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Mâle.
        /// </summary>
        public static string MaleOnly {
            get {
                return ResourceManager.GetString("MaleOnly", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Mâle et Femelle.
        /// </summary>
        public static string MaleAndFemale {
            get {
                return ResourceManager.GetString("MaleAndFemale", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à PV.
        /// </summary>
        public static string EVInHP {
            get {
                return ResourceManager.GetString("EVInHP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Att.
        /// </summary>
        public static string EVInAttack {
            get {
                return ResourceManager.GetString("EVInAttack", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Déf.
        /// </summary>
        public static string EVInDefense {
            get {
                return ResourceManager.GetString("EVInDefense", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Att. Sp.
        /// </summary>
        public static string EVInSpecAtt {
            get {
                return ResourceManager.GetString("EVInSpecAtt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Déf. Sp.
        /// </summary>
        public static string EVInSpecDef {
            get {
                return ResourceManager.GetString("EVInSpecDef", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Vit.
        /// </summary>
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
        ///   Recherche une chaîne localisée semblable à Genre.
        /// </summary>
        public static string Gender {
            get {
                return ResourceManager.GetString("Gender", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Pas requis pour éclosion.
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
        ///   Recherche une chaîne localisée semblable à Etymologie en ｼ.
        /// </summary>
        public static string Etymology {
            get {
                return ResourceManager.GetString("Etymology", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à EV à récupérer.
        /// </summary>
        public static string GivenEV {
            get {
                return ResourceManager.GetString("GivenEV", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à XP. de base.
        /// </summary>
        public static string BaseExp {
            get {
                return ResourceManager.GetString("BaseExp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à XP. max.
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
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Aire de bataille disponible.
        /// </summary>
        public static string CompatibleWithAirBattle {
            get {
                return ResourceManager.GetString("CompatibleWithAirBattle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Génération.
        /// </summary>
        public static string GenerationNumber {
            get {
                return ResourceManager.GetString("GenerationNumber", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Apparitions.
        /// </summary>
        public static string Entries {
            get {
                return ResourceManager.GetString("Entries", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Apparition.
        /// </summary>
        public static string Activation {
            get {
                return ResourceManager.GetString("Activation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Entrée.
        /// </summary>
        public static string Entry {
            get {
                return ResourceManager.GetString("Entry", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Emplacements.
        /// </summary>
        public static string Locations {
            get {
                return ResourceManager.GetString("Locations", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Talents.
        /// </summary>
        public static string Talents {
            get {
                return ResourceManager.GetString("Talents", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Groupes œufs.
        /// </summary>
        public static string Egg_Groups {
            get {
                return ResourceManager.GetString("Egg Groups", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Cachés.
        /// </summary>
        public static string Hidden {
            get {
                return ResourceManager.GetString("Hidden", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CT-.
        /// </summary>
        public static string TMNumber {
            get {
                return ResourceManager.GetString("TMNumber", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CS-.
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
        ///   Recherche une chaîne localisée semblable à Par maître de moves.
        /// </summary>
        public static string ByMasterOfAbilities {
            get {
                return ResourceManager.GetString("ByMasterOfAbilities", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Km bonbons.
        /// </summary>
        public static string CandyKmNumber {
            get {
                return ResourceManager.GetString("CandyKmNumber", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Km œuf.
        /// </summary>
        public static string EggKmNumber {
            get {
                return ResourceManager.GetString("EggKmNumber", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Niv. Raid.
        /// </summary>
        public static string RaidLvl {
            get {
                return ResourceManager.GetString("RaidLvl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Candies.
        /// </summary>
        public static string CandyNumber {
            get {
                return ResourceManager.GetString("CandyNumber", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Attaques.
        /// </summary>
        public static string MovePageTitle {
            get {
                return ResourceManager.GetString("MovePageTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Pokemons.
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
        ///   Recherche une chaîne localisée semblable à Pokémons compatibles.
        /// </summary>
        public static string tab_attaquesDetails_pokemonCompatibles {
            get {
                return ResourceManager.GetString("tab_attaquesDetails_pokemonCompatibles", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Pokemons pouvant apprendre l&apos;attaque.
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
        ///   Recherche une chaîne localisée semblable à PP. Min.
        /// </summary>
        public static string PPMin {
            get {
                return ResourceManager.GetString("PPMin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à PP. Max.
        /// </summary>
        public static string PPMax {
            get {
                return ResourceManager.GetString("PPMax", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Attaque directe.
        /// </summary>
        public static string directAttack {
            get {
                return ResourceManager.GetString("directAttack", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Taux de coup critique.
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
        ///   Recherche une chaîne localisée semblable à Fait contact.
        /// </summary>
        public static string makesContact {
            get {
                return ResourceManager.GetString("makesContact", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Affecté par Parade.
        /// </summary>
        public static string affectedByProtect {
            get {
                return ResourceManager.GetString("affectedByProtect", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Affecté par Saisie.
        /// </summary>
        public static string affectedBySnatch {
            get {
                return ResourceManager.GetString("affectedBySnatch", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Peut être utilisé sous Gravité.
        /// </summary>
        public static string affectedByGravity {
            get {
                return ResourceManager.GetString("affectedByGravity", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Affecté par Manteau magique.
        /// </summary>
        public static string affectedByMagicCoat {
            get {
                return ResourceManager.GetString("affectedByMagicCoat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Affecté par Copie.
        /// </summary>
        public static string affectedByMirrorMove {
            get {
                return ResourceManager.GetString("affectedByMirrorMove", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Décongèle le défenseur.
        /// </summary>
        public static string canThaw {
            get {
                return ResourceManager.GetString("canThaw", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Attaque sonore.
        /// </summary>
        public static string sonorous {
            get {
                return ResourceManager.GetString("sonorous", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Peut faire reculer les adversaires.
        /// </summary>
        public static string compatibleWithKingRock {
            get {
                return ResourceManager.GetString("compatibleWithKingRock", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Affecté par Poudre laque.
        /// </summary>
        public static string affectedByBrightPowder {
            get {
                return ResourceManager.GetString("affectedByBrightPowder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Peut être utilisé comme Z-Move.
        /// </summary>
        public static string zMove {
            get {
                return ResourceManager.GetString("zMove", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à DÉTAILS.
        /// </summary>
        public static string details {
            get {
                return ResourceManager.GetString("details", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à EFFETS.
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
        ///   Recherche une chaîne localisée semblable à Effets hors-combat.
        /// </summary>
        public static string effectsOffBattle {
            get {
                return ResourceManager.GetString("effectsOffBattle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Effets annexes.
        /// </summary>
        public static string sideEffects {
            get {
                return ResourceManager.GetString("sideEffects", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Effets en gens mystérieux.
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
        ///   Recherche une chaîne localisée semblable à Puissance.
        /// </summary>
        public static string powerNumber {
            get {
                return ResourceManager.GetString("powerNumber", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Précision.
        /// </summary>
        public static string precisionNumber {
            get {
                return ResourceManager.GetString("precisionNumber", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Talents.
        /// </summary>
        public static string TalentPageTitle {
            get {
                return ResourceManager.GetString("TalentPageTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Natures.
        /// </summary>
        public static string NaturePageTitle {
            get {
                return ResourceManager.GetString("NaturePageTitle", resourceCulture);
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
        ///   Recherche une chaîne localisée semblable à Groupes œufs.
        /// </summary>
        public static string EggGroupPageTitle {
            get {
                return ResourceManager.GetString("EggGroupPageTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Objets.
        /// </summary>
        public static string ObjectPageTitle {
            get {
                return ResourceManager.GetString("ObjectPageTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Pokémons GO.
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
        ///   Recherche une chaîne localisée semblable à Recherche avancée.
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
        ///   Recherche une chaîne localisée semblable à Attaque Sp.
        /// </summary>
        public static string SpecAtt {
            get {
                return ResourceManager.GetString("SpecAtt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Défense Sp.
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
        ///   Recherche une chaîne localisée semblable à Lancer recherche.
        /// </summary>
        public static string RunSearch {
            get {
                return ResourceManager.GetString("RunSearch", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Reset.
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
        ///   Recherche une chaîne localisée semblable à Afficher les formes dans les listes.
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
        ///   Recherche une chaîne localisée semblable à Télécharger les sprites.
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
        ///   Recherche une chaîne localisée semblable à Télécharger les sprites animés compressés.
        /// </summary>
        public static string UpdateAnimatedSprites {
            get {
                return ResourceManager.GetString("UpdateAnimatedSprites", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Supprimer les sprites animés compressés.
        /// </summary>
        public static string DeleteAnimatedSprites {
            get {
                return ResourceManager.GetString("DeleteAnimatedSprites", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à A propos.
        /// </summary>
        public static string AboutPageTitle {
            get {
                return ResourceManager.GetString("AboutPageTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée pour le nom du développeur.
        /// </summary>
        public static string about_developpeur {
            get {
                return ResourceManager.GetString("about_developpeur", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Version Pokédex .
        /// </summary>
        public static string about_version {
            get {
                return ResourceManager.GetString("about_version", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Version Base de données .
        /// </summary>
        public static string about_baseDeDonnees {
            get {
                return ResourceManager.GetString("about_baseDeDonnees", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Pour tout contact :.
        /// </summary>
        public static string about_contact {
            get {
                return ResourceManager.GetString("about_contact", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à • Pokémon© , est ©1994-2017 une marque déposée de Nintendo. C&apos;est une marque déposée de Creatures Inc.
        ///
        ///• Toutes les autres marques déposées appartiennent à leurs détenteurs respectifs. Utilisé sous autorisation..
        /// </summary>
        public static string about_copyrightNintendo {
            get {
                return ResourceManager.GetString("about_copyrightNintendo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à • Cette application n&apos;est en aucun cas liée aux marques officielles de Nintendo / The Pokémon Company.
        ///
        ///• Images Pokémon © 2012-2018 - Poképedia.
        ///
        ///• Caractères chinois et japonais issus du jeu &quot;Pokémon XD : Gale de Terreur&quot; © 2005-2012 Nintendo.
        ///
        ///• Icônes des pokémons GO © 2016-2018 Niantic - Fandom - Bulbapedia.
        ///
        ///• Icônes jeu DOS © 1992-2001 Nintendo.
        ///
        ///• Icône &quot;Crystal Version&quot; issu du jeu DOS © 2000-2001 Nintendo.
        ///
        ///• Icônes du jeu &quot;Pokémon : Donjon Mystère&quot; : Smogon.
        ///
        ///• Améliorations icônes jeu DOS et Donjon Mystère : Bulbapedia.
        ///
        ///• Icônes 4ème gén. : Pinterest.
        ///
        ///• Icônes &quot; [Let&apos;s Go] Pikachu/Evoli &quot; : Bulbapedia.
        ///
        ///• Noms japonais des talents et attaques © 2013 - 2018.
        ///
        ///• Musiques PkmnDP © Soundimage.org.
        ///
        ///• Musiques PkmnRS Let&apos;sGo © 2018.
        ///
        ///Toutes les données du jeu &quot;Pokémon Let&apos;s Go&quot; ont été compilées par des contributeurs. Les images, couleurs, captures sont à titres illustratifs. Merci à eux..
        /// </summary>
        public static string about_copyrightDeveloppeur {
            get {
                return ResourceManager.GetString("about_copyrightDeveloppeur", resourceCulture);
            }
        }
    }
}
