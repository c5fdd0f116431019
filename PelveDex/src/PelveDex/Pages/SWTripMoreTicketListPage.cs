using System.Collections.Generic;
using Com.Evletro.Common.Efa.Basic;
using Com.Evletro.Common.I18n;
using Com.Evletro.Companion.Template.Page;

namespace PelveDex.Pages
{
    /// <summary>Lists the tickets that the ticket page found beyond its four rows.</summary>
    public class SWTripMoreTicketListPage : TripTicketListPage
    {
        public SWTripMoreTicketListPage(List<Ticket> tickets) : base(new Trip { Tickets = tickets })
        {
            Title = I18n.Get("Title_MoreTickets");
        }
    }
}
