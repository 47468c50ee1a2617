// Stand-in host: creates the plugin, calls Execute, and serves MVC with the plugin's assembly as an
// application part. There are no accounts: the store policy lets every request through. Invoices
// are kept in memory, with a checkout page each.
using System.Globalization;
using System.Text.Encodings.Web;
using BTCPayServer.Client;
using BTCPayServer.Data;
using BTCPayServer.Plugins.BTCPayRaffle;

var builder = WebApplication.CreateBuilder(args);
builder.Services.AddSingleton<InMemoryInvoiceService>();
builder.Services.AddSingleton<IInvoiceService>(provider => provider.GetRequiredService<InMemoryInvoiceService>());
var plugin = new BTCPayRafflePlugin();
plugin.Execute(builder.Services);
builder.Services.AddControllersWithViews().AddApplicationPart(plugin.GetType().Assembly);
builder.Services.AddAuthorization(options =>
    options.AddPolicy(Policies.CanModifyStoreSettings, policy => policy.RequireAssertion(_ => true)));

var app = builder.Build();
app.UseRouting();
app.UseAuthorization();
app.MapControllers();
app.MapGet("/i/{invoiceId}", (string invoiceId, InMemoryInvoiceService invoices) =>
{
    var invoice = invoices.Get(invoiceId);
    if (invoice == null)
        return Results.NotFound();
    var html = HtmlEncoder.Default;
    return Results.Content($"""
        <!DOCTYPE html>
        <html lang="en"><head><meta charset="utf-8" /><title>Checkout</title></head>
        <body>
            <h1>Invoice {html.Encode(invoice.Id)}</h1>
            <p>{html.Encode(invoice.Amount.ToString("0.########", CultureInfo.InvariantCulture))} {html.Encode(invoice.Currency)}</p>
            <p>{(invoice.Status == "Settled" ? "paid" : "awaiting payment")}</p>
            <a href="{html.Encode(invoice.RedirectUrl)}">Return to the store</a>
        </body></html>
        """, "text/html");
});
app.Run();

public partial class Program
{
}
