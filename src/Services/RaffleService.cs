using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Threading.Tasks;
using BTCPayServer.Plugins.BTCPayRaffle.Data;
using BTCPayServer.Plugins.BTCPayRaffle.Data.Entities;
using BTCPayServer.Plugins.BTCPayRaffle.ViewModels;
using Microsoft.EntityFrameworkCore;

namespace BTCPayServer.Plugins.BTCPayRaffle.Services
{
    public class RaffleService
    {
        private readonly RaffleDbContext _db;
        private readonly TimeProvider _time;

        public RaffleService(RaffleDbContext db, TimeProvider time)
        {
            _db = db;
            _time = time;
        }

        /// <summary>Drawings that buyers may see: those whose RevealAt has passed, in draw order.</summary>
        public List<RaffleDrawing> RevealedDrawings(Raffle raffle)
        {
            var now = _time.GetUtcNow();
            return raffle.Drawings.Where(d => d.RevealAt <= now).OrderBy(d => d.DrawOrder).ToList();
        }

        /// <summary>
        /// The tickets of one buyer's wallet in a raffle and what buyers may see of the draw; null for an unknown
        /// raffle or wallet. The URLs are left to the caller.
        /// </summary>
        public async Task<BuyerWalletViewModel> GetWalletAsync(string raffleId, string walletId)
        {
            var raffle = await _db.Raffles.Include(r => r.Drawings).FirstOrDefaultAsync(r => r.Id == raffleId);
            var purchaseIds = await _db.Purchases.Where(p => p.RaffleId == raffleId && p.WalletId == walletId)
                .Select(p => p.Id).ToListAsync();
            if (raffle == null || purchaseIds.Count == 0)
                return null;

            var tickets = await _db.Tickets.Where(t => purchaseIds.Contains(t.PurchaseId)).OrderBy(t => t.TicketNumber).ToListAsync();
            var mine = tickets.Select(t => t.TicketNumber).ToHashSet();
            var revealed = RevealedDrawings(raffle);
            var winningNumbers = revealed.Select(d => d.TicketNumber).ToList();
            // The latest paid purchase holds the highest ticket numbers.
            var name = tickets.LastOrDefault()?.BuyerName;
            return new BuyerWalletViewModel
            {
                Raffle = raffle,
                Tickets = tickets,
                DisplayName = string.IsNullOrWhiteSpace(name) ? "—" : name,
                PurchaseCount = tickets.Select(t => t.PurchaseId).Distinct().Count(),
                MyWinningNumbers = winningNumbers.Where(mine.Contains).ToList(),
                WinningNumbers = winningNumbers,
                LastWinningTicketNumber = revealed.LastOrDefault()?.TicketNumber,
                PendingDraw = raffle.Drawings.Except(revealed).OrderBy(d => d.DrawOrder).FirstOrDefault()
            };
        }

        /// <summary>Winners are drawn only while the raffle is Closed or Drawing.</summary>
        public static bool IsDrawable(RaffleStatus status) => status == RaffleStatus.Closed || status == RaffleStatus.Drawing;

        /// <summary>The raffle's tickets not drawn yet.</summary>
        public static List<RaffleTicket> EligibleTickets(Raffle raffle) =>
            raffle.Tickets.Where(t => raffle.Drawings.All(d => d.TicketId != t.Id)).ToList();

        /// <summary>
        /// Draws one winner among the tickets not drawn yet, with a cryptographically random pick; only while the
        /// raffle is Closed or Drawing. Returns the drawing and its ticket, or the reason why none was drawn.
        /// </summary>
        public async Task<(RaffleDrawing Drawing, RaffleTicket Ticket, string Error)> DrawWinnerAsync(Raffle raffle)
        {
            if (!IsDrawable(raffle.Status))
                return (null, null, "Winners can be drawn once ticket sales are closed, until the raffle is completed.");
            var eligible = EligibleTickets(raffle);
            if (eligible.Count == 0)
                return (null, null, "Every ticket has already been drawn.");

            var ticket = eligible[RandomNumberGenerator.GetInt32(eligible.Count)];
            var now = _time.GetUtcNow();
            var drawing = new RaffleDrawing
            {
                Id = Guid.NewGuid().ToString("N"),
                RaffleId = raffle.Id,
                TicketId = ticket.Id,
                TicketNumber = ticket.TicketNumber,
                DrawOrder = raffle.Drawings.Count + 1,
                DrawnAt = now,
                RevealAt = now.AddSeconds(6)
            };
            _db.Drawings.Add(drawing);
            raffle.Status = RaffleStatus.Drawing;
            await _db.SaveChangesAsync();
            return (drawing, ticket, null);
        }

        /// <summary>Gives a settled purchase its tickets, numbered on from the raffle's last one; once only.</summary>
        public async Task AllocateTicketsAsync(string invoiceId)
        {
            var purchase = await _db.Purchases.FirstOrDefaultAsync(p => p.InvoiceId == invoiceId);
            if (purchase == null || await _db.Tickets.AnyAsync(t => t.PurchaseId == purchase.Id))
                return;
            var lastNumber = await _db.Tickets.Where(t => t.RaffleId == purchase.RaffleId).MaxAsync(t => (int?)t.TicketNumber) ?? 0;
            for (var i = 1; i <= purchase.Quantity; i++)
            {
                _db.Tickets.Add(new RaffleTicket
                {
                    Id = Guid.NewGuid().ToString("N"),
                    RaffleId = purchase.RaffleId,
                    PurchaseId = purchase.Id,
                    TicketNumber = lastNumber + i,
                    BuyerName = purchase.BuyerName,
                    BuyerEmail = purchase.BuyerEmail
                });
            }
            await _db.SaveChangesAsync();
        }
    }
}
