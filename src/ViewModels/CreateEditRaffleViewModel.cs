/*
 * Form for a new raffle. Validation requires a name and a price of at least 0.00000001, one sat
 * when priced in BTC, and the currency defaults to SATS.
 */
using System.ComponentModel.DataAnnotations;

namespace BTCPayServer.Plugins.BTCPayRaffle.ViewModels
{
    public class CreateEditRaffleViewModel
    {
        [Required]
        public string Name { get; set; }

        public string Description { get; set; }

        [Range(0.00000001, double.MaxValue, ErrorMessage = "The ticket price must be greater than 0.")]
        public decimal TicketPrice { get; set; }

        public string TicketCurrency { get; set; } = "SATS";
    }
}
