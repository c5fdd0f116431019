using Xamarin.Forms;

namespace Com.Evletro.Common.Efa.Views
{
    /// <summary>Holds a label; a tap on it reaches this view's GestureRecognizers.</summary>
    public class ClickableLabel : ContentView
    {
        public ClickableLabel(Label label)
        {
            Content = label;
        }
    }
}
