/*
 * Holds one Capacite record as plain auto-properties with no logic. The ID fields sit beside
 * string fields that carry their names: IDType with TypeDisplay, IDCategorieCapacite with
 * NomCategorieCapacite, and IDPorteeCapacite with NomPorteeCapacite. The Est* int fields are
 * flags, and BoolToYesNoConverter shows them as yes when they are non-zero.
 */
using System.Collections.Generic;

namespace PokedexMobile.Database
{
    public class Capacite
    {
        public int IDCapacite { get; set; }
        public string NomCapacite { get; set; }
        /// <summary>
        /// The _fr and _en names sit beside NomCapacite; nothing here chooses between them.
        /// </summary>
        public string NomCapacite_fr { get; set; }
        public string NomCapacite_en { get; set; }
        /// <summary>
        /// TypeToColorConverter and TypeToDarkColorConverter colour values 1 to 18 and leave any
        /// other value Transparent.
        /// </summary>
        public int IDType { get; set; }
        public string TypeDisplay { get; set; }
        /// <summary>
        /// MoveCategoryToColorConverter colours 1 to 3; any other value renders Transparent.
        /// </summary>
        public int IDCategorieCapacite { get; set; }
        public string NomCategorieCapacite { get; set; }
        public int PuissanceCapacite { get; set; }
        public int PrecisionCapacite { get; set; }
        public int PPMinCapacite { get; set; }
        public int PPMaxCapacite { get; set; }
        public string EffetCapacite { get; set; }
        public string EffetHorsCombatCapacite { get; set; }
        public string EffetSecondaireCapacite { get; set; }
        public int IDPorteeCapacite { get; set; }
        public string NomPorteeCapacite { get; set; }
        public int EstAttaqueDirecteCapacite { get; set; }
        public int TauxCoupsCritiquesCapacite { get; set; }
        public int PrioriteCapacite { get; set; }
        public int EstContactAvecAdversaireCapacite { get; set; }
        public int EstAffecteeAbriCapacite { get; set; }
        public int EstAffecteeSaisieCapacite { get; set; }
        public int EstAffecteeGraviteCapacite { get; set; }
        public int EstAffecteeRefletMagikCapacite { get; set; }
        public int EstAffecteeMimiqueCapacite { get; set; }
        public int EstDegeleCapacite { get; set; }
        public int EstSonoreCapacite { get; set; }
        public int EstCompatibleRocheRoyal { get; set; }
        public int EstAffecteePoudreclaireCapacite { get; set; }
        public string DetailsCapacite { get; set; }
        public string NomCapaciteZ { get; set; }
        public string DetailCapaciteZ { get; set; }
        /// <summary>
        /// Stays null until something assigns it; this class never creates the list.
        /// </summary>
        public List<CapacitePokemon> CapacitePokemons { get; set; }
    }
}
