/*
 * Backs a XAML resource dictionary; its constructor loads the resources declared in the paired
 * markup.
 */
using Xamarin.Forms;

namespace Com.Evletro.PelveDex.Resources
{
	public partial class Styles_XF : global::Xamarin.Forms.ResourceDictionary
	{
		public Styles_XF()
		{
			InitializeComponent ();
		}
	}
}
