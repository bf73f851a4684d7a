/*
 * Team-builder data in a shape Newtonsoft.Json serializes: a root list of teams, each with an ID,
 * game group, name and an observable list of Pokémon entries holding only IDs and stat integers.
 * Members marked JsonIgnore are for the UI only and are not stored. These are wrappers that raise
 * PropertyChanged for bindings, a linked Pokemon object, and artwork images built from the stored
 * PokemonID of the first six entries. After deserialization LinkedPokemon is null until code sets
 * it.
 */
using Newtonsoft.Json;
using PokedexMobile.Database;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using Xamarin.Forms;

namespace PokedexMobile.Models
{
    public class TeamBuilderModel
    {
        public List<TeamBuilderTeamModel> Teams { get; set; }
        public TeamBuilderModel()
        {
            // Starts empty so callers can add teams without a null check.
            Teams = new List<TeamBuilderTeamModel>();
        }
    }

    public class TeamBuilderPokemonModel : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;
        public int PokemonID { get; set; }
        public List<int> MoveIDs { get; set; }
        public int TalentID { get; set; }
        public int PVPokemon { get; set; }
        public int AttaquePokemon { get; set; }
        public int AttaqueSpecialePokemon { get; set; }
        public int DefensePokemon { get; set; }
        public int DefenseSpecialePokemon { get; set; }
        public int VitessePokemon { get; set; }

        [JsonIgnore]
        public Pokemon LinkedPokemon { get; set; }

        /// <summary>
        /// Binding wrapper: writes the serialized field and notifies, while the plain auto-property
        /// does not notify.
        /// </summary>
        [JsonIgnore]
        public int PokemonIDProperty
        {
            get { return PokemonID; }
            // The notification carries the name "PokemonID", the backing property, not this
            // wrapper's name.
            set { PokemonID = value; OnPropertyChanged("PokemonID"); }
        }

        [JsonIgnore]
        public Pokemon LinkedPokemonProperty
        {
            get { return LinkedPokemon; }
            // Same pattern: the notification is named "LinkedPokemon".
            set { LinkedPokemon = value; OnPropertyChanged("LinkedPokemon"); }
        }

        [JsonIgnore]
        public Boolean DeleteEnable
        {
            // Computed on each read from LinkedPokemon; no change event is raised under this name.
            get { return LinkedPokemon != null; }
        }

        protected void OnPropertyChanged(string name)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
        }
    }

    public class TeamBuilderTeamModel : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string name)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
        }
        public int TeamID { get; set; }
        public int GameGroupID { get; set; }
        public string TeamName { get; set; }
        /// <summary>
        /// Can be null, for example when no list is set or JSON omits it; GetArtworkURLProperty
        /// handles that.
        /// </summary>
        public ObservableCollection<TeamBuilderPokemonModel> Pokemons { get; set; }

        [JsonIgnore]
        public ImageSource ArtworkURLProperty1 { get { return GetArtworkURLProperty(0); } }
        [JsonIgnore]
        public ImageSource ArtworkURLProperty2 { get { return GetArtworkURLProperty(1); } }
        [JsonIgnore]
        public ImageSource ArtworkURLProperty3 { get { return GetArtworkURLProperty(2); } }
        [JsonIgnore]
        public ImageSource ArtworkURLProperty4 { get { return GetArtworkURLProperty(3); } }
        [JsonIgnore]
        public ImageSource ArtworkURLProperty5 { get { return GetArtworkURLProperty(4); } }
        [JsonIgnore]
        public ImageSource ArtworkURLProperty6 { get { return GetArtworkURLProperty(5); } }
        [JsonIgnore]
        public String TeamNameProperty
        {
            get { return TeamName; }
            set { TeamName = value; OnPropertyChanged("TeamName"); }
        }
        [JsonIgnore]
        public ObservableCollection<TeamBuilderPokemonModel> PokemonsProperty
        {
            get { return Pokemons; }
            set { Pokemons = value; OnPropertyChanged("Pokemons"); }
        }

        /// <summary>
        /// Returns null for a missing list or an empty slot, so bound images show nothing instead
        /// of throwing.
        /// </summary>
        private ImageSource GetArtworkURLProperty(int pokemonIndex)
        {
            if (Pokemons == null) return null;
            // Example: with three Pokémon, index 3 gives Count 3 <= 3 and so null.
            if (Pokemons.Count <= pokemonIndex) return null;
            // Embedded resource name built from the zero-padded ID, e.g. PokemonID 25 gives
            // pkmn_artwork_0025.png; IDs of four or more digits stay unchanged.
            return ImageSource.FromResource("PokedexMobile.Resources.Pokemon.pkmn_artwork_" + Pokemons[pokemonIndex].PokemonID.ToString().PadLeft(4, '0') + ".png");
        }
    }
}
