/*
 * Declares a view whose ad unit identifier is a bindable string property, settable from XAML or
 * bindings.
 */
using Xamarin.Forms;

namespace PokedexMobile
{
	public class AdMobView : View
	{
		/// <summary>
		/// Defaults to an empty string until a value is assigned.
		/// </summary>
		public static readonly BindableProperty AdUnitIdProperty = BindableProperty.Create(propertyName: "AdUnitId", returnType: typeof(string), declaringType: typeof(AdMobView), defaultValue: string.Empty);

		public string AdUnitId
		{
			get { return (string)GetValue(AdUnitIdProperty); }
			set { SetValue(AdUnitIdProperty, value); }
		}
	}
}
