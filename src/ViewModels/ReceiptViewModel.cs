/*
 * Receipt page data for one allocated purchase: its tickets, revealed winning numbers, QR codes,
 * and absolute links to verify, to the buyer's wallet, and to buy more while the raffle is Open.
 */
using System.Collections.Generic;
using BTCPayServer.Plugins.BTCPayRaffle.Data.Entities;

namespace BTCPayServer.Plugins.BTCPayRaffle.ViewModels
{
    public class ReceiptViewModel
    {
        public Raffle Raffle { get; set; }
        public List<RaffleTicket> Tickets { get; set; }
        public List<int> WinningNumbers { get; set; }
        /// <summary>QR code (PNG data URL) of each ticket's verify URL, by ticket id.</summary>
        public Dictionary<string, string> TicketQrCodes { get; set; }
        public string VerifyUrl { get; set; }
        public string QrCodeDataUrl { get; set; }
        public string WalletUrl { get; set; }
        public bool CanBuyMore { get; set; }
        public string BuyMoreUrl { get; set; }
    }
}
