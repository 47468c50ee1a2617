/*
 * Hosts the app in memory over a SQLite file of its own and offers helpers that act like a
 * browser: fetch a page, read its antiforgery token, post the form. MovableTime is registered as
 * the TimeProvider, so tests move time by setting Now. Tests set raffles up in the order create,
 * buy, settle, close, then draw. Settle calls the in-memory invoice service directly instead of
 * paying. Disposing the factory deletes the database file.
 */
using System.Net;
using System.Text.Json;
using System.Text.RegularExpressions;
using BTCPayServer.Plugins.BTCPayRaffle.Data;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Mvc.Testing;
using Microsoft.AspNetCore.TestHost;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.DependencyInjection;

namespace BTCPayServer.Plugins.BTCPayRaffle.Tests;

/// <summary>The stand-in host over its own SQLite file, with a clock the tests move.</summary>
public class RaffleHost : WebApplicationFactory<Program>
{
    public const string Store = "test-store";
    /// <summary>
    /// A GUID in the file name gives each fixture its own database.
    /// </summary>
    private readonly string _dbPath = Path.Combine(Path.GetTempPath(), $"raffle-test-{Guid.NewGuid():N}.db");

    public MovableTime Time { get; } = new();

    protected override void ConfigureWebHost(IWebHostBuilder builder)
    {
        // Pooling=False leaves no pooled connection holding the file, so File.Delete at dispose
        // can remove it.
        builder.UseSetting("ConnectionStrings:Raffle", $"Data Source={_dbPath};Pooling=False");
        // Registered last, in test services, so resolving TimeProvider yields this clock for every
        // request.
        builder.ConfigureTestServices(services => services.AddSingleton<TimeProvider>(Time));
    }

    public HttpClient Browser() =>
        CreateClient(new WebApplicationFactoryClientOptions { AllowAutoRedirect = false });

    public T Query<T>(Func<RaffleDbContext, T> query)
    {
        // A fresh scope gives a new DbContext per query, so results reflect what requests have
        // saved rather than tracked entities.
        using var scope = Services.CreateScope();
        return query(scope.ServiceProvider.GetRequiredService<RaffleDbContext>());
    }

    public static async Task<string> Token(HttpClient client, string pageUrl)
    {
        var page = await client.GetStringAsync(pageUrl);
        // The pattern relies on the hidden field's attributes rendering in the order name, type,
        // value.
        return Regex.Match(page, "name=\"__RequestVerificationToken\" type=\"hidden\" value=\"([^\"]+)\"").Groups[1].Value;
    }

    /// <summary>Posts a form the way the browser does, with the antiforgery token of the page it is on.</summary>
    public static async Task<HttpResponseMessage> Submit(HttpClient client, string pageUrl, string actionUrl, params (string, string)[] fields)
    {
        var values = fields.Select(f => new KeyValuePair<string, string>(f.Item1, f.Item2)).ToList();
        values.Add(new("__RequestVerificationToken", await Token(client, pageUrl)));
        return await client.PostAsync(actionUrl, new FormUrlEncodedContent(values));
    }

    public async Task<string> CreateRaffle(HttpClient client, string name, string price = "1500", string currency = "SATS")
    {
        var create = $"/plugins/{Store}/raffle/create";
        var response = await Submit(client, create, create, ("Name", name), ("TicketPrice", price), ("TicketCurrency", currency));
        Assert.Equal(HttpStatusCode.Redirect, response.StatusCode);
        // Looks the raffle up by name, so names must differ across tests that share this host's
        // database, or Single throws.
        return Query(db => db.Raffles.Single(r => r.Name == name).Id);
    }

    /// <summary>Buys on the public page; returns the invoice id of the checkout link it leads to.</summary>
    public static async Task<string> Buy(HttpClient client, string raffleId, int quantity, string name = "Alice", string wallet = "")
    {
        var response = await Submit(client, $"/raffle/{raffleId}", $"/raffle/{raffleId}/buy",
            ("quantity", quantity.ToString()), ("buyerName", name), ("buyerEmail", ""), ("wallet", wallet));
        Assert.Equal(HttpStatusCode.Redirect, response.StatusCode);
        // The invoice id is the last path segment of the redirect target, so /i/abc gives abc.
        return response.Headers.Location!.OriginalString.Split('/').Last();
    }

    public static Task<HttpResponseMessage> Close(HttpClient client, string raffleId) =>
        Submit(client, $"/plugins/{Store}/raffle", $"/plugins/{Store}/raffle/{raffleId}/close");

    /// <summary>Posts like the draw page's script: the page's antiforgery token in the RequestVerificationToken header.</summary>
    public static async Task<JsonElement> Draw(HttpClient client, string raffleId)
    {
        var page = $"/plugins/{Store}/raffle/{raffleId}/draw";
        var request = new HttpRequestMessage(HttpMethod.Post, page);
        request.Headers.Add("RequestVerificationToken", await Token(client, page));
        var response = await client.SendAsync(request);
        // The status code is not checked; callers read success or error from the JSON body.
        return JsonDocument.Parse(await response.Content.ReadAsStringAsync()).RootElement;
    }

    public Task Settle(string invoiceId) => Services.GetRequiredService<InMemoryInvoiceService>().SettleAsync(invoiceId);

    protected override void Dispose(bool disposing)
    {
        // The host is disposed first, so its connections are closed before the file is deleted.
        base.Dispose(disposing);
        File.Delete(_dbPath);
    }
}

public class MovableTime : TimeProvider
{
    /// <summary>
    /// Starts at the real current time; tests add to Now to move it.
    /// </summary>
    public DateTimeOffset Now { get; set; } = DateTimeOffset.UtcNow;

    public override DateTimeOffset GetUtcNow() => Now;
}
