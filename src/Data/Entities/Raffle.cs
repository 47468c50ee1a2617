/*
 * One raffle of a store: the ticket price in its currency code, its lifecycle status, and the
 * tickets and drawings that refer to it by RaffleId.
 */
using System;
using System.Collections.Generic;

namespace BTCPayServer.Plugins.BTCPayRaffle.Data.Entities
{
    public class Raffle
    {
        public string Id { get; set; }
        public string StoreId { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public decimal TicketPrice { get; set; }
        public string TicketCurrency { get; set; }
        public RaffleStatus Status { get; set; }
        public DateTimeOffset CreatedAt { get; set; }
        public List<RaffleTicket> Tickets { get; set; } = new();
        public List<RaffleDrawing> Drawings { get; set; } = new();
    }
}
