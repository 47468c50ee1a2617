// Stand-in for the host's invoices as the plugin uses them: create one, hear when one is settled.
using System;
using System.Threading.Tasks;

namespace BTCPayServer.Data
{
    public class InvoiceData
    {
        public string Id { get; set; }
        public string StoreId { get; set; }
        public decimal Amount { get; set; }
        public string Currency { get; set; }
        public string OrderId { get; set; }
        public string RedirectUrl { get; set; }
        public string CheckoutLink { get; set; }
        public string Status { get; set; }
    }

    public interface IInvoiceService
    {
        /// <summary>Creates an unpaid invoice; redirectUrl builds the buyer's return URL from the new invoice id.</summary>
        Task<InvoiceData> CreateInvoiceAsync(string storeId, decimal amount, string currency, string orderId, Func<string, string> redirectUrl);

        /// <summary>Raised once per settled notice, with the settled invoice.</summary>
        event Func<InvoiceData, Task> InvoiceSettled;
    }
}
