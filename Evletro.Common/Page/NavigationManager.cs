/*
 * Gives every page one shared instance that pushes onto the navigation stack of the application's
 * current main page.
 */
using System.Threading.Tasks;
using Xamarin.Forms;

namespace Com.Evletro.Common.Page
{
    public class NavigationManager
    {
        public static NavigationManager Instance { get; } = new NavigationManager();

        public Task PushAsync(Xamarin.Forms.Page page)
        {
            return Application.Current.MainPage.Navigation.PushAsync(page);
        }
    }
}
