using System;

namespace Com.Evletro.Companion.Droid.Navigation
{
    public static class AndroidNavigationService
    {
        /// <summary>The activity that hosts the app's pages.</summary>
        public static Type MAIN_ACTIVITY_TYPE;

        public static CompanionActivity CurrentActivity { get; internal set; }
    }
}
