/*
 * View model for a Pokémon detail tab page that holds one pokemon plus lists of descriptions,
 * locations, moves, sensitivities and evolution groups. Replacing a list property raises
 * PropertyChanged so bound views refresh. Sensitivities grow through AddSensibilite, which also
 * announces the derived height. PokemonSensibilite must be assigned before AddSensibilite or the
 * height getter is used.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using PokedexMobile.Database;
using PokedexMobile.Models;

namespace PokedexMobile
{
    /// <summary>
    /// Modele des evolutions
    /// </summary>
    public class PokemonDetailTabPageEvolutionModel
    {
        public List<Evolution> Evolutions { get; set; }
        public bool ArrowVisible { get; set; }
    }

    public class PokemonDetailTabPageModel : INotifyPropertyChanged
    {
        private List<DescriptionPokemon> descriptionsPokemon = null;
        private List<LocalisationPokemon> localisationsPokemon = null;
        private List<CapacitePokemon> capacitesPokemon = null;

        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged (string name)
        {
            // The null-conditional call makes raising safe when no view has subscribed yet.
            PropertyChanged?.Invoke (this, new PropertyChangedEventArgs (name));
        }

        public Pokemon pokemon { get; set; }

        public List<DescriptionPokemon> DescriptionsPokemon
        {
            get { return descriptionsPokemon; }
            set
            {
                descriptionsPokemon = value;
                OnPropertyChanged("DescriptionsPokemon");
            }
        }

        public List<LocalisationPokemon> LocalisationsPokemon
        {
            get { return localisationsPokemon; }
            set
            {
                localisationsPokemon = value;
                OnPropertyChanged("LocalisationsPokemon");
            }
        }

        public ObservableCollection<SensibiliteModel> PokemonSensibilite { get; set; }

        public double PokemonSensibiliteHeight
        {
            // Items are laid out four per row at 100 units a row, and the float divisor keeps the
            // fraction before rounding up. For example, 5 items give Ceiling(1.25) = 2 rows, so
            // 200; 0 items give 0.
            get { return Math.Ceiling(PokemonSensibilite.Count() / 4f) * 100; }
        }

        public void AddSensibilite (SensibiliteModel newSensibilite)
        {
            PokemonSensibilite.Add(newSensibilite);
            // The collection reports its own change, but the computed height does not, so it is
            // raised here by name.
            OnPropertyChanged("PokemonSensibiliteHeight");
        }

        public List<CapacitePokemon> CapacitesPokemon
        {
            get { return capacitesPokemon; }
            set
            {
                capacitesPokemon = value;
                OnPropertyChanged("CapacitesPokemon");
            }
        }
        /// <summary>
        /// Assigning a new collection raises no notification, so views see later changes only
        /// through this collection's own events.
        /// </summary>
        public ObservableCollection<PokemonDetailTabPageEvolutionModel> EvolutionsPokemon { get; set; }
    }
}
