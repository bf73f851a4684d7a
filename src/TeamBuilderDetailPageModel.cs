/*
 * Holds a team for the team builder detail view and tells bindings when the team or the grid
 * heights change. Resistances and weaknesses are kept in two observable collections. Each
 * collection has a height derived from its count, at four items per row and 100 units per row.
 */
using PokedexMobile.Models;
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;

namespace PokedexMobile
{
    public class TeamBuilderDetailPageModel : INotifyPropertyChanged
    {
        TeamBuilderTeamModel teamModel;

        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string name)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
        }


        public TeamBuilderTeamModel TeamModelProperty
        {
            get
            {
                return teamModel;
            }
            set
            {
                teamModel = value;
                OnPropertyChanged(nameof(TeamModelProperty));
            }
        }

        public ObservableCollection<SensibiliteModel> TeamResistance { get; set; }
        public ObservableCollection<SensibiliteModel> TeamSensibilite { get; set; }

        public double TeamResistanceHeight
        {
            get
            {
                // Four items per row at 100 each, so 5 items give Ceiling(1.25) = 2 rows, or 200,
                // and an empty collection gives 0.
                return Math.Ceiling(TeamResistance.Count() / 4f) * 100;
            }
        }

        public double TeamSensibiliteHeight
        {
            get
            {
                return Math.Ceiling(TeamSensibilite.Count() / 4f) * 100;
            }
        }

        public void AddResistance(SensibiliteModel newResistance)
        {
            TeamResistance.Add(newResistance);
            // The collection raises its own change events, but this height is computed, so
            // bindings must be told to read it again.
            OnPropertyChanged(nameof(TeamResistanceHeight));
        }

        public void AddSensibilite(SensibiliteModel newSensibilite)
        {
            TeamSensibilite.Add(newSensibilite);
            OnPropertyChanged(nameof(TeamSensibiliteHeight));
        }

        /// <summary>
        /// Removes the Pokémon at the given index and appends an empty one, so the team keeps the
        /// same number of slots.
        /// </summary>
        public void RemovePokemon(int pkmnIndex)
        {
            TeamModelProperty.Pokemons.RemoveAt(pkmnIndex);
            TeamModelProperty.Pokemons.Add(new TeamBuilderPokemonModel());
        }
    }
}
