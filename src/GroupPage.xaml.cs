/*
 * Shows a list of groups kept as JSON in the application's Properties under "pref_groups". The
 * constructor loads that list if present and binds it to the page. The "+" toolbar item appends a
 * default group and rewrites the stored JSON from the whole collection.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using System.Collections.ObjectModel;
using PokedexMobile.Models;
using PokedexMobile.Database;
using PokedexMobile.Helpers;
using Plugin.Connectivity;

namespace PokedexMobile
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class GroupPage : ContentPage
    {
        ObservableCollection<GroupModel> groups = new ObservableCollection<GroupModel>();

        public GroupPage ()
		{
			InitializeComponent ();

            try
            {

                // The handler reads the groups field when it is tapped, not when it is registered,
                // so it adds to the collection loaded below.
                ToolbarItems.Add(new ToolbarItem("+", null, () =>
                {
                    groups.Add(new GroupModel() { GroupID = 0, GroupName = "Nouveau groupe" });
                    // Serializes the full collection each time, so the stored string includes
                    // every group shown, even though each added group has GroupID 0.
                    Application.Current.Properties["pref_groups"] = Newtonsoft.Json.JsonConvert.SerializeObject(groups);
                }));

                if (Application.Current.Properties.ContainsKey("pref_groups"))
                {
                    groups = Newtonsoft.Json.JsonConvert.DeserializeObject<ObservableCollection<GroupModel>>(Application.Current.Properties["pref_groups"] as string); ;
                }

                // Binding is set only after loading, because replacing the field later would leave
                // the page bound to the old collection.
                BindingContext = groups;
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }
        }

        private void Handle_ItemTapped(object sender, ItemTappedEventArgs e)
        {
            try
            {
                if (e.Item == null)
                    return;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }
    }
}
