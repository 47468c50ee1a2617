using System;
using System.Linq;
using System.Threading.Tasks;
using BTCPayServer.Client;
using BTCPayServer.Plugins.BTCPayRaffle.Data;
using BTCPayServer.Plugins.BTCPayRaffle.Data.Entities;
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

        public UIRaffleController(RaffleDbContext db, TimeProvider time)
        {
            _db = db;
            _time = time;
        }

        [HttpGet("")]
        public async Task<IActionResult> Index(string storeId)
        {
            var raffles = await _db.Raffles.Include(r => r.Tickets).Where(r => r.StoreId == storeId).ToListAsync();
            return View(raffles.OrderByDescending(r => r.CreatedAt).ToList());
        }

        [HttpGet("create")]
        public IActionResult Create() => View(new CreateEditRaffleViewModel());

        [HttpPost("create")]
        public async Task<IActionResult> Create(string storeId, CreateEditRaffleViewModel model)
        {
            if (!ModelState.IsValid)
                return View(model);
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

        [HttpPost("{raffleId}/close")]
        public Task<IActionResult> Close(string storeId, string raffleId) =>
            ChangeStatus(storeId, raffleId, RaffleStatus.Open, RaffleStatus.Closed);

        [HttpPost("{raffleId}/complete")]
        public Task<IActionResult> Complete(string storeId, string raffleId) =>
            ChangeStatus(storeId, raffleId, RaffleStatus.Drawing, RaffleStatus.Completed);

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
