/*
 * One drawn winner of a raffle, with a copy of the ticket's number, its 1-based draw position, and
 * its draw and reveal times.
 */
using System;

namespace BTCPayServer.Plugins.BTCPayRaffle.Data.Entities
{
    public class RaffleDrawing
    {
        public string Id { get; set; }
        public string RaffleId { get; set; }
        public string TicketId { get; set; }
        public int TicketNumber { get; set; }
        public int DrawOrder { get; set; }
        public DateTimeOffset DrawnAt { get; set; }
        /// <summary>DrawnAt + 6 s: buyers' pages keep spinning until then.</summary>
        public DateTimeOffset RevealAt { get; set; }
    }
}
