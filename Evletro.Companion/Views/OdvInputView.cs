/*
 * Wraps an Entry in a Frame and exposes three Color bindable properties. Their change callbacks
 * copy each new value onto the frame's background, the frame's border or the entry's text.
 */
using System;
using Xamarin.Forms;

namespace Com.Evletro.Companion.Views
{
    /// <summary>An input field in a frame, coloured by InputBackgroundColor, BorderColor and TextColor.</summary>
    public class OdvInputView : ContentView
    {
        public static readonly BindableProperty InputBackgroundColorProperty = Create("InputBackgroundColor", (view, color) => view._frame.BackgroundColor = color);
        public static readonly BindableProperty BorderColorProperty = Create("BorderColor", (view, color) => view._frame.BorderColor = color);
        public static readonly BindableProperty TextColorProperty = Create("TextColor", (view, color) => view._entry.TextColor = color);

        private readonly Entry _entry = new Entry();
        private readonly Frame _frame;

        public OdvInputView()
        {
            Content = _frame = new Frame { Content = _entry };
        }

        /// <summary>
        /// Every property defaults to Color.Default, and propertyChanged runs only when a value
        /// changes. A view left at the default therefore never writes to its frame or entry, which
        /// keep their own defaults.
        /// </summary>
        private static BindableProperty Create(string name, Action<OdvInputView, Color> apply)
        {
            return BindableProperty.Create(name, typeof(Color), typeof(OdvInputView), Color.Default,
                propertyChanged: (view, oldValue, newValue) => apply((OdvInputView)view, (Color)newValue));
        }
    }
}
