/*
 * Builds a horizontal row of two labels bound by name to a TicketViewModel's Name and Price. The
 * caller assigns the view model as BindingContext, and both labels inherit it.
 */
using Com.Evletro.Common.ViewModels.Ticketing;
using Xamarin.Forms;

namespace Com.Evletro.Companion.Efa.Views.Tickets
{
    /// <summary>Shows the name and the price of the TicketViewModel it is bound to.</summary>
    public class TicketView : ContentView
    {
        public static TicketView CreateInstance()
        {
            // Expanding the name pushes the price label to the row's right end.
            var nameLabel = new Label { HorizontalOptions = LayoutOptions.FillAndExpand };
            nameLabel.SetBinding(Label.TextProperty, nameof(TicketViewModel.Name));
            var priceLabel = new Label();
            priceLabel.SetBinding(Label.TextProperty, nameof(TicketViewModel.Price));
            return new TicketView
            {
                Content = new StackLayout { Orientation = StackOrientation.Horizontal, Children = { nameLabel, priceLabel } }
            };
        }
    }
}
