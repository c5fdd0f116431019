using Com.Evletro.Companion.Droid.Navigation;
using Xamarin.Forms.Platform.Android;

namespace Com.Evletro.Companion.Droid
{
    public class CompanionActivity : FormsAppCompatActivity
    {
        /// <summary>Registers this activity as the running one with the navigation service.</summary>
        protected void InitActivity()
        {
            AndroidNavigationService.CurrentActivity = this;
        }
    }
}
