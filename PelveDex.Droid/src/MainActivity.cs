/*
 * Hosts the Xamarin.Forms App inside an Android activity that also opens for sw: links. Startup
 * first sets shared static values, then runs the base setup, starts Forms and loads App, and
 * finally records this activity type for navigation before calling InitActivity.
 */
using Android.OS;
using Com.Evletro.Common.Droid.Util;
using Com.Evletro.Companion.Droid;
using Com.Evletro.Companion.Droid.Navigation;
using Xamarin.Forms.Platform.Android;
using Xamarin.Forms;

namespace PelveDex.Droid
{
    /// <summary>
    /// SingleTask reuses a running instance for incoming sw: links, and screen size or orientation
    /// changes are handled without recreating the activity.
    /// </summary>
    [global::Android.App.ActivityAttribute(Label = "Lanronor SW", Icon = "@drawable/icon", MainLauncher = false, ConfigurationChanges = global::Android.Content.PM.ConfigChanges.ScreenSize | global::Android.Content.PM.ConfigChanges.Orientation, LaunchMode = global::Android.Content.PM.LaunchMode.SingleTask, ScreenOrientation = global::Android.Content.PM.ScreenOrientation.Portrait, Exported = true)]
    [global::Android.App.IntentFilter(new string[] { global::Android.Content.Intent.ActionView },
      Categories = new string[] { global::Android.Content.Intent.CategoryDefault, global::Android.Content.Intent.CategoryBrowsable },
      DataScheme = "sw")]
    public class MainActivity : CompanionActivity
    {
        protected override void OnCreate(Bundle bundle)
        {
            AndroidDeviceAndAppInfo.AppUriScheme = "sw";
            FormsAppCompatActivity.ToolbarResource = Resource.Layout.ACL_NAV_navigationbar;
            base.OnCreate(bundle);

            // Forms must be initialised before LoadApplication builds App.
            global::Xamarin.Forms.Forms.Init(this, bundle);
            LoadApplication(new App());

            AndroidNavigationService.MAIN_ACTIVITY_TYPE = typeof(MainActivity);
            InitActivity();
        }
    }
}
