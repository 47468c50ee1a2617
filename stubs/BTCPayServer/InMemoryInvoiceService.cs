// Stand-in for the host's invoices, a billing service: kept in memory, and every invoice stays
// unpaid. Only a test's own call to SettleAsync settles one and tells the plugin.
using System.Collections.Concurrent;
using BTCPayServer.Data;

public class InMemoryInvoiceService : IInvoiceService
{
    private readonly ConcurrentDictionary<string, InvoiceData> _invoices = new();

    public event Func<InvoiceData, Task> InvoiceSettled;

    public Task<InvoiceData> CreateInvoiceAsync(string storeId, decimal amount, string currency, string orderId, Func<string, string> redirectUrl)
    {
        var id = Guid.NewGuid().ToString("N");
        var invoice = new InvoiceData
        {
            Id = id,
            StoreId = storeId,
            Amount = amount,
            Currency = currency,
            OrderId = orderId,
            RedirectUrl = redirectUrl(id),
            CheckoutLink = $"/i/{id}",
            Status = "New"
        };
        _invoices[id] = invoice;
        return Task.FromResult(invoice);
    }

    public InvoiceData Get(string invoiceId) => _invoices.GetValueOrDefault(invoiceId);

    public async Task SettleAsync(string invoiceId)
    {
        var invoice = _invoices[invoiceId];
        invoice.Status = "Settled";
        foreach (var handler in InvoiceSettled?.GetInvocationList() ?? [])
            await ((Func<InvoiceData, Task>)handler)(invoice);
    }
}
