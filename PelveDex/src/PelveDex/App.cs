using Com.Evletro.Companion.Views;
using Com.Evletro.PelveDex.Resources;
using Xamarin.Forms;

namespace PelveDex
{
    public class App : Application
    {
        public App()
        {
            // The framework's base styles first, so that Styles_XF's DynamicResources find them.
            Resources.MergedDictionaries.Add(new BaseStyles());
            Resources.MergedDictionaries.Add(new Styles_XF());
            MainPage = new NavigationPage(new ContentPage { Title = "PelveDex" });
        }
    }
}
