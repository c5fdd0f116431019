/*
 * Declares attached bindable properties that styles set on a Switch: an on/off flag and four track
 * and thumb colours.
 */
using Xamarin.Forms;

namespace Com.Evletro.Common.Views.Effects
{
    /// <summary>Attached to a Switch: the colours that the platform's effect paints it in.</summary>
    public static class SwitchEffect
    {
        public static readonly BindableProperty IsEnabledProperty = Create("IsEnabled", false);
        public static readonly BindableProperty TrackColorInactiveProperty = Create("TrackColorInactive", Color.Default);
        public static readonly BindableProperty TrackColorActiveProperty = Create("TrackColorActive", Color.Default);
        public static readonly BindableProperty ThumbColorActiveProperty = Create("ThumbColorActive", Color.Default);
        public static readonly BindableProperty ThumbColorInactiveProperty = Create("ThumbColorInactive", Color.Default);

        /// <summary>
        /// The property's type is taken from the default's runtime type, so IsEnabled is bool and
        /// the colour properties are Color. A null default would make GetType throw.
        /// </summary>
        private static BindableProperty Create(string name, object defaultValue)
        {
            return BindableProperty.CreateAttached(name, defaultValue.GetType(), typeof(SwitchEffect), defaultValue);
        }
    }
}
