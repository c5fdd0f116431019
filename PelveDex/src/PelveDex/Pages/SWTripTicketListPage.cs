/*
 * Builds a ticket page for a trip or a single trip event, stacking ticket views, optional extra
 * controls and external fare links into one scrolling stack. CreatePageLayout creates the
 * StackLayout held in _rootLayout, and every later step appends to it in call order. The trip
 * constructor sets aside tickets whose CARRIER attribute is "LTA" so a button can open them on a
 * separate page. InitLinks chooses links from the mot codes of the trip's partial trips, or of the
 * event's line when no trip is set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Com.Evletro.Common.Efa.Basic;
using Com.Evletro.Common.Efa.Views;
using Com.Evletro.Common.I18n;
using Com.Evletro.Common.Page;
using Com.Evletro.Common.Util;
using Com.Evletro.Common.Views;
using Com.Evletro.Common.ViewModels.Ticketing;
using Com.Evletro.Companion.Efa.Views.Tickets;
using Com.Evletro.Companion.Template.Page;
using Xamarin.Forms;

namespace PelveDex.Pages
{

    public class SWTripTicketListPage : TripTicketListPage
    {
        private TripEvent _tripEvent;
        /// <summary>
        /// Filled only by the trip constructor, so it stays empty for pages built from a trip
        /// event.
        /// </summary>
        private readonly List<Ticket> _ltaTickets = new List<Ticket>();

        public SWTripTicketListPage(Trip trip) : base(trip)
        {
            foreach (Ticket ticket in trip.Tickets)
            {
                // The match is exact and case-sensitive; tickets without a CARRIER attribute are
                // skipped.
                if (ticket.Attributes.ContainsKey("CARRIER") && "LTA".Equals(ticket.Attributes["CARRIER"]))
                {
                    _ltaTickets.Add(ticket);
                }
            }

            InitLinks();
            AddMoreButton();
        }

        /// <summary>
        /// Unlike the trip constructor, this one fills the ticket list itself and adds no
        /// more-tickets button.
        /// </summary>
        public SWTripTicketListPage(TripEvent tripEvent)
        {
            _tripEvent = tripEvent;
            InitTicketList();

            InitLinks();
        }

        private void AddMoreButton()
        {
            // The button appears only when at least one LTA ticket was found; otherwise nothing is
            // added.
            if (_ltaTickets.Count > 0)
            {
                var moreButton = new EvletroButton(
                    I18n.Get("Title_MoreTickets"))
                {
                    VerticalOptions = LayoutOptions.Center,
                    HorizontalOptions = LayoutOptions.Center,
                    Margin = EvletroThickness.Thickness(0, 20),
                    TextColor = Color.White,
                    FillColor = Color.FromHex("#fffeba0a")
                };
                moreButton.Clicked += MoreButton_Clicked;
                _rootLayout.Children.Add(moreButton);
            }
        }

        private async void MoreButton_Clicked(object sender, EventArgs e)
        {
            // The page gets the same list instance that this page holds.
            await NavigationManager.Instance.PushAsync(new SWTripMoreTicketListPage(_ltaTickets));
        }

        private void InitLinks()
        {
            var motList = new List<int>();
            // Trip is used whenever it is set; the trip event is the fallback, so at least one of
            // the two must be present.
            if (Trip != null)
            {
                foreach (var partialTrip in Trip.PartialTrips)
                {
                    EvletroLogger.d("Available mot: " + partialTrip.Line.MotCode);
                    // Duplicate codes are harmless because only membership is tested below.
                    motList.Add(partialTrip.Line.MotCode);
                }
            }
            else
            {
                motList.Add(_tripEvent.Line.MotCode);
            }
            // For example, partial trips with codes 0 and 5 add only the rail link, then the
            // general link; code 7 alone adds two links before the general one.
            if (motList.Contains(7))
            {
                _rootLayout.Children.Add(GetClickableLabel("National Express fares here", "https://www.nationalexpress.com"));
                _rootLayout.Children.Add(GetClickableLabel("Megabus fares here", "https://uk.megabus.com/"));
            }

            if (motList.Contains(0))
            {
                _rootLayout.Children.Add(GetClickableLabel("Rail fares here", "https://www.nationalrail.co.uk"));
            }

            // This link is appended in every case, always after any mode-specific links.
            _rootLayout.Children.Add(GetClickableLabel("Fares and Tickets Information", "https://www.faresinfo.example/help.html#fares"));
        }

        private View GetClickableLabel(string labelText, string linkurl)
        {
            var bottomLabel = new Label
            {
                Style = Application.Current.Resources["LabelSmallStyle"] as Style,
                TextColor = Color.FromHex("#fffeba0a"),
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.Center,
                Text = labelText
            };
            // The tap handler is attached to this wrapper rather than to the inner label.
            var clickableLabel = new ClickableLabel(bottomLabel)
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Margin = EvletroThickness.Thickness(16, 6, 0, 6)
            };
            var tapGestureRecognizer = new TapGestureRecognizer();


            tapGestureRecognizer.Tapped += (obj, e) =>
            {
                // The Uri is built when the label is tapped, not when the page is built.
                Device.OpenUri(new Uri(linkurl));
            };


            clickableLabel.GestureRecognizers.Add(tapGestureRecognizer);
            return clickableLabel;

        }

        /// <summary>
        /// Always adds four views in this fixed order; a ticket type missing from the trip, or
        /// every type when Trip is null, is replaced by a placeholder with that key and name and a
        /// fare of 0.
        /// </summary>
        protected override void InitTicketList()
        {
            var adultSingleTicket = Trip?.Tickets.FirstOrDefault(t => t.Key.Equals("Adult Single")) ?? new Ticket
            {
                Key = "Adult Single",
                Name = "Adult Single",
                Fare = 0
            };
            AddTicketView(adultSingleTicket);

            var adultReturnTicket = Trip?.Tickets.FirstOrDefault(t => t.Key.Equals("Adult Return")) ?? new Ticket
            {
                Key = "Adult Return",
                Name = "Adult Return",
                Fare = 0
            };
            AddTicketView(adultReturnTicket);

            var childSingleTicket = Trip?.Tickets.FirstOrDefault(t => t.Key.Equals("Child Single")) ?? new Ticket
            {
                Key = "Child Single",
                Name = "Child Single",
                Fare = 0
            };
            AddTicketView(childSingleTicket);

            var childReturnTicket = Trip?.Tickets.FirstOrDefault(t => t.Key.Equals("Child Return")) ?? new Ticket
            {
                Key = "Child Return",
                Name = "Child Return",
                Fare = 0
            };
            AddTicketView(childReturnTicket);
        }

        private void AddTicketView(Ticket ticket)
        {
            TicketView ticketView = TicketView.CreateInstance();
            // Each view gets its own view model built from the ticket.
            ticketView.BindingContext = TicketViewModel.CreateInstance(ticket);
            _rootLayout.Children.Add(ticketView);
        }

        protected override View CreatePageLayout()
        {
            Title = I18n.Get("Sidebar_TicketShop");

            var pageLayout = new ScrollView();
            // Must be created before any method that appends children, since they all add to this
            // layout.
            _rootLayout = new StackLayout();
            pageLayout.Content = _rootLayout;

            return pageLayout;
        }
    }
}
