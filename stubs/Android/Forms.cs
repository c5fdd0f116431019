// Stand-in for Xamarin.Forms' Android platform (Xamarin.Forms.Platform.Android): the activity base
// class, Forms.Init and the platform services that Forms needs, with no renderer behind them.
using System;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using Android.OS;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Platform.Android;

namespace Xamarin.Forms.Platform.Android
{
    public class FormsAppCompatActivity
    {
        public static int ToolbarResource { get; set; }

        // Creates the activity and calls OnCreate, as Android does.
        public static T Launch<T>() where T : FormsAppCompatActivity, new()
        {
            var activity = new T();
            activity.OnCreate(new Bundle());
            return activity;
        }

        protected virtual void OnCreate(Bundle bundle)
        {
        }

        protected void LoadApplication(Application application)
        {
            // Loading here only starts the application, and no native view ever shows its
            // MainPage. Xamarin.Forms on Android renders the page into the activity instead.
            application.SendStart();
        }
    }
}

namespace Xamarin.Forms
{
    public static class Forms
    {
        public static void Init(FormsAppCompatActivity activity, Bundle bundle)
        {
            Device.PlatformServices = new PlatformServices();
            DependencyService.Register<ISystemResourcesProvider, SystemResourcesProvider>();
        }

        private class SystemResourcesProvider : ISystemResourcesProvider
        {
            public IResourceDictionary GetSystemResources() => new ResourceDictionary();
        }

        // The device's services; its browser prints the address it opens.
        private class PlatformServices : IPlatformServices
        {
            public bool IsInvokeRequired => false;
            public OSAppTheme RequestedTheme => OSAppTheme.Light;
            public string RuntimePlatform => Device.Android;

            public void OpenUriAction(Uri uri) => Console.WriteLine("browser: " + uri.OriginalString);
            /// <summary>
            /// Runs the action at once on the calling thread, whereas Android posts it to the UI
            /// thread's queue.
            /// </summary>
            public void BeginInvokeOnMainThread(Action action) => action();
            public Assembly[] GetAssemblies() => AppDomain.CurrentDomain.GetAssemblies();
            /// <summary>
            /// Gives 14 for every named size, unlike Android, which returns a different size for
            /// each.
            /// </summary>
            public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes) => 14;
            public Color GetNamedColor(string name) => Color.Default;
            public SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint) => new SizeRequest();

            public Ticker CreateTicker() => throw new NotSupportedException();
            public string GetHash(string input) => throw new NotSupportedException();
            public string GetMD5Hash(string input) => throw new NotSupportedException();
            public Task<Stream> GetStreamAsync(Uri uri, CancellationToken cancellationToken) => throw new NotSupportedException();
            public IIsolatedStorageFile GetUserStoreForApplication() => throw new NotSupportedException();
            public void QuitApplication() => throw new NotSupportedException();
            public void StartTimer(TimeSpan interval, Func<bool> callback) => throw new NotSupportedException();
        }
    }
}
