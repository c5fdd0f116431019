using System.Collections.Generic;

namespace Com.Evletro.Common.Efa.Basic
{
    public class Trip
    {
        public List<Ticket> Tickets { get; set; }
        public List<PartialTrip> PartialTrips { get; set; }
    }

    public class PartialTrip
    {
        public Line Line { get; set; }
    }

    /// <summary>A single departure of a line at a stop.</summary>
    public class TripEvent
    {
        public Line Line { get; set; }
    }

    public class Line
    {
        /// <summary>The means of transport, e.g. 0 for rail and 7 for coach.</summary>
        public int MotCode { get; set; }
    }

    public class Ticket
    {
        public string Key { get; set; }
        public string Name { get; set; }
        public decimal Fare { get; set; }
        public Dictionary<string, string> Attributes { get; set; } = new Dictionary<string, string>();
    }
}
