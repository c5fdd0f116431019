/*
 * Wraps a stack in a ScrollView and, when given a trip, adds one bound TicketView per ticket in
 * list order. The trip constructor chains to the parameterless one, so CreatePageLayout always
 * runs before InitTicketList.
 */
using Com.Evletro.Common.Efa.Basic;
using Com.Evletro.Common.ViewModels.Ticketing;
using Com.Evletro.Companion.Efa.Views.Tickets;
using Xamarin.Forms;

namespace Com.Evletro.Companion.Template.Page
{
    /// <summary>Lists a trip's tickets; subclasses may lay out and fill the page their own way.</summary>
    public class TripTicketListPage : ContentPage
    {
        /// <summary>
        /// Assigned by CreatePageLayout and filled by InitTicketList, so an override that builds
        /// another layout must still set it.
        /// </summary>
        protected StackLayout _rootLayout;

        public Trip Trip { get; private set; }

        public TripTicketListPage()
        {
            // A virtual call here runs a subclass override before that subclass's constructor
            // body.
            Content = CreatePageLayout();
        }

        public TripTicketListPage(Trip trip) : this()
        {
            Trip = trip;
            InitTicketList();
        }

        protected virtual void InitTicketList()
        {
            // Tickets must not be null; an empty list leaves the page blank.
            foreach (Ticket ticket in Trip.Tickets)
            {
                TicketView ticketView = TicketView.CreateInstance();
                ticketView.BindingContext = TicketViewModel.CreateInstance(ticket);
                _rootLayout.Children.Add(ticketView);
            }
        }

        protected virtual View CreatePageLayout()
        {
            _rootLayout = new StackLayout();
            return new ScrollView { Content = _rootLayout };
        }
    }
}
