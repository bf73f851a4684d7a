/*
 * Shows the app name, the app version from a platform service and the stored database version, and
 * sets the ad unit id.
 */
using Xamarin.Forms;
using PokedexMobile.Interfaces;
using PokedexMobile.Resources;
using System;
namespace PokedexMobile
{
	/// <summary>
	/// Page à propos de l'application.
	/// </summary>
	public partial class AProposPage : ContentPage
	{
		public AProposPage()
		{
			InitializeComponent();

			string version = DependencyService.Get<IAppVersionAndBuild>().GetVersionNumber();
			// An unsaved database version gives an empty string instead of a missing-key
			// exception.
			string versionDB = Application.Current.Properties.ContainsKey("pref_dbVersion") ? (string)Application.Current.Properties["pref_dbVersion"] : "";
			lbl_AppName.Text = Global.ApplicationName;
			lbl_AppVersion.Text = String.Format(AppResources.about_version, version);
			lbl_DatabaseVersion.Text = String.Format(AppResources.about_baseDeDonnees, versionDB);
			adView.AdUnitId = Global.AdUnitId;
		}
	}
}
