/*
 * Drives the store admin's raffle form over HTTP and checks the result both in the rendered index
 * page and in the database of the shared host. Each test makes its own client. Submit fetches the
 * form page first to pick up its antiforgery token, then posts.
 */
using System.Net;

namespace BTCPayServer.Plugins.BTCPayRaffle.Tests;

public class RaffleAdminTests : IClassFixture<RaffleHost>
{
    private const string Index = $"/plugins/{RaffleHost.Store}/raffle";
    private const string Create = Index + "/create";
    private readonly RaffleHost _host;

    public RaffleAdminTests(RaffleHost host) => _host = host;

    [Fact]
    public async Task CreatedRaffleIsListedOpenWithItsPrice()
    {
        var client = _host.Browser();
        var response = await RaffleHost.Submit(client, Create, Create,
            ("Name", "Spring raffle"), ("Description", "Eggs"), ("TicketPrice", "1500"), ("TicketCurrency", "SATS"));

        // A successful create answers with a redirect back to the index. The client does not
        // follow redirects, so Location is read directly.
        Assert.Equal(Index, response.Headers.Location?.OriginalString);
        var index = await client.GetStringAsync(Index);
        Assert.Contains("<td>Spring raffle</td>", index);
        Assert.Contains("<td>Open</td>", index);
        Assert.Contains("<td>1,500 sats</td>", index);
    }

    [Fact]
    public async Task EmptyNameAndZeroPriceAreRefusedOnTheForm()
    {
        var client = _host.Browser();
        var response = await RaffleHost.Submit(client, Create, Create,
            ("Name", ""), ("TicketPrice", "0"), ("TicketCurrency", "SATS"));

        // A refused form is rendered again with 200 instead of redirecting, and it carries the
        // validation messages.
        Assert.Equal(HttpStatusCode.OK, response.StatusCode);
        var page = await response.Content.ReadAsStringAsync();
        Assert.Contains("The Name field is required.", page);
        Assert.Contains("The ticket price must be greater than 0.", page);
        // Queries every raffle in the shared database, so no test in this class may have stored a
        // zero-priced raffle.
        Assert.DoesNotContain(_host.Query(db => db.Raffles.ToList()), r => r.TicketPrice == 0);
    }

    [Fact]
    public async Task CloseSalesTurnsTheRaffleClosed()
    {
        var client = _host.Browser();
        var raffleId = await _host.CreateRaffle(client, "Closing raffle");

        var response = await RaffleHost.Close(client, raffleId);

        Assert.Equal(HttpStatusCode.Redirect, response.StatusCode);
        Assert.Equal("Closed", _host.Query(db => db.Raffles.Single(r => r.Id == raffleId).Status.ToString()));
    }
}
