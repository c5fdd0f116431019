/*
 * Turns a Ticket into strings for binding: the name as it is, and the fare with two decimals and a
 * dot in every culture, so 4.5m shows as 4.50.
 */
using System.Globalization;
using Com.Evletro.Common.Efa.Basic;

namespace Com.Evletro.Common.ViewModels.Ticketing
{
    public class TicketViewModel
    {
        public string Name { get; private set; }
        public string Price { get; private set; }

        public static TicketViewModel CreateInstance(Ticket ticket)
        {
            return new TicketViewModel
            {
                Name = ticket.Name,
                Price = ticket.Fare.ToString("0.00", CultureInfo.InvariantCulture)
            };
        }
    }
}
