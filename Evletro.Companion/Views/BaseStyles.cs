using Xamarin.Forms;

namespace Com.Evletro.Companion.Views
{
    /// <summary>The framework's base colours and styles that an app's pages and styles look up.</summary>
    public class BaseStyles : ResourceDictionary
    {
        public BaseStyles()
        {
            Add("ToolbarElementColor", Color.White);
            Add("TransparentColor", Color.Transparent);
            Add("LabelSmallStyle", new Style(typeof(Label)) { Setters = { new Setter { Property = Label.FontSizeProperty, Value = 12.0 } } });
        }
    }
}
