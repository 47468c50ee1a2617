/*
 * Serves a raffle's anonymous buyer pages: viewing the raffle, buying through a host invoice, the
 * receipt the invoice returns to, a buyer's wallet page with a JSON state endpoint, and per-ticket
 * verification. Buy saves a purchase and sends the buyer to checkout. Tickets appear only after
 * the settled invoice is allocated, so Receipt shows a pending page until then. The wallet, JSON
 * state and verify paths read drawings through RaffleService.RevealedDrawings, so a winner drawn
 * less than six seconds ago stays hidden there.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using BTCPayServer.Data;
using BTCPayServer.Plugins.BTCPayRaffle.Data;
using BTCPayServer.Plugins.BTCPayRaffle.Data.Entities;
using BTCPayServer.Plugins.BTCPayRaffle.Services;
using BTCPayServer.Plugins.BTCPayRaffle.ViewModels;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;
using QRCoder;

namespace BTCPayServer.Plugins.BTCPayRaffle.Controllers
{
    [Route("raffle")]
    [AllowAnonymous]
    [AutoValidateAntiforgeryToken]
    public class RafflePublicController : Controller
    {
        private readonly RaffleDbContext _db;
        private readonly RaffleService _raffles;
        private readonly IInvoiceService _invoices;
        private readonly RaffleStringLocalizer _t;

        public RafflePublicController(RaffleDbContext db, RaffleService raffles, IInvoiceService invoices, RaffleStringLocalizer t)
        {
            _db = db;
            _raffles = raffles;
            _invoices = invoices;
            _t = t;
        }

        /// <summary>
        /// Routed and linked under the action name "View", as the Url.Action calls in Receipt and
        /// MyTickets expect.
        /// </summary>
        [HttpGet("{raffleId}")]
        [ActionName("View")]
        public async Task<IActionResult> ViewRaffle(string raffleId, string wallet)
        {
            var raffle = await _db.Raffles.Include(r => r.Tickets).FirstOrDefaultAsync(r => r.Id == raffleId);
            if (raffle == null)
                return NotFound();
            // Hands the optional wallet token to the view; Buy reuses a non-empty token, so later
            // purchases join the same wallet.
            ViewData["Wallet"] = wallet;
            return View("View", raffle);
        }

        [HttpPost("{raffleId}/buy")]
        public async Task<IActionResult> Buy(string raffleId, int quantity, string buyerName, string buyerEmail, string wallet)
        {
            var raffle = await _db.Raffles.FirstOrDefaultAsync(r => r.Id == raffleId);
            if (raffle == null)
                return NotFound();
            // A raffle that is not Open is reported before a bad quantity, so quantity 0 on a
            // Closed raffle gives not_open. On error the page is rebuilt by calling ViewRaffle
            // directly, with no redirect.
            var error = raffle.Status != RaffleStatus.Open ? _t["public.not_open"]
                : quantity < 1 ? _t["public.quantity_invalid"] : null;
            if (error != null)
            {
                ViewData["Error"] = error;
                return await ViewRaffle(raffleId, wallet);
            }

            // A missing wallet token starts a new wallet with a random id. Only the purchase is
            // created here; its tickets come at allocation.
            var purchase = new RafflePurchase
            {
                Id = Guid.NewGuid().ToString("N"),
                RaffleId = raffle.Id,
                WalletId = string.IsNullOrEmpty(wallet) ? Guid.NewGuid().ToString("N") : wallet,
                Quantity = quantity,
                BuyerName = buyerName,
                BuyerEmail = buyerEmail
            };
            // Amount is price times quantity, e.g. 1,500 SATS × 3 = 4,500. The purchase id goes in
            // as the order id. ReceiptUrl is passed as a method group, which the invoice service
            // calls with the new invoice id to build the return link.
            var invoice = await _invoices.CreateInvoiceAsync(raffle.StoreId, raffle.TicketPrice * quantity,
                raffle.TicketCurrency, purchase.Id, ReceiptUrl);
            // The purchase is saved only once the invoice exists, with its id, because Receipt and
            // ticket allocation both find the purchase by invoice id.
            purchase.InvoiceId = invoice.Id;
            _db.Purchases.Add(purchase);
            await _db.SaveChangesAsync();
            return Redirect(invoice.CheckoutLink);
        }

        [HttpGet("receipt/{invoiceId}")]
        public async Task<IActionResult> Receipt(string invoiceId)
        {
            var purchase = await _db.Purchases.FirstOrDefaultAsync(p => p.InvoiceId == invoiceId);
            if (purchase == null)
                return NotFound();
            var tickets = await _db.Tickets.Where(t => t.PurchaseId == purchase.Id).OrderBy(t => t.TicketNumber).ToListAsync();
            // No tickets yet means allocation has not happened for this invoice, so the pending
            // page is shown with the invoice id.
            if (tickets.Count == 0)
                return View("ReceiptPending", invoiceId);

            // FirstAsync throws rather than returning null if the purchase's raffle is missing.
            var raffle = await _db.Raffles.Include(r => r.Drawings).FirstAsync(r => r.Id == purchase.RaffleId);
            var receiptUrl = ReceiptUrl(invoiceId);
            return View(new ReceiptViewModel
            {
                Raffle = raffle,
                Tickets = tickets,
                WinningNumbers = _raffles.RevealedDrawings(raffle).Select(d => d.TicketNumber).ToList(),
                TicketQrCodes = tickets.ToDictionary(t => t.Id,
                    t => QrCode(Url.Action(nameof(TicketVerify), "RafflePublic", new { ticketId = t.Id }, Request.Scheme))),
                VerifyUrl = receiptUrl,
                QrCodeDataUrl = QrCode(receiptUrl),
                WalletUrl = Url.Action(nameof(MyTickets), "RafflePublic", new { raffleId = raffle.Id, walletId = purchase.WalletId }, Request.Scheme),
                CanBuyMore = raffle.Status == RaffleStatus.Open,
                BuyMoreUrl = Url.Action("View", "RafflePublic", new { raffleId = raffle.Id, wallet = purchase.WalletId }, Request.Scheme)
            });
        }

        [HttpGet("{raffleId}/wallet/{walletId}")]
        public async Task<IActionResult> MyTickets(string raffleId, string walletId)
        {
            var wallet = await _raffles.GetWalletAsync(raffleId, walletId);
            if (wallet == null)
                return NotFound();
            // The service leaves these URLs unset. StateUrl points at WalletState, and BuyMoreUrl
            // points back to the raffle page carrying this wallet.
            wallet.StateUrl = Url.Action(nameof(WalletState), new { raffleId, walletId });
            wallet.BuyMoreUrl = Url.Action("View", new { raffleId, wallet = walletId });
            return View(wallet);
        }

        [HttpGet("{raffleId}/wallet/{walletId}/state")]
        public async Task<IActionResult> WalletState(string raffleId, string walletId)
        {
            var wallet = await _raffles.GetWalletAsync(raffleId, walletId);
            if (wallet == null)
                return NotFound();
            var pending = wallet.PendingDraw;
            // drawingsCount counts revealed drawings only. pendingDraw is the earliest unrevealed
            // drawing with its reveal time, or null.
            return Json(new
            {
                status = wallet.Raffle.Status.ToString(),
                ticketNumbers = wallet.Tickets.Select(t => t.TicketNumber),
                myWinningNumbers = wallet.MyWinningNumbers,
                winningNumbers = wallet.WinningNumbers,
                drawingsCount = wallet.WinningNumbers.Count,
                lastWinningTicketNumber = wallet.LastWinningTicketNumber,
                pendingDraw = pending == null ? null : (object)new { drawOrder = pending.DrawOrder, revealAt = pending.RevealAt }
            });
        }

        [HttpGet("ticket/{ticketId}")]
        public async Task<IActionResult> TicketVerify(string ticketId)
        {
            var ticket = await _db.Tickets.FirstOrDefaultAsync(t => t.Id == ticketId);
            if (ticket == null)
                return NotFound();
            var raffle = await _db.Raffles.Include(r => r.Drawings).FirstAsync(r => r.Id == ticket.RaffleId);
            // Draws pick only among tickets not drawn yet, so a ticket has at most one drawing.
            var drawing = raffle.Drawings.FirstOrDefault(d => d.TicketId == ticket.Id);
            var revealed = _raffles.RevealedDrawings(raffle);
            return View(new TicketVerifyViewModel
            {
                Raffle = raffle,
                Ticket = ticket,
                IsWinner = drawing != null,
                IsWinnerRevealed = revealed.Contains(drawing),
                DrawOrder = drawing?.DrawOrder,
                TotalDrawings = revealed.Count
            });
        }

        /// <summary>
        /// Absolute receipt URL for an invoice id. It is used as the invoice's return link and
        /// encoded in the receipt's QR code.
        /// </summary>
        private string ReceiptUrl(string invoiceId) =>
            Url.Action(nameof(Receipt), "RafflePublic", new { invoiceId }, Request.Scheme);

        /// <summary>
        /// Encodes text as a PNG QR code with medium error correction and 5 pixels per module,
        /// returned as a data URL an img tag can show directly.
        /// </summary>
        private static string QrCode(string text) =>
            "data:image/png;base64," + Convert.ToBase64String(PngByteQRCodeHelper.GetQRCode(text, QRCodeGenerator.ECCLevel.M, 5));
    }
}
