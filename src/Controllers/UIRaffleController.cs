/*
 * Store-admin pages behind the store-settings policy: listing and creating raffles, changing their
 * status, and the live draw. Close moves a raffle from Open to Closed, each draw sets it to
 * Drawing, and Complete moves it from Drawing to Completed. Lookups by raffle filter on both the
 * raffle id and the route's store id, so another store's raffle reads as not found.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using BTCPayServer.Client;
using BTCPayServer.Plugins.BTCPayRaffle.Data;
using BTCPayServer.Plugins.BTCPayRaffle.Data.Entities;
using BTCPayServer.Plugins.BTCPayRaffle.Services;
using BTCPayServer.Plugins.BTCPayRaffle.ViewModels;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;

namespace BTCPayServer.Plugins.BTCPayRaffle.Controllers
{
    [Route("plugins/{storeId}/raffle")]
    [Authorize(Policy = Policies.CanModifyStoreSettings)]
    [AutoValidateAntiforgeryToken]
    public class UIRaffleController : Controller
    {
        private readonly RaffleDbContext _db;
        private readonly TimeProvider _time;
        private readonly RaffleService _raffles;

        public UIRaffleController(RaffleDbContext db, TimeProvider time, RaffleService raffles)
        {
            _db = db;
            _time = time;
            _raffles = raffles;
        }

        [HttpGet("")]
        public async Task<IActionResult> Index(string storeId)
        {
            // Tickets are included with each raffle for the view; sorting newest first happens in
            // memory after the query.
            var raffles = await _db.Raffles.Include(r => r.Tickets).Where(r => r.StoreId == storeId).ToListAsync();
            return View(raffles.OrderByDescending(r => r.CreatedAt).ToList());
        }

        [HttpGet("create")]
        public IActionResult Create() => View(new CreateEditRaffleViewModel());

        [HttpPost("create")]
        public async Task<IActionResult> Create(string storeId, CreateEditRaffleViewModel model)
        {
            // An invalid form, such as an empty name or a price not above zero, re-renders with
            // the entered values and stores nothing.
            if (!ModelState.IsValid)
                return View(model);
            // New raffles start Open, with a random id and the creation time from the injected
            // clock.
            _db.Raffles.Add(new Raffle
            {
                Id = Guid.NewGuid().ToString("N"),
                StoreId = storeId,
                Name = model.Name,
                Description = model.Description,
                TicketPrice = model.TicketPrice,
                TicketCurrency = model.TicketCurrency,
                Status = RaffleStatus.Open,
                CreatedAt = _time.GetUtcNow()
            });
            await _db.SaveChangesAsync();
            return RedirectToAction(nameof(Index), new { storeId });
        }

        /// <summary>
        /// ChangeStatus acts only from the given state and redirects either way. Completing a
        /// Closed raffle that has no draw does nothing.
        /// </summary>
        [HttpPost("{raffleId}/close")]
        public Task<IActionResult> Close(string storeId, string raffleId) =>
            ChangeStatus(storeId, raffleId, RaffleStatus.Open, RaffleStatus.Closed);

        [HttpPost("{raffleId}/complete")]
        public Task<IActionResult> Complete(string storeId, string raffleId) =>
            ChangeStatus(storeId, raffleId, RaffleStatus.Drawing, RaffleStatus.Completed);

        [HttpGet("{raffleId}/draw")]
        public async Task<IActionResult> Draw(string storeId, string raffleId)
        {
            var raffle = await FindRaffleWithEntries(storeId, raffleId);
            return raffle == null ? NotFound() : View(raffle);
        }

        [HttpPost("{raffleId}/draw")]
        public async Task<IActionResult> DrawWinner(string storeId, string raffleId)
        {
            var raffle = await FindRaffleWithEntries(storeId, raffleId);
            if (raffle == null)
                return NotFound();
            // The service checks status and eligibility and saves the drawing. A refusal comes
            // back as JSON with success false and the reason, not as an HTTP error.
            var (drawing, ticket, error) = await _raffles.DrawWinnerAsync(raffle);
            if (error != null)
                return Json(new { success = false, error });
            // This admin response carries the winner's name and email. The buyer-facing
            // WalletState JSON carries ticket numbers only.
            return Json(new
            {
                success = true,
                ticketNumber = ticket.TicketNumber,
                winnerName = ticket.BuyerName,
                winnerEmail = ticket.BuyerEmail,
                drawOrder = drawing.DrawOrder,
                drawnAt = drawing.DrawnAt
            });
        }

        [HttpPost("{raffleId}/undo")]
        public async Task<IActionResult> Undo(string storeId, string raffleId)
        {
            var raffle = await FindRaffleWithEntries(storeId, raffleId);
            if (raffle == null)
                return NotFound();
            // Only the highest-ordered drawing is removed, and the status is left unchanged. With
            // drawings 1–3, drawing 3 goes, and the next draw, numbered Count + 1, is 3 again.
            // With no drawings nothing happens.
            var latest = raffle.Drawings.OrderByDescending(d => d.DrawOrder).FirstOrDefault();
            if (latest != null)
            {
                _db.Drawings.Remove(latest);
                await _db.SaveChangesAsync();
            }
            return RedirectToAction(nameof(Draw), new { storeId, raffleId });
        }

        /// <summary>
        /// Both collections are loaded because eligible tickets and the next draw order are
        /// computed from them in memory.
        /// </summary>
        private Task<Raffle> FindRaffleWithEntries(string storeId, string raffleId) =>
            _db.Raffles.Include(r => r.Tickets).Include(r => r.Drawings)
                .FirstOrDefaultAsync(r => r.Id == raffleId && r.StoreId == storeId);

        /// <summary>
        /// Applies the change only from the expected state, so repeating a post after the change
        /// does nothing.
        /// </summary>
        private async Task<IActionResult> ChangeStatus(string storeId, string raffleId, RaffleStatus from, RaffleStatus to)
        {
            var raffle = await _db.Raffles.FirstOrDefaultAsync(r => r.Id == raffleId && r.StoreId == storeId);
            if (raffle == null)
                return NotFound();
            if (raffle.Status == from)
            {
                raffle.Status = to;
                await _db.SaveChangesAsync();
            }
            return RedirectToAction(nameof(Index), new { storeId });
        }
    }
}
