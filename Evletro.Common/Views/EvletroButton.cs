/*
 * A Button that gets its text from the constructor; FillColor reads and writes the same value as
 * BackgroundColor.
 */
using Xamarin.Forms;

namespace Com.Evletro.Common.Views
{
    public class EvletroButton : Button
    {
        public EvletroButton(string text)
        {
            Text = text;
        }

        public Color FillColor
        {
            get => BackgroundColor;
            set => BackgroundColor = value;
        }
    }
}
