using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using SQLite;
using Xamarin.Forms;
using PokedexMobile.Database;
using PokedexMobile.Interfaces;

namespace PokedexMobile.Helpers
{
    /// <summary>
    /// Singleton wrapper around one SQLite connection. Every query reads the current UI culture and
    /// appends its two-letter code to localized column names. For example, with "en" the query
    /// reads NomPokemon_en. The database must therefore have a column suffix for every language the
    /// app can switch to, or the query throws.
    /// </summary>
    internal sealed class DatabaseHelper
    {
        /// <summary>
        /// Connexion √† la base de donn√©es
        /// </summary>
        public SQLiteConnection dbConnection;

        /// <summary>
        /// Only Instance() and Close() set this field. After Close() it is null, so the next
        /// Instance() call builds a new helper and a new connection.
        /// </summary>
        private static DatabaseHelper _instance;

        /// <summary>
        /// Renvoi une instance de la base de donn√©e en tant que singleton
        /// </summary>
        /// <returns>DatabaseHelper</returns>
        internal static DatabaseHelper Instance()
        {
            // Si l'instance est nulle on la d√©clare
            if (_instance == null)
            {
                // The instance is created lazily on first access. A failed connection is still
                // cached here with a null dbConnection until Close() resets it.
                _instance = new DatabaseHelper();
            }

            // On renvoi l'instance
            return _instance;
        }

        /// <summary>
        /// Constructeur du helper
        /// </summary>
        public DatabaseHelper()
        {
            // Failures from the platform service or the database are swallowed here. Later queries
            // then run against a null connection: methods wrapped in try return null, and the
            // others let the exception reach the caller.
            try
            {
                // On cr√©ee la connexion
                dbConnection = DependencyService.Get<IDBInterface>().CreateConnection(Global.DatabaseVersion);
            }
            catch (Exception)
            {
                // A null connection stands for "could not open". Callers see it only through null
                // results or exceptions from the query methods.
                dbConnection = null;
            }
        }

        /// <summary>
        /// Close the database connection
        /// </summary>
        public void Close()
        {
            // On ferme la connexion √† la base de donn√©e
            dbConnection?.Close();
            
            // On met √† null l'instance courante
            _instance = null;
        }

        /// <summary>
        /// R√©cup√®re le d√©tail d'un jeu group√©
        /// </summary>
        /// <param name="idJeuGroupe"></param>
        /// <returns></returns>
        public JeuGroupe GetJeuGroupeDetail(int idJeuGroupe)
        {
            // Query returns an empty list when the id does not exist, and [0] then throws. The
            // catch turns both that case and any SQL error into a null result.
            try
            {
                // On r√©cup√©re la locale
                string cultureCode = Resources.AppResources.Culture.TwoLetterISOLanguageName;

                // On renvoi le r√©sultat de la requete
                return dbConnection.Query<JeuGroupe>("Select IDJeuGroupe, NomJeuGroupe_"+cultureCode+" AS NomJeuGroupe FROM pkdx_jeux_groupes WHERE IDJeuGroupe = " + idJeuGroupe)[0];
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Recupere le detail d'un talent
        /// </summary>
        /// <param name="idTalent">Identifiant du talent</param>
        /// <returns></returns>
        public Talent GetTalentDetail(int idTalent)
        {
            // The LEFT JOIN keeps a talent that has no activation row, and
            // DescriptionTalentActivation is null for it. A missing talent id gives null through
            // the catch, as in the other detail lookups.
            try
            {
                // On r√©cup√©re la locale
                string cultureCode = Resources.AppResources.Culture.TwoLetterISOLanguageName;

                // On renvoi le r√©sultat de la requete
                return dbConnection.Query<Talent>("Select t.IDTalent, t.NomTalent_" + cultureCode + " AS NomTalent, t.DescriptionTalent_" + cultureCode + " As DescriptionTalent, t.EffetCombatTalent_" + cultureCode + " as EffetCombatTalent, t.EffetTerrainTalent_" + cultureCode + " as EffetTerrainTalent, t.NumeroGeneration, t.EffetDonjonMystereTalent_" + cultureCode + " as EffetDonjonMystereTalent, t.IDTalentActivation, ta.DescriptionTalentActivation_" + cultureCode + " AS DescriptionTalentActivation" +
                                                                  " From pkdx_talents t" +
                                                                  " LEFT JOIN pkdx_talents_activations ta ON ta.IDTalentActivation=t.IDTalentActivation" +
                                                                  " WHERE IDTalent = " + idTalent)[0];
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// R√©cup√®re la liste de tous les jeux group√©s
        /// </summary>
        /// <returns>Liste de groupe</returns>
        public List<JeuGroupe> GetAllJeuGroupe()
        {
            // On r√©cup√©re la locale
            string cultureCode = Resources.AppResources.Culture.TwoLetterISOLanguageName;

            // On renvoi le r√©sultat de la requete
            return dbConnection.Query<JeuGroupe>("Select IDJeuGroupe, NomJeuGroupe_" + cultureCode + " AS NomJeuGroupe FROM pkdx_jeux_groupes ORDER BY IDJeuGroupe DESC");

        }

        /// <summary>
        /// R√©cup√®re la liste de tous les jeux group√©s compris dans la generation
        /// </summary>
        /// <returns>Liste de groupe</returns>
        public List<JeuGroupe> GetAllJeuGroupeByGeneration(int numGeneration)
        {
            // On r√©cup√©re la locale
            string cultureCode = Resources.AppResources.Culture.TwoLetterISOLanguageName;

            // On renvoi le r√©sultat de la requete
            return dbConnection.Query<JeuGroupe>("Select jg.IDJeuGroupe, jg.NomJeuGroupe_" + cultureCode + " AS NomJeuGroupe" +
                                                                    " FROM pkdx_jeux_groupes jg " +
                                                                    " INNER JOIN pkdx_jeux_groupes_jeux jgj ON jgj.IDJeuGroupe=jg.IDJeuGroupe" +
                                                                    " INNER JOIN pkdx_jeux j ON j.IDJeu = jgj.IDJeu" +
                                                                    " WHERE j.NumeroGeneration >= " + numGeneration +
                                                                    " GROUP BY jg.IDJeuGroupe, NomJeuGroupe" +
                                                                    " ORDER BY jg.IDJeuGroupe DESC");
        }

        /// <summary>
        /// R√©cup√®re la liste des jeux par groupe de jeu
        /// </summary>
        /// <param name="idJeuGroupe">Identifiant du groupe de jeu</param>
        /// <returns></returns>
        public List<Jeu> GetAllJeuByJeuGroupe(int idJeuGroupe)
        {
            // On r√©cup√©re la locale
            string cultureCode = Resources.AppResources.Culture.TwoLetterISOLanguageName;

            // On renvoi le r√©sultat de la requete
            return dbConnection.Query<Jeu>("Select j.IDJeu, j.NomJeu_" + cultureCode + " AS NomJeu, j.NumeroGeneration FROM pkdx_jeux_groupes_jeux jgj INNER JOIN pkdx_jeux j ON j.IDJeu = jgj.IDJeu WHERE jgj.IDJeuGroupe = " + idJeuGroupe);
        }

        /// <summary>
        /// R√©cup√®re la liste de tous les Pokemons avec les colonnes principales par groupe
        /// </summary>
        /// <returns>Liste de Pokemon</returns>
        public List<Pokemon> GetPokemonByGroup(Models.GroupModel groupModel)
        {
            // Any failure, including a null connection or a missing culture column, makes this
            // method return null rather than an empty list. Callers must handle both.
            try
            {
                // On r√©cup√©re la locale
                string cultureCode = Resources.AppResources.Culture.TwoLetterISOLanguageName;

                // On recupere les valeurs de recherche
                string where = "WHERE p.IDPokemonFormeOrigine = 0 ";

                // Si le param√®tre d'affichage des formes est activ√©
                if (Application.Current.Properties.ContainsKey("pref_formsVisible") && (bool)Application.Current.Properties["pref_formsVisible"])
                {
                    where = "";
                }

                // Si on cherche des pokemons dans le groupe
                if (groupModel.PokemonIDs.Count > 0)
                {
                    // Si c'est le premier filtre
                    if (where.Equals(""))
                    {
                        where = "WHERE ";
                    }
                    else
                    {
                        where += "AND ";
                    }

                    // On filtre les ids des pokemons de la requete
                    where += " p.IDPokemon IN (" + String.Join<int>(",", groupModel.PokemonIDs) + ")";
                }

                // The where fragment must keep its trailing space, or it runs into "ORDER BY".
                // When only the IN clause is present it ends with ")", and SQLite still parses
                // ")ORDER BY".
                return dbConnection.Query<Pokemon>("Select p.IDPokemon, p.NumeroPokemon, p.NomPokemon_" + cultureCode + " As NomPokemon, p.NomPokemon_fr, p.NomPokemon_en, p.IDType1, p.IDType2, t1.NomType_" + cultureCode + " AS Type1Display, t2.NomType_" + cultureCode + " AS Type2Display" +
                                                    " From" +
                                                    " ([pkdx_pokemon] p" +
                                                    " LEFT JOIN [pkdx_types] t1 ON t1.IDType = p.IDType1)" +
                                                    " LEFT JOIN [pkdx_types] t2 ON t2.IDType = p.IDType2 " + where +
                                                    "ORDER BY p.NumeroPokemon ASC, p.IDPokemon ASC");

            }
            catch (Exception)
            {
                return null;
            }
        }
        
        /// <summary>
        /// R√©cup√®re la liste de tous les Pokemons avec les colonnes principales
        /// </summary>
        /// <returns>Liste de Pokemon</returns>
        public List<Pokemon> GetAllPokemon()
        {
            // Same filter rules as GetPokemonByGroup, without the id list. By default only base
            // forms (IDPokemonFormeOrigine = 0) are listed, and the "pref_formsVisible" preference
            // removes that restriction.
            try
            {
                // On r√©cup√©re la locale
                string cultureCode = Resources.AppResources.Culture.TwoLetterISOLanguageName;

                // On recupere les valeurs de recherche
                string where = "WHERE p.IDPokemonFormeOrigine = 0 ";
                
                // Si le param√®tre d'affichage des formes est activ√©
                if (Application.Current.Properties.ContainsKey("pref_formsVisible") && (bool)Application.Current.Properties["pref_formsVisible"])
                {
                    where = "";
                }

                // Results are ordered by national number first and by IDPokemon second, so the
                // forms of one number stay together in a stable order.
                return dbConnection.Query<Pokemon>("Select p.IDPokemon, p.NumeroPokemon, p.NomPokemon_" + cultureCode + " As NomPokemon, p.NomPokemon_fr, p.NomPokemon_en, p.IDType1, p.IDType2, t1.NomType_" + cultureCode + " AS Type1Display, t2.NomType_" + cultureCode + " AS Type2Display" +
                                                    " From" +
                                                    " ([pkdx_pokemon] p" +
                                                    " LEFT JOIN [pkdx_types] t1 ON t1.IDType = p.IDType1)" +
                                                    " LEFT JOIN [pkdx_types] t2 ON t2.IDType = p.IDType2 " + where +
                                                    "ORDER BY p.NumeroPokemon ASC, p.IDPokemon ASC");

            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// R√©cup√®re la liste des IDs de tous les Pokemons
        /// </summary>
        /// <returns>Liste de Pokemon</returns>
        public List<Pokemon> GetAllPokemonForSprites()
        {
            // Only IDPokemon is selected, so every other property of the returned objects keeps
            // its default value.
            try
            {
                // Every row is included, forms too, whatever the forms preference says.
                return dbConnection.Query<Pokemon>("Select IDPokemon From [pkdx_pokemon]");
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// The base-form condition is written with a leading AND because it follows the talent
        /// condition in the same WHERE clause. This method has no try, so database errors reach the
        /// caller.
        /// </summary>
        public List<Pokemon> GetAllPokemonByTalent(int idTalent)
        {
            // On r√©cup√©re la locale
            string cultureCode = Resources.AppResources.Culture.TwoLetterISOLanguageName;

            // On recupere les valeurs de recherche
            string where = "AND p.IDPokemonFormeOrigine = 0 ";

            // Si le param√®tre d'affichage des formes est activ√©
            if (Application.Current.Properties.ContainsKey("pref_formsVisible") && (bool)Application.Current.Properties["pref_formsVisible"])
            {
                where = "";
            }

            // The INNER JOIN on the talent link table drops Pokémon that lack the talent. A
            // Pokémon with the same talent listed twice would appear twice.
            return dbConnection.Query<Pokemon>("Select p.IDPokemon, p.NumeroPokemon, p.NomPokemon_" + cultureCode + " As NomPokemon, p.IDType1, p.IDType2, t1.NomType_" + cultureCode + " AS Type1Display, t2.NomType_" + cultureCode + " AS Type2Display" +
                                                   " From" +
                                                   " (([pkdx_pokemon] p" +
                                                   " INNER JOIN [pkdx_talents_pokemon] tp ON tp.IDPokemon = p.IDPokemon)" +
                                                   " LEFT JOIN [pkdx_types] t1 ON t1.IDType = p.IDType1)" +
                                                   " LEFT JOIN [pkdx_types] t2 ON t2.IDType = p.IDType2" +
                                                   " Where tp.IDTalent = " + idTalent +
                                                   " " + where +
                                                   "ORDER BY p.NumeroPokemon ASC, p.IDPokemon ASC");
        }

        /// <summary>
        /// R√©cup√®re le type d'un Pokemon en fonction d'un jeu en plus de
        /// pkdx_pokemon_types_old
        /// </summary>
        /// <param name="idPokemon">Identifiant du pokemon</param>
        /// <param name="idJeuGroupe">Identifiant du jeu</param>
        /// <returns>Pokemon type</returns>
        public PokemonTypeOld GetPokemonOldType(int idPokemon, int idJeuGroupe)
        {

            // On r√©cup√©re la locale
            string cultureCode = Resources.AppResources.Culture.TwoLetterISOLanguageName;

            // On trouve l'id de la gen en fonction de l'id du jeu groupe
            int activeGeneration = 7;

            // This maps a game group id to a generation number using fixed ranges. For example,
            // group 9 gives generation 4, so old-type rows with MaxGeneration >= 4 qualify. Ids
            // above 14, and zero or negative ids, fall to the default of 7. The ranges must be
            // kept in step with the ids in pkdx_jeux_groupes.
            switch (idJeuGroupe)
            {
                // Groups 1 and 2 map to generation 1.
                case 1:
                case 2:
                    activeGeneration = 1;
                    break;
                // Groups 3 and 4 map to generation 2.
                case 3:
                case 4:
                    activeGeneration = 2;
                    break;
                // Groups 5 to 7 map to generation 3.
                case 5:
                case 6:
                case 7:
                    activeGeneration = 3;
                    break;
                // Groups 8 to 10 map to generation 4.
                case 8:
                case 9:
                case 10:
                    activeGeneration = 4;
                    break;
                // Groups 11 and 12 map to generation 5.
                case 11:
                case 12:
                    activeGeneration = 5;
                    break;
                // Groups 13 and 14 map to generation 6.
                case 13:
                case 14:
                    activeGeneration = 6;
                    break;
                // Any group id not listed above, including newer groups, is treated as generation
                // 7.
                default:
                    activeGeneration = 7;
                    break;

            }


            // On recupere le type
            try
            {
                // This first tries the historical typing whose MaxGeneration reaches the active
                // generation. If no row matches, the list is empty and [0] throws, which sends
                // control to the fallback below.
                return dbConnection.Query<PokemonTypeOld>("Select pto.IDPokemon, pto.IDType1, pto.IDType2, t1.NomType_" + cultureCode + " AS Type1Display, t2.NomType_" + cultureCode + " AS Type2Display" +
                                                   " From" +
                                                   " ([pkdx_pokemon_types_old] pto" +
                                                   " LEFT JOIN [pkdx_types] t1 ON t1.IDType = pto.IDType1)" +
                                                   " LEFT JOIN [pkdx_types] t2 ON t2.IDType = pto.IDType2" +
                                                   " Where pto.IDPokemon = " + idPokemon + " AND pto.MaxGeneration >= " + activeGeneration + " LIMIT 1")[0];
            }
            catch (Exception)
            {
                // The fallback reads the current typing from pkdx_pokemon. It is reached on any
                // exception from the first query, not only when no row matched.
                try
                {
                    // The split string pieces join to "t1.IDType = p.IDType1)", the same join
                    // condition used elsewhere.
                    return dbConnection.Query<PokemonTypeOld>("Select p.IDPokemon, p.IDType1, p.IDType2, t1.NomType_" + cultureCode + " AS Type1Display, t2.NomType_" + cultureCode + " AS Type2Display" +
                                                                       " From" +
                                                                       " ([pkdx_pokemon] p" +
                                                                       " LEFT JOIN [pkdx_types] t1 ON t1.ID" +
                                                                       "" +
                                                                       "" +
                                                                       "" +
                                                                       "" +
                                                                       "" +
                                                                       "Type = p.IDType1)" +
                                                                       " LEFT JOIN [pkdx_types] t2 ON t2.IDType = p.IDType2" +
                                                                       " Where p.IDPokemon = " + idPokemon + " LIMIT 1")[0];
                }
                catch (Exception)
                {

                    // Null means the Pokémon has neither a historical row nor a current row, or
                    // that the database could not be queried.
                    return null;
                }

            }



        }

        /// <summary>
        /// R√©cup√®re la liste des formes de Pok√©mon
        /// </summary>
        /// <param name="idPokemonOrigine">Identifiant du Pokemon Originale</param>
        /// <returns>Liste de Pok√©mon formes</returns>
        public List<Pokemon> GetAllPokemonForms(int idPokemonOrigine)
        {
            // On r√©cup√©re la locale
            string cultureCode = Resources.AppResources.Culture.TwoLetterISOLanguageName;

            // This returns the base Pokémon itself (origin 0 and matching id) together with every
            // row whose origin points to it. Passing a form's own id returns only the forms that
            // point to that form.
            return dbConnection.Query<Pokemon>("Select p.IDPokemon, p.NumeroPokemon, p.NomPokemon_" + cultureCode + " As NomPokemon, p.IDType1, p.IDType2, t1.NomType_" + cultureCode + " AS Type1Display, t2.NomType_" + cultureCode + " AS Type2Display" +
                                                        " From" +
                                                        " ([pkdx_pokemon] p" +
                                                        " LEFT JOIN [pkdx_types] t1 ON t1.IDType = p.IDType1)" +
                                                        " LEFT JOIN [pkdx_types] t2 ON t2.IDType = p.IDType2" +
                                                        " Where p.IDPokemonFormeOrigine = " + idPokemonOrigine + " OR (p.IDPokemonFormeOrigine = 0 AND p.IDPokemon = " + idPokemonOrigine + ") ORDER BY p.NumeroPokemon ASC, p.IDPokemon ASC");
        }

        /// <summary>
        /// R√©cup√®re un Pokemon minimaliste
        /// </summary>
        /// <param name="idPokemon">Identifiant du Pokemon</param>
        /// <returns>Pokemon</returns>
        public Pokemon GetPokemonMin(int idPokemon)
        {
            // A missing id gives an empty list, and [0] then makes this return null.
            try
            {
                // On r√©cup√©re la locale
                string cultureCode = Resources.AppResources.Culture.TwoLetterISOLanguageName;

                // Only one row can match the id, so the ORDER BY does not change the result.
                return dbConnection.Query<Pokemon>("Select p.IDPokemon, p.NumeroPokemon, p.NomPokemon_" + cultureCode + " As NomPokemon, p.IDType1, p.IDType2, t1.NomType_" + cultureCode + " AS Type1Display, t2.NomType_" + cultureCode + " AS Type2Display" +
                                                   " From" +
                                                   " ([pkdx_pokemon] p" +
                                                   " LEFT JOIN [pkdx_types] t1 ON t1.IDType = p.IDType1)" +
                                                   " LEFT JOIN [pkdx_types] t2 ON t2.IDType = p.IDType2" +
                                                   " Where p.IDPokemon = " + idPokemon + " ORDER BY p.NumeroPokemon ASC, p.IDPokemon ASC")[0];

            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// R√©cup√®re la liste de tous les Pokemons avec les colonnes principales appartenant a un groupe d'oeuf
        /// </summary>
        /// <param name="idGroupeOeufs">Identifiant du groupe d'oeufs</param>
        /// <returns>Liste de Pokemon</returns>
        public List<Pokemon> GetAllPokemonGroupeOeuf(int idGroupeOeufs)
        {
            // On r√©cup√©re la locale
            string cultureCode = Resources.AppResources.Culture.TwoLetterISOLanguageName;

            // On recupere les valeurs de recherche
            string where = "AND p.IDPokemonFormeOrigine = 0 ";

            // Si le param√®tre d'affichage des formes est activ√©
            if (Application.Current.Properties.ContainsKey("pref_formsVisible") && (bool)Application.Current.Properties["pref_formsVisible"])
            {
                where = "";
            }

            // Only Pokémon linked to the egg group through the INNER JOIN are listed. The
            // base-form filter follows with a leading AND, as in GetAllPokemonByTalent.
            return dbConnection.Query<Pokemon>("Select p.IDPokemon, p.NumeroPokemon, p.NomPokemon_" + cultureCode + " As NomPokemon, p.IDType1, p.IDType2, t1.NomType_" + cultureCode + " AS Type1Display, t2.NomType_" + cultureCode + " AS Type2Display" +
                                                    " From" +
                                                    " (([pkdx_pokemon] p" +
                                                    " INNER JOIN [pkdx_groupesoeufs_pokemon] gp ON gp.IDPokemon = p.IDPokemon)" +
                                                    " LEFT JOIN [pkdx_types] t1 ON t1.IDType = p.IDType1)" +
                                                    " LEFT JOIN [pkdx_types] t2 ON t2.IDType = p.IDType2" +
                                                    " Where gp.IDGroupeOeufs = " + idGroupeOeufs +
                                                    " " + where +
                                                    "ORDER BY p.NumeroPokemon ASC, p.IDPokemon ASC");
        }

        /// <summary>
        /// R√©cup√®re un objet
        /// </summary>
        /// <param name="idObjet">Identifiant de l'objet</param>
        /// <returns>Objet</returns>
        public Objet GetObjetDetail(int idObjet)
        {
            // The French column is always queried here, whatever the UI culture. A missing item id
            // returns null.
            try
            {
                // On r√©cup√©re la locale
                string cultureCode = "fr";
                // Pour l'instant on ne prend que le fran√ßais car les traductions des jeux ne sont qu'en fran√ßais

                // On renvoi l'objetp
                return dbConnection.Query<Objet>("Select IDObjet, NomObjet_" + cultureCode + " AS NomObjet, DescriptionObjet_" + cultureCode + " As DescriptionObjet" +
                                                        " From [pkdx_objets]" +
                                                        " Where IDObjet = " + idObjet)[0];

            }
            catch (Exception)
            {
                return null;
            }
        }


        /// <summary>
        /// R√©cup√®re les lieux o√π a pu √™tre trouv√© l'objet en question
        /// </summary>
        /// <param name="idObjet">Identifiant de l'objet</param>
        /// <returns>Localisation</returns>
        public List<ObjetLocalisation> GetObjetLocalisations(int idObjet)
        {
            // On r√©cup√©re la locale
            string cultureCode = "fr";
            // Pour l'instant on ne prend que le fran√ßais car les traductions des jeux ne sont qu'en fran√ßais

            return dbConnection.Query<ObjetLocalisation>("Select ol.IDObjet, ol.LieuObjet_" + cultureCode + " AS LieuObjet, ol.NumeroGeneration" +
                                                    " From ([pkdx_objets_localisations] ol" +
                                                    " INNER JOIN pkdx_jeux j ON j.NumeroGeneration = ol.NumeroGeneration)" +
                                                    " INNER JOIN pkdx_jeux_groupes_jeux jgj ON jgj.IDJeu = j.IDJeu" +
                                                    " Where IDObjet = " + idObjet + 
                                                    " GROUP BY ol.IDObjet, LieuObjet, ol.NumeroGeneration" +
                                                    " ORDER BY ol.NumeroGeneration DESC ");

        }

        /// <summary>
        /// R√©cup√®re les jeux par num√©ro de g√©n√©ration
        /// </summary>
        /// <param name="numeroGeneration">Num√©ro de g√©n√©ration</param>
        /// <returns>Jeux liste</returns>
        public List<Jeu> GetJeuxByNumeroGeneration(int numeroGeneration)
        {
            // On r√©cup√©re la locale
            string cultureCode = Resources.AppResources.Culture.TwoLetterISOLanguageName;

            // Only NomJeu is selected, so the other Jeu properties keep their default values. The
            // newest game id comes first.
            return dbConnection.Query<Jeu>("Select NomJeu_" + cultureCode + " AS NomJeu" +
                                                        " From [pkdx_jeux]" +
                                                        " Where NumeroGeneration = " + numeroGeneration +
                                                        " ORDER BY IDJeu DESC ");
        }

        /// <summary>
        /// R√©cup√®rer le d√©tail d'un Pokemon
        /// </summary>
        /// <param name="idPokemon">Identifiant du Pokemon</param>
        /// <returns>Pokemon detail</returns>
        public Pokemon GetPokemonDetail(int idPokemon)
        {
            // A wide single-row read. Every localized column used here (names, species, etymology)
            // must exist for the current culture, or the catch returns null.
            try
            {
                // On r√©cup√©re la locale
                string cultureCode = Resources.AppResources.Culture.TwoLetterISOLanguageName;

                // The LEFT JOINs keep a Pokémon with no second type; its Type2Display is then
                // null.
                return dbConnection.Query<Pokemon>("Select p.IDPokemon, p.NumeroPokemon, p.NomPokemon_" + cultureCode + " AS NomPokemon, p.IDType1, p.IDType2, t1.NomType_" + cultureCode + " AS Type1Display, t2.NomType_" + cultureCode + " AS Type2Display, p.TaillePokemon, p.PoidsPokemon, p.PourcentageMalePokemon, p.PourcentageFemellePokemon, p.PVPokemon, p.AttaquePokemon, p.AttaqueSpecialePokemon, p.DefensePokemon, p.DefenseSpecialePokemon, p.VitessePokemon, p.NombrePasEclosionPokemon, p.EspecePokemon_" + cultureCode + " AS EspecePokemon, p.TauxCapturePokemon, p.EtymologiePokemon_" + cultureCode + " AS EtymologiePokemon, p.EVDonnesPV, p.EVDonnesAttaque, p.EVDonnesDefense, p.EVDonnesAttaqueSpeciale, p.EVDonnesDefenseSpeciale, p.EVDonnesVitesse, p.EXPBasePokemon, p.EXPMaxPokemon, p.EstCompatibleCombatAerienPokemon, p.BonheurBasePokemon, p.IDPokemonFormeOrigine, p.NumeroGenerationPokemon" +
                    " From ([pkdx_pokemon] p" +
                    " LEFT JOIN pkdx_types t1 ON t1.IDType = p.IDType1)" +
                    " LEFT JOIN pkdx_types t2 ON t2.IDType = p.IDType2" +
                    " Where IDPokemon = " + idPokemon)[0];
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// R√©cup√®re la description d'un pokemon
        /// </summary>
        /// <param name="idPokemon">Identifiant du pokemon</param>
        /// <param name="idJeuGroupe">Identifiant du groupe de jeu</param>
        /// <returns>Description</returns>
        public List<DescriptionPokemon> GetPokemonDescription(int idPokemon, int idJeuGroupe)
        {
            // On r√©cup√©re la locale
            string cultureCode = Resources.AppResources.Culture.TwoLetterISOLanguageName;

            // On recupere la description
            return dbConnection.Query<DescriptionPokemon>("Select dp.IDDescriptionPokemon, dp.IDPokemon, dp.IDJeu, dp.TexteDescriptionPokemon_" + cultureCode + " AS TexteDescriptionPokemon, j.NomJeu_" + cultureCode + " AS NomJeu" +
                                " From ([pkdx_descriptions_pokemon] dp" +
                                " LEFT JOIN [pkdx_jeux] j ON j.IDJeu = dp.IDJeu) " +
                                " LEFT JOIN [pkdx_jeux_groupes_jeux] jgj ON jgj.IDJeu = j.IDJeu" +
                                " Where dp.IDPokemon = " + idPokemon +
                                " " +
                                " AND jgj.IDJeuGroupe = " + idJeuGroupe +
                                " ORDER BY j.NumeroGeneration DESC, j.IDJeu DESC");
        }

        /// <summary>
        /// R√©cup√®re la liste des talents d'un pokemon
        /// </summary>
        /// <param name="idPokemon">Identifiant du pokemon</param>
        /// <returns>Talents liste</returns>
        public List<TalentPokemon> GetPokemonTalent(int idPokemon)
        {
            // On r√©cup√©re la locale
            string cultureCode = Resources.AppResources.Culture.TwoLetterISOLanguageName;

            // On recupere la description
            return dbConnection.Query<TalentPokemon>("Select tp.IDTalent, tp.IDPokemon, tp.EstTalentCache, t.NomTalent_" + cultureCode + " AS NomTalent" +
                                " From ([pkdx_talents_pokemon] tp" +
                                " LEFT JOIN [pkdx_talents] t ON t.IDTalent = tp.IDTalent)" +
                                " Where tp.IDPokemon = " + idPokemon +
                                " ORDER BY t.NomTalent_" + cultureCode + " ASC");
        }

        /// <summary>
        /// R√©cup√®re la gorupe d'oeuf d'un pokemon
        /// </summary>
        /// <param name="idPokemon">Identifiant du pokemon</param>
        /// <returns>Groupe oeuf liste</returns>
        public List<GroupeOeufPokemon> GetPokemonGroupeOeuf(int idPokemon)
        {
            // On r√©cup√©re la locale
            string cultureCode = Resources.AppResources.Culture.TwoLetterISOLanguageName;

            // On recupere la description
            return dbConnection.Query<GroupeOeufPokemon>("Select gop.IDGroupeOeufs, gop.IDPokemon, go.NomGroupeOeufs_" + cultureCode + " AS NomGroupeOeufs" +
                                " From ([pkdx_groupesoeufs_pokemon] gop" +
                                " LEFT JOIN [pkdx_groupesoeufs] go ON gop.IDGroupeOeufs = go.IDGroupeOeufs)" +
                                " Where gop.IDPokemon = " + idPokemon +
                                " ORDER BY go.NomGroupeOeufs_" + cultureCode + " ASC");
        }

        /// <summary>
        /// R√©cup√®re la base de l'√©volution d'un pokemon
        /// </summary>
        /// <param name="idPokemon">Identifiant du pokemon</param>
        /// <param name="idJeuGroupe">Identifiant du jeu groupe</param>
        /// <returns>Evolution liste</returns>
        public List<Evolution> GetPokemonEvolutionBase(int idPokemon, int idJeuGroupe)
        {
            // On r√©cup√©re la locale
            string cultureCode = Resources.AppResources.Culture.TwoLetterISOLanguageName;

            // On recupere la description
            return dbConnection.Query<Evolution>("Select 0 AS IDEvolution, p.IDPokemon, p.IDPokemon AS IDPokemonEvolue, '' AS CauseEvolution, " + idJeuGroupe + " AS IDJeuGroupe, p.NumeroPokemon AS NumeroPokemonEvolue, p.NomPokemon_" + cultureCode + " AS NomPokemonEvolue From [pkdx_pokemon] p Where p.IDPokemon = " + idPokemon + " ORDER BY p.NumeroPokemon ASC");
        }

        /// <summary>
        /// R√©cup√®re l'√©volution d'un pokemon
        /// </summary>
        /// <param name="idPokemon">Identifiant du pokemon</param>
        /// <param name="idJeuGroupe">Identifiant du jeu groupe</param>
        /// <returns>Evolution liste</returns>
        public List<Evolution> GetPokemonEvolution(int idPokemon, int idJeuGroupe)
        {
            // On r√©cup√©re la locale
            string cultureCode = Resources.AppResources.Culture.TwoLetterISOLanguageName;

            // On recupere la description
            return dbConnection.Query<Evolution>("Select e.IDEvolution, e.IDPokemon, e.IDPokemonEvolue, e.CauseEvolution_" + cultureCode + " AS CauseEvolution, e.IDJeuGroupe, p.NumeroPokemon AS NumeroPokemonEvolue, p.NomPokemon_" + cultureCode + " AS NomPokemonEvolue" +
                                                        " From ([pkdx_evolutions] e" +
                                                        " LEFT JOIN [pkdx_pokemon] p ON p.IDPokemon = e.IDPokemonEvolue)" +
                                                        " Where e.IDPokemon = " + idPokemon +
                                                        " " +
                                                        " AND e.IDJeuGroupe = " + idJeuGroupe +
                                                        " AND e.IDPokemon <> e.IDPokemonEvolue ORDER BY p.NumeroPokemon ASC");
        }

        /// <summary>
        /// R√©cup√®re l'√©volution d'un pokemon pokemon GO
        /// </summary>
        /// <param name="idPokemon">Identifiant du pokemon</param>
        /// <returns>Evolution liste</returns>
        public List<Evolution> GetPokemonGOEvolution(int idPokemon)
        {
            // On r√©cup√©re la locale
            string cultureCode = Resources.AppResources.Culture.TwoLetterISOLanguageName;

            // On recupere la description
            return dbConnection.Query<Evolution>("Select e.IDPokemon, e.IDPokemonEvolue, p.NumeroPokemon AS NumeroPokemonEvolue, p.NomPokemon_" + cultureCode + " AS NomPokemonEvolue" +
                                                        " From ([pkdx_evolutions] e" +
                                                        " LEFT JOIN [pkdx_pokemon] p ON p.IDPokemon = e.IDPokemonEvolue)" +
                                                        " Where e.IDPokemon = " + idPokemon +
                                                        " AND e.IDPokemon <> e.IDPokemonEvolue GROUP BY e.IDPokemon, e.IDPokemonEvolue, NumeroPokemonEvolue, NomPokemonEvolue ORDER BY p.NumeroPokemon ASC ");
        }


        /// <summary>
        /// R√©cup√®re la pre-evolution d'un pokemon
        /// </summary>
        /// <param name="idPokemon">Identifiant du pokemon</param>
        /// <param name="idJeuGroupe">Identifiant du jeu groupe</param>
        /// <returns>Evolution liste</returns>
        public List<Evolution> GetPokemonPreEvolution(int idPokemon, int idJeuGroupe)
        {
            // On r√©cup√©re la locale
            string cultureCode = Resources.AppResources.Culture.TwoLetterISOLanguageName;

            // On recupere la description
            return dbConnection.Query<Evolution>("Select e.IDEvolution, e.IDPokemon, e.IDPokemonEvolue, e.CauseEvolution_" + cultureCode + " AS CauseEvolution, e.IDJeuGroupe, p.NomPokemon_" + cultureCode + " AS NomPokemonEvolue" +
                                                        " From ([pkdx_evolutions] e" +
                                                        " LEFT JOIN [pkdx_pokemon] p ON p.IDPokemon = e.IDPokemonEvolue)" +
                                                        " Where e.IDPokemonEvolue = " + idPokemon +
                                                        " " +
                                                        " AND e.IDJeuGroupe = " + idJeuGroupe +
                                                        " AND e.IDPokemon <> e.IDPokemonEvolue ORDER BY p.NumeroPokemon ASC");
        }
        
        /// <summary>
        /// R√©cup√®re la localisation d'un pokemon
        /// </summary>
        /// <param name="idPokemon">Identifiant du pokemon</param>
        /// <param name="idJeuGroupe">Identifiant du jeu groupe</param>
        /// <returns>Description</returns>
        public List<LocalisationPokemon> GetPokemonLocalisation(int idPokemon, int idJeuGroupe)
        {
            // On r√©cup√©re la locale
            string cultureCode = Resources.AppResources.Culture.TwoLetterISOLanguageName;

            // On recupere la description
            return dbConnection.Query<LocalisationPokemon>("Select lp.IDLieuPokemon, lp.IDPokemon, lp.IDJeu, lp.Lieu_" + cultureCode + " AS Lieu, j.NomJeu_" + cultureCode + " AS NomJeu" +
                                " From ([pkdx_localisations_pokemon] lp" +
                                " LEFT JOIN [pkdx_jeux] j ON j.IDJeu = lp.IDJeu) " +
                                " LEFT JOIN [pkdx_jeux_groupes_jeux] jgj ON jgj.IDJeu = j.IDJeu" +
                                " Where lp.IDPokemon = " + idPokemon +
                                " " +
                                " AND jgj.IDJeuGroupe = " + idJeuGroupe +
                                " ORDER BY j.NumeroGeneration DESC, j.IDJeu DESC");
        }

        /// <summary>
        /// R√©cup√®re la liste de toutes les capacit√©s
        /// </summary>
        /// <returns>Capacit√© liste</returns>
        public List<Capacite> GetAllCapacite()
        {
            // On r√©cup√©re la locale
            string cultureCode = Resources.AppResources.Culture.TwoLetterISOLanguageName;

            // On recupere la liste
            return dbConnection.Query<Capacite>("Select c.IDCapacite, c.NomCapacite_" + cultureCode + " As NomCapacite, c.NomCapacite_fr, c.NomCapacite_en, c.IDType, t.NomType_" + cultureCode + " AS TypeDisplay, c.IDCategorieCapacite, cc.NomCategorieCapacite_" + cultureCode + " AS NomCategorieCapacite, c.PuissanceCapacite, c.PrecisionCapacite" +
                                                        " From ([pkdx_capacites] c" +
                                                        " LEFT JOIN [pkdx_types] t ON t.IDType = c.IDType)" +
                                                        " LEFT JOIN [pkdx_capacites_categories] cc ON cc.IDCategorieCapacite = c.IDCategorieCapacite" +
                                                        " ORDER BY c.NomCapacite_" + cultureCode + " ASC");
        }

        /// <summary>
        /// R√©cup√®re les capacit√©s d'un pokemon pokemon GO
        /// </summary>
        /// <param name="idPokemon">Identifiant du pokemon</param>
        /// <returns>Liste de capacit√© pokemon GO</returns>
        public List<GOPokemonCapacite> GetPokemonGOCapacite(int idPokemon)
        {
            // On r√©cup√©re la locale
            string cultureCode = Resources.AppResources.Culture.TwoLetterISOLanguageName;

            // On recupere la liste
            return dbConnection.Query<GOPokemonCapacite>("Select c.IDCapacite, c.IDCategorieCapacite, c.NomCapacite_" + cultureCode + " As NomCapacite, c.IDType, t.NomType_" + cultureCode + " AS TypeDisplay, cc.NomCategorieCapacite_" + cultureCode + " AS NomCategorieCapacite, c.PuissanceCapacite, c.PrecisionCapacite, gpc.EstCapaciteSpeciale" +
                                                        " From (([pkdx_go_pokemon_capacites] gpc" +
                                                        " INNER JOIN [pkdx_capacites] c ON c.IDCapacite = gpc.IDCapacite)" +
                                                        " INNER JOIN [pkdx_types] t ON t.IDType = c.IDType)" +
                                                        " LEFT JOIN [pkdx_capacites_categories] cc ON cc.IDCategorieCapacite = c.IDCategorieCapacite WHERE gpc.IDPokemon = " + idPokemon +
                                                        " ORDER BY c.NomCapacite_" + cultureCode + " ASC");
        }

        /// <summary>
        /// Recupere le detail d'une capacite
        /// </summary>
        /// <param name="idCapacite">Identifiant de la capacite</param>
        /// <returns>Capacite</returns>
        public Capacite GetCapaciteDetail(int idCapacite)
        {
            try
            {
                // On r√©cup√©re la locale
                string cultureCode = Resources.AppResources.Culture.TwoLetterISOLanguageName;

                // On renvoi la capacite
                return dbConnection.Query<Capacite>("Select c.IDCapacite, c.NomCapacite_" + cultureCode + " As NomCapacite, c.IDType, c.PuissanceCapacite, c.PrecisionCapacite, t.NomType_" + cultureCode + " AS TypeDisplay, c.IDCategorieCapacite, cc.NomCategorieCapacite_" + cultureCode + " AS NomCategorieCapacite, c.PPMinCapacite, c.PPMaxCapacite, c.EffetCapacite_" + cultureCode + " AS EffetCapacite, c.EffetHorsCombatCapacite_" + cultureCode + " AS EffetHorsCombatCapacite, c.EffetSecondaireCapacite_" + cultureCode + " AS EffetSecondaireCapacite, c.IDPorteeCapacite, cp.NomPorteeCapacite_" + cultureCode + " AS NomPorteeCapacite, c.EstAttaqueDirecteCapacite, c.TauxCoupsCritiquesCapacite, c.PrioriteCapacite, c.EstContactAvecAdversaireCapacite, c.EstAffecteeAbriCapacite, c.EstAffecteeSaisieCapacite, c.EstAffecteeGraviteCapacite, c.EstAffecteeRefletMagikCapacite, c.EstAffecteeMimiqueCapacite, c.EstDegeleCapacite, c.EstSonoreCapacite, c.EstCompatibleRocheRoyal, c.EstAffecteePoudreclaireCapacite, c.DetailsCapacite_" + cultureCode + " AS DetailsCapacite, cz.NomCapaciteZ_" + cultureCode + " AS NomCapaciteZ, cz.DetailCapaciteZ_" + cultureCode + " AS DetailCapaciteZ" +
                                                        " From ((([pkdx_capacites] c" +
                                                        " LEFT JOIN pkdx_types t ON t.IDType = c.IDType)" +
                                                        " LEFT JOIN pkdx_capacites_categories cc ON cc.IDCategorieCapacite = c.IDCategorieCapacite)" +
                                                        " LEFT JOIN pkdx_capacites_portees cp ON cp.IDPorteeCapacite = c.IDPorteeCapacite)" +
                                                        " LEFT JOIN pkdx_capacitesz cz ON cz.IDCapaciteZ = c.IDCapaciteZ" +
                                                        " Where c.IDCapacite = " + idCapacite)[0];
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// R√©cup√®re la liste des pokemons capable d'apprendre la capacit√©
        /// </summary>
        /// <param name="idCapacite">Identifiant de la capacit√©</param>
        /// <param name="idJeuGroupe">Identifiant du jeu group√©</param>
        /// <returns></returns>
        public List<CapacitePokemon> GetAllPokemonCapacite(int idCapacite, int idJeuGroupe)
        {
            // On r√©cup√©re la locale
            string cultureCode = Resources.AppResources.Culture.TwoLetterISOLanguageName;

            // On recupere les valeurs de recherche
            string where = "AND p.IDPokemonFormeOrigine = 0 ";

            // Si le param√®tre d'affichage des formes est activ√©
            if (Application.Current.Properties.ContainsKey("pref_formsVisible") && (bool)Application.Current.Properties["pref_formsVisible"])
            {
                where = "";
            }

            // The INNER JOIN on pkdx_pokemon drops learnset rows whose Pokémon is missing. The
            // where fragment either ends with a space or is empty, so the following "AND" still
            // joins correctly.
            return dbConnection.Query<CapacitePokemon>("Select cp.IDCapacite, cp.IDPokemon, cp.NiveauCapaciteApprise, cp.IDCapaciteCapsule, cc.NumeroCapsule, cc.EstSecreteCapsule, cp.AppriseParReproduction, cp.AppriseParMaitreCapacites, cp.IDJeuGroupe, jg.NomJeuGroupe_" + cultureCode + " AS NomJeuGroupe, p.NumeroPokemon, p.NomPokemon_" + cultureCode + " AS NomPokemon, p.IDType1, p.IDType2, t1.NomType_" + cultureCode + " AS Type1Display, t2.NomType_" + cultureCode + " AS Type2Display" +
                                                        " From ((((pkdx_capacites_pokemon cp" +
                                                        " INNER JOIN pkdx_pokemon p ON p.IDPokemon = cp.IDPokemon)" +
                                                        " LEFT JOIN pkdx_capacites_capsules cc ON cc.IDCapaciteCapsule = cp.IDCapaciteCapsule)" +
                                                        " LEFT JOIN pkdx_jeux_groupes jg ON jg.IDJeuGroupe = cp.IDJeuGroupe)" +
                                                        " LEFT JOIN pkdx_types t1 ON t1.IDType = p.IDType1)" +
                                                        " LEFT JOIN pkdx_types t2 ON t2.IDType = p.IDType2" +
                                                        " Where cp.IDCapacite = " + idCapacite +
                                                        " " +  where + 
                                                        "AND cp.IDJeuGroupe = " + idJeuGroupe);
        }
        
        /// <summary>
        /// R√©cup√®re la liste des capacit√©s pour un pokemon en rapport au jeu
        /// </summary>
        /// <param name="idPokemon">Identifiant du pokemon</param>
        /// <param name="idJeuGroupe">Identifiant du jeu groupe</param>
        /// <returns>Liste de CapacitePokemon</returns>
        public List<CapacitePokemon> GetAllCapacitePokemon(int idPokemon, int idJeuGroupe)
        {
            // On r√©cup√©re la locale
            string cultureCode = Resources.AppResources.Culture.TwoLetterISOLanguageName;

            // LEFT JOINs keep learnset rows even when the capsule, game group, move, type or
            // category is missing; those columns then come back null. No ORDER BY is given, so the
            // row order is whatever SQLite returns.
            return dbConnection.Query<CapacitePokemon>("Select cp.IDCapacite, cp.IDPokemon, c.IDCategorieCapacite, cp.NiveauCapaciteApprise, cp.IDCapaciteCapsule, cc.NumeroCapsule, cc.EstSecreteCapsule, cp.AppriseParReproduction, cp.AppriseParMaitreCapacites, cp.IDJeuGroupe, jg.NomJeuGroupe_" + cultureCode + " AS NomJeuGroupe, t.NomType_" + cultureCode + " AS TypeDisplay, t.IDType, c.NomCapacite_" + cultureCode + " AS NomCapacite, c.PuissanceCapacite, c.PrecisionCapacite, ccat.NomCategorieCapacite_" + cultureCode + " AS NomCategorieCapacite" +
                                                        " From ((((pkdx_capacites_pokemon cp" +
                                                        " LEFT JOIN pkdx_capacites_capsules cc ON cc.IDCapaciteCapsule = cp.IDCapaciteCapsule)" +
                                                        " LEFT JOIN pkdx_jeux_groupes jg ON jg.IDJeuGroupe = cp.IDJeuGroupe)" +
                                                        " LEFT JOIN pkdx_capacites c ON c.IDCapacite = cp.IDCapacite)" +
                                                        " LEFT JOIN pkdx_types t ON t.IDType = c.IDType)" +
                                                        " LEFT JOIN pkdx_capacites_categories ccat ON ccat.IDCategorieCapacite = c.IDCategorieCapacite" +
                                                        " Where cp.IDPokemon = " + idPokemon +
                                                        " " +
                                                        " AND cp.IDJeuGroupe = " + idJeuGroupe);
        }

        /// <summary>
        /// R√©cup√®re la liste des groupes d'oeufs pour les oeufs pokemons
        /// </summary>
        /// <returns></returns>
        public List<GroupeOeuf> GetAllGroupeOeuf()
        {
            // On r√©cup√©re la locale
            string cultureCode = Resources.AppResources.Culture.TwoLetterISOLanguageName;

            // Egg groups are sorted by their name in the current language, so the order changes
            // with the culture.
            return dbConnection.Query<GroupeOeuf>("Select g.IDGroupeOeufs, g.NomGroupeOeufs_" + cultureCode + " As NomGroupeOeufs" +
                                                        " From [pkdx_groupesoeufs] g" +
                                                        " ORDER BY g.NomGroupeOeufs_" + cultureCode + " ASC");
        }

        /// <summary>
        /// R√©cup√®r la liste de Natures des Pokemons
        /// </summary>
        /// <returns></returns>
        public List<Nature> GetAllNature()
        {
            // On r√©cup√©re la locale
            string cultureCode = Resources.AppResources.Culture.TwoLetterISOLanguageName;

            // Only the five nature stat columns are read. HP has none here.
            return dbConnection.Query<Nature>("Select n.IDNature, n.NomNature_" + cultureCode + " As NomNature, n.AttaqueNature, n.DefenseNature, n.AttaqueSpecialeNature, n.DefenseSpecialeNature, n.VitesseNature" +
                                                        " From [pkdx_natures] n" +
                                                        " ORDER BY n.NomNature_" + cultureCode + " ASC");

        }

        /// <summary>
        /// R√©cup√®re la liste de tous les objets
        /// </summary>
        /// <returns></returns>
        public List<Objet> GetAllObjet()
        {
            // On r√©cup√©re la locale
            string cultureCode = "fr";
            // Pour l'instant on ne prend que le fran√ßais car les traductions des jeux ne sont qu'en fran√ßais

            return dbConnection.Query<Objet>("Select o.IDObjet, o.NomObjet_" + cultureCode + " As NomObjet, o.NomObjet_fr, o.NomObjet_en" +
                                                        " From [pkdx_objets] o" +
                                                        " ORDER BY o.NomObjet_" + cultureCode + " ASC");

        }

        /// <summary>
        /// R√©cup√®re la liste des talents
        /// </summary>
        /// <returns></returns>
        public List<Talent> GetAllTalent()
        {
            // On r√©cup√©re la locale
            string cultureCode = Resources.AppResources.Culture.TwoLetterISOLanguageName;

            // The French and English names are returned next to the localized one, presumably so a
            // lookup can match either language.
            return dbConnection.Query<Talent>("Select t.IDTalent, t.NomTalent_" + cultureCode + " As NomTalent, t.NomTalent_fr, t.NomTalent_en" +
                                                        " From [pkdx_talents] t" +
                                                        " ORDER BY t.NomTalent_" + cultureCode + " ASC");
        }

        /// <summary>
        /// R√©cup√®re la liste des types
        /// </summary>
        /// <returns></returns>
        public List<Database.Type> GetAllType(int idJeuGroupe)
        {
            // On r√©cup√©re la locale
            string cultureCode = Resources.AppResources.Culture.TwoLetterISOLanguageName;

            // D√©finition du where pour les jeux
            string where = "";

            // Pour les premieres generations
            if(idJeuGroupe <= 2)
            {
                where = "WHERE t.IDType <> 1 AND t.IDType <> 6 AND t.IDType <> 17"; // Permet de d√©gager le type Ombre / F√©e
            }
            else if(idJeuGroupe <= 12)
            {
                where = "WHERE t.IDType <> 6"; // Permet de d√©gager le type F√©e
            }
            
            // The where fragment is empty for groups above 12, which leaves "[pkdx_types] t  ORDER
            // BY". The extra space is harmless.
            return dbConnection.Query<Database.Type>("Select t.IDType, t.NomType_" + cultureCode + " As NomType" +
                                                                    " From [pkdx_types] t " + where +
                                                                    " ORDER BY t.NomType_" + cultureCode + " ASC");
        }

        /// <summary>
        /// R√©cup√®re la liste des sensibilit√© en fonction du groupe de jeu
        /// </summary>
        /// <param name="idJeuGroupe"></param>
        /// <returns></returns>
        public List<Sensibilite> GetAllSensibilite(int idJeuGroupe)
        {
            // On recupere la locale
            _ = Resources.AppResources.Culture.TwoLetterISOLanguageName;

            // D√©finition de la table de sensibilit√© pour les jeux
            string tableSensibilite = "pkdx_sensibilites";

            // Pour les premieres generations
            if (idJeuGroupe <= 2)
            {
                // Groups 1 and 2 use the first-generation table, matching the type exclusions in
                // GetAllType.
                tableSensibilite = "pkdx_sensibilites_1g"; 
            }
            else if (idJeuGroupe <= 12)
            {
                // Groups 3 to 12 use this table. Both thresholds (2 and 12) must stay equal to the
                // ones in GetAllType, or the type list and the weakness table will disagree.
                tableSensibilite = "pkdx_sensibilites_2g5g"; 
            }

            // The table name comes only from the three fixed strings above. SELECT * relies on the
            // Sensibilite column names matching the table columns.
            return dbConnection.Query<Sensibilite>("Select *" +
                                                                    " From [" + tableSensibilite + "]");
        }

        /// <summary>
        /// R√©cup√®re la requete pour la recherche pokemon
        /// </summary>
        /// <param name="nom">Filtre de nom</param>
        /// <param name="pv">Filtre de pv</param>
        /// <param name="typeName">Filtre de type</param>
        /// <param name="talentName">Filtre nom du talent</param>
        /// <returns></returns>
        public string SearchPokemonGetRequest(string nom, string pvType, string attType, string defType, string attSpecType, string defSpecType, string vitType, int pv, int att, int def, int attSpec, int defSpec, int vit, string typeName, string typeName2, string talentName)
        {
            // On r√©cup√©re la locale
            string cultureCode = Resources.AppResources.Culture.TwoLetterISOLanguageName;

            // On creer la requete de filtre
            string requestFilters = "";

            // Si le nom est d√©fini
            if (!String.IsNullOrEmpty(nom))
            {
                // This matches on the French and English names, not on the current culture's
                // column. A search typed in any other language only hits if the text also appears
                // in one of those two names.
                requestFilters = "(p.NomPokemon_fr LIKE '%" + EscapeSql(nom) + "%' OR p.NomPokemon_en LIKE '%" + EscapeSql(nom) + "%')";
            }

            // Si le point de vie est d√©fini
            if (pv > 0 && !String.IsNullOrEmpty(pvType) && IsComparisonOperator(pvType))
            {
                // Si un filtre est d√©j√† d√©fini on le pr√©cise
                if (!requestFilters.Equals(""))
                {
                    // Filters are chained with AND, so every active criterion must match.
                    requestFilters += " AND ";
                }

                // A zero or negative value, an empty operator, or an operator outside the allowed
                // list skips this filter. For example, pv = 100 with ">=" appends "(p.PVPokemon >=
                // 100)".
                requestFilters = string.Format("{0}(p.PVPokemon {1} {2})", requestFilters, pvType, pv);
            }

            // Si l'att est d√©fini
            if (att > 0 && !String.IsNullOrEmpty(attType) && IsComparisonOperator(attType))
            {
                // Si un filtre est d√©j√† d√©fini on le pr√©cise
                if (!requestFilters.Equals(""))
                {
                    requestFilters += " AND ";
                }

                // Same rule for Attack: for example, att = 80 with "<" gives "(p.AttaquePokemon <
                // 80)".
                requestFilters = string.Format("{0}(p.AttaquePokemon {1} {2})", requestFilters, attType, att);
            }

            // Si la def est d√©finie
            if (def > 0 && !String.IsNullOrEmpty(defType) && IsComparisonOperator(defType))
            {
                // Si un filtre est d√©j√† d√©fini on le pr√©cise
                if (!requestFilters.Equals(""))
                {
                    requestFilters += " AND ";
                }

                // Same rule for Defense.
                requestFilters = string.Format("{0}(p.DefensePokemon {1} {2})", requestFilters, defType, def);
            }

            // Si l'att sp√© est d√©fini
            if (attSpec > 0 && !String.IsNullOrEmpty(attSpecType) && IsComparisonOperator(attSpecType))
            {
                // Si un filtre est d√©j√† d√©fini on le pr√©cise
                if (!requestFilters.Equals(""))
                {
                    requestFilters += " AND ";
                }

                // Same rule for Special Attack.
                requestFilters = string.Format("{0}(p.AttaqueSpecialePokemon {1} {2})", requestFilters, attSpecType, attSpec);
            }

            // Si la defSpe est d√©finie
            if (defSpec > 0 && !String.IsNullOrEmpty(defSpecType) && IsComparisonOperator(defSpecType))
            {
                // Si un filtre est d√©j√† d√©fini on le pr√©cise
                if (!requestFilters.Equals(""))
                {
                    requestFilters += " AND ";
                }

                // Same rule for Special Defense.
                requestFilters = string.Format("{0}(p.DefenseSpecialePokemon {1} {2})", requestFilters, defSpecType, defSpec);
            }

            // Si la vit est d√©finie
            if (vit > 0 && !String.IsNullOrEmpty(vitType) && IsComparisonOperator(vitType))
            {
                // Si un filtre est d√©j√† d√©fini on le pr√©cise
                if (!requestFilters.Equals(""))
                {
                    requestFilters += " AND ";
                }

                // Same rule for Speed.
                requestFilters = string.Format("{0}(p.VitessePokemon {1} {2})", requestFilters, vitType, vit);
            }

            // Si un des types ou les deux types sont definis
            if (!typeName.Equals("N'importe lequel") || !typeName2.Equals("N'importe lequel"))
            {
                // Si les deux types sont d√©finis
                if (!typeName.Equals("N'importe lequel") && !typeName2.Equals("N'importe lequel") && !typeName2.Equals("Aucun"))
                {
                    // Si un filtre est d√©j√† d√©fini on le pr√©cise
                    if (!requestFilters.Equals(""))
                    {
                        requestFilters += " AND ";
                    }

                    // Two chosen types match in either slot order. For example, Fire and Flying
                    // also match a Pokémon stored as Flying then Fire.
                    requestFilters += "((t1.NomType_" + cultureCode + " = '" + EscapeSql(typeName) + "' AND t2.NomType_" + cultureCode + " = '" + EscapeSql(typeName2) + "') OR (t2.NomType_" + cultureCode + " = '" + EscapeSql(typeName) + "' AND t1.NomType_" + cultureCode + " = '" + EscapeSql(typeName2) + "'))";
                }
                else if (!typeName.Equals("N'importe lequel") && typeName2.Equals("Aucun")) // Si seul le premier type est definit et pas le deuxieme
                {
                    // Si un filtre est d√©j√† d√©fini on le pr√©cise
                    if (!requestFilters.Equals(""))
                    {
                        requestFilters += " AND ";
                    }

                    // "Aucun" as the second choice means a single-typed Pokémon, which is stored
                    // as IDType2 = 0.
                    requestFilters += "(t1.NomType_" + cultureCode + " = '" + EscapeSql(typeName) + "' AND p.IDType2 = 0)";
                }
                else if (typeName.Equals("N'importe lequel") && typeName2.Equals("Aucun")) // Si seul le premier type est non defini et pas le deuxieme
                {
                    // Si un filtre est d√©j√† d√©fini on le pr√©cise
                    if (!requestFilters.Equals(""))
                    {
                        requestFilters += " AND ";
                    }

                    // No first type is chosen, so this keeps every single-typed Pokémon.
                    requestFilters += "(p.IDType2 = 0)";
                }
                else if (!typeName.Equals("N'importe lequel") && typeName2.Equals("N'importe lequel")) // Si seul le premier type est definit et pas le deuxieme
                {
                    // Si un filtre est d√©j√† d√©fini on le pr√©cise
                    if (!requestFilters.Equals(""))
                    {
                        requestFilters += " AND ";
                    }

                    // A single chosen type matches in either the first or the second slot.
                    requestFilters += "(t1.NomType_" + cultureCode + " = '" + EscapeSql(typeName) + "' OR t2.NomType_" + cultureCode + " = '" + EscapeSql(typeName) + "')";
                }
                else if (typeName.Equals("N'importe lequel") && !typeName2.Equals("N'importe lequel") && !typeName2.Equals("Aucun")) // Si seul le deuxieme type est definit et pas le premier
                {
                    // Si un filtre est d√©j√† d√©fini on le pr√©cise
                    if (!requestFilters.Equals(""))
                    {
                        requestFilters += " AND ";
                    }

                    // This branch handles a second type chosen alone.
                    requestFilters += "(t1.NomType_" + cultureCode + " = '" + EscapeSql(typeName2) + "' OR t2.NomType_" + cultureCode + " = '" + EscapeSql(typeName2) + "')";
                }
            }

            // Si le nom du talent est selectionn√©
            if (!talentName.Equals("N'importe lequel"))
            {
                // Si un filtre est d√©j√† d√©fini on le pr√©cise
                if (!requestFilters.Equals(""))
                {
                    requestFilters += " AND ";
                }

                // The subquery keeps a Pokémon when at least one of its talents has this name in
                // the current language. The name must match exactly.
                requestFilters += "((SELECT COUNT(tp.IDTalent) FROM pkdx_talents_pokemon tp INNER JOIN pkdx_talents t ON t.IDTalent=tp.IDTalent WHERE t.NomTalent_" + cultureCode + " = '" + EscapeSql(talentName) + "' AND tp.IDPokemon = p.IDPokemon) > 0)";
            }

            // On recupere les valeurs de recherche
            string formsResearch = "p.IDPokemonFormeOrigine = 0";

            // Si le param√®tre d'affichage des formes est activ√©
            if (Application.Current.Properties.ContainsKey("pref_formsVisible") && (bool)Application.Current.Properties["pref_formsVisible"])
            {
                // When forms are visible no base-form condition is added, so forms and base
                // Pokémon are searched together.
                formsResearch = "";
            }

            // Si le filtre des pokemons de base est defini
            if (!formsResearch.Equals(""))
            {
                // Si un filtre est d√©j√† d√©fini on le pr√©cise
                if (!requestFilters.Equals(""))
                {
                    requestFilters += " AND ";
                }

                // The base-form condition is always added last, after the user's criteria.
                requestFilters += formsResearch;
            }

            // Si les filtres d√©finis on fait un si sinon on prend tout les pokemons
            if (!requestFilters.Equals(""))
            {
                // WHERE is added only when at least one condition exists. With no criteria and
                // forms visible, the query returns every Pokémon.
                requestFilters = " WHERE " + requestFilters;
            }

            // Only the SQL text is returned here. SearchPokemon runs it separately, so a caller
            // can build the text once and run it later.
            return "Select p.IDPokemon, p.NumeroPokemon, p.NomPokemon_" + cultureCode + " As NomPokemon, p.NomPokemon_fr, p.NomPokemon_en, p.IDType1, p.IDType2, t1.NomType_" + cultureCode + " AS Type1Display, t2.NomType_" + cultureCode + " AS Type2Display" +
                   " From ([pkdx_pokemon] p" +
                   " LEFT JOIN [pkdx_types] t1 ON t1.IDType = p.IDType1)" +
                   " LEFT JOIN [pkdx_types] t2 ON t2.IDType = p.IDType2" +
                   requestFilters + 
                   " ORDER BY p.NumeroPokemon ASC, p.IDPokemon ASC";
        }

        /// <summary>
        /// R√©cup√®re la liste des pokemon en fonction de la requete
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public List<Pokemon> SearchPokemon(string request)
        {
            // The given text is passed to SQLite unchanged. It is expected to come from
            // SearchPokemonGetRequest, because the Pokemon mapping depends on the column aliases
            // that method produces.
            return dbConnection.Query<Pokemon>(request);
        }

        /// <summary>
        /// Every Pokémon GO row is listed, with no forms preference applied. The LEFT JOIN keeps a
        /// GO row that has no matching pkdx_pokemon row; its name and number then come back null.
        /// </summary>
        public List<GOPokemon> GetAllPokemonGO()
        {
            // On r√©cup√©re la locale
            string cultureCode = Resources.AppResources.Culture.TwoLetterISOLanguageName;

            // Rows are ordered by national number and then by id, like the main list.
            return dbConnection.Query<GOPokemon>("Select gp.IDPokemon, p.NumeroPokemon, p.NomPokemon_" + cultureCode + " As NomPokemon, p.NomPokemon_fr, p.NomPokemon_en, p.IDType1, p.IDType2, t1.NomType_" + cultureCode + " AS Type1Display, t2.NomType_" + cultureCode + " AS Type2Display, gp.NombreBonbonsEvolution, gp.DistanceEclosion, gp.DistanceCopain, gp.NiveauRaid, gp.EstShiny" +
                                                        " From (([pkdx_go_pokemon] gp" +
                                                        " LEFT JOIN [pkdx_pokemon] p ON gp.IDPokemon = p.IDPokemon)" +
                                                        " LEFT JOIN [pkdx_types] t1 ON t1.IDType = p.IDType1)" +
                                                        " LEFT JOIN [pkdx_types] t2 ON t2.IDType = p.IDType2" +
                                                        " ORDER BY p.NumeroPokemon ASC, p.IDPokemon ASC");
        }

        /// <summary>
        /// Double les apostrophes d'une valeur inseree dans une requete
        /// </summary>
        private static string EscapeSql(string value)
        {
            // Each single quote is doubled so the value stays inside one SQL string literal. For
            // example, "Farfetch'd" becomes "Farfetch''d". Null is returned as null.
            return value?.Replace("'", "''");
        }

        /// <summary>
        /// Verifie que l'operateur de comparaison est autorise
        /// </summary>
        private static bool IsComparisonOperator(string value)
        {
            // Only these eight operator spellings are accepted before an operator is inserted into
            // a stat filter. Anything else, spaces included, makes the filter be skipped.
            return value == "<" || value == ">" || value == "=" || value == "==" || value == "<=" || value == ">=" || value == "<>" || value == "!=";
        }
    }
}
