/*
 * Exercises the public buyer pages: the wallet page and its JSON state, the per-ticket verify
 * page, and 404s for unknown ids. State is built by buying through RaffleHost, settling invoices
 * directly, then closing and drawing as admin. The fixture's movable clock is advanced past a
 * drawing's reveal time. All tests here share one client and one database, and raffles are told
 * apart by unique names.
 */
using System.Net;
using System.Text.Json;
using System.Text.RegularExpressions;

namespace BTCPayServer.Plugins.BTCPayRaffle.Tests;

public class RaffleBuyerPagesTests : IClassFixture<RaffleHost>
{
    private readonly RaffleHost _host;
    private readonly HttpClient _client;

    public RaffleBuyerPagesTests(RaffleHost host)
    {
        _host = host;
        _client = host.Browser();
    }

    /// <summary>Two settled purchases in one wallet, the second made from the receipt's buy-more link; returns the wallet page's URL.</summary>
    private async Task<string> WalletWithTwoPurchases(string raffleId)
    {
        var first = await RaffleHost.Buy(_client, raffleId, 3);
        await _host.Settle(first);
        var receipt = await _client.GetStringAsync($"/raffle/receipt/{first}");
        // The receipt's buy-more link carries the wallet key as a query value. Passing it to the
        // second purchase puts those tickets in the same wallet, so #4 and #5 join #1–#3.
        var wallet = Regex.Match(receipt, $"/raffle/{raffleId}\\?wallet=(\\w+)").Groups[1].Value;
        await _host.Settle(await RaffleHost.Buy(_client, raffleId, 2, wallet: wallet));
        // The receipt links the wallet page by an absolute URL. Only its path is kept, so later
        // calls resolve it against the client's base address.
        return new Uri(Regex.Match(receipt, "href=\"([^\"]+/wallet/[^\"]+)\"").Groups[1].Value).AbsolutePath;
    }

    private async Task<JsonElement> State(string walletUrl) =>
        JsonDocument.Parse(await _client.GetStringAsync(walletUrl + "/state")).RootElement;

    private static int[] Numbers(JsonElement state, string name) =>
        state.GetProperty(name).EnumerateArray().Select(n => n.GetInt32()).ToArray();

    /// <summary>
    /// Maps each ticket number of the raffle to its database id, which the verify page URLs need.
    /// </summary>
    private Dictionary<int, string> TicketIds(string raffleId) =>
        _host.Query(db => db.Tickets.Where(t => t.RaffleId == raffleId).ToDictionary(t => t.TicketNumber, t => t.Id));

    [Fact]
    public async Task WalletShowsTheTicketsOfBothPurchasesAndItsState()
    {
        var raffleId = await _host.CreateRaffle(_client, "Wallet raffle");
        var walletUrl = await WalletWithTwoPurchases(raffleId);

        var page = await _client.GetStringAsync(walletUrl);
        var state = await State(walletUrl);

        // Five chips cover the 3 + 2 tickets of both purchases.
        Assert.Equal(5, Regex.Matches(page, "id=\"chip-\\d+\"").Count);
        Assert.Contains("<div class=\"wallet-stat-value\">2</div>", page);
        Assert.Contains("Alice", page);
        Assert.Equal("Open", state.GetProperty("status").GetString());
        Assert.Equal([1, 2, 3, 4, 5], Numbers(state, "ticketNumbers"));
        // pendingDraw is present as JSON null when no drawing exists. GetProperty would throw if
        // the key were absent.
        Assert.Equal(JsonValueKind.Null, state.GetProperty("pendingDraw").ValueKind);
    }

    [Fact]
    public async Task APendingDrawingIsKeptOutOfTheWinsUntilRevealAt()
    {
        var raffleId = await _host.CreateRaffle(_client, "Reveal raffle");
        var walletUrl = await WalletWithTwoPurchases(raffleId);
        await RaffleHost.Close(_client, raffleId);
        var won = (await RaffleHost.Draw(_client, raffleId)).GetProperty("ticketNumber").GetInt32();

        var pending = await State(walletUrl);
        // Right after the draw, the drawing shows only as pending with its order. Neither the
        // winning numbers nor the drawings count include it yet.
        Assert.Equal(1, pending.GetProperty("pendingDraw").GetProperty("drawOrder").GetInt32());
        Assert.Empty(Numbers(pending, "myWinningNumbers"));
        Assert.Equal(0, pending.GetProperty("drawingsCount").GetInt32());
        Assert.Contains("Draw #1 in progress", await _client.GetStringAsync(walletUrl));

        // Moves the shared clock six seconds ahead. The assertions before and after this line
        // bracket the reveal.
        _host.Time.Now += TimeSpan.FromSeconds(6);

        var revealed = await State(walletUrl);
        Assert.Equal(JsonValueKind.Null, revealed.GetProperty("pendingDraw").ValueKind);
        Assert.Equal([won], Numbers(revealed, "myWinningNumbers"));
        Assert.Equal(won, revealed.GetProperty("lastWinningTicketNumber").GetInt32());
        Assert.Contains($"Congratulations! You won with #{won}", await _client.GetStringAsync(walletUrl));
    }

    [Fact]
    public async Task VerifyPageShowsRankOnceRevealedAndLosersOnceCompleted()
    {
        var raffleId = await _host.CreateRaffle(_client, "Verify raffle");
        await _host.Settle(await RaffleHost.Buy(_client, raffleId, 4));
        await RaffleHost.Close(_client, raffleId);
        var drawn = new List<int>();
        for (var i = 0; i < 3; i++)
            drawn.Add((await RaffleHost.Draw(_client, raffleId)).GetProperty("ticketNumber").GetInt32());
        var ids = TicketIds(raffleId);
        // With 4 tickets and 3 draws, exactly one number stays undrawn. For example, drawn 2, 4, 1
        // leaves 3, and Single returns it.
        var loser = ids[Enumerable.Range(1, 4).Except(drawn).Single()];

        var unrevealed = await _client.GetStringAsync($"/raffle/ticket/{ids[drawn[0]]}");
        Assert.Contains("Draw in progress", unrevealed);
        Assert.DoesNotContain("Winning ticket!", unrevealed);

        _host.Time.Now += TimeSpan.FromSeconds(6);
        var firstDrawn = await _client.GetStringAsync($"/raffle/ticket/{ids[drawn[0]]}");
        Assert.Contains("Winning ticket!", firstDrawn);
        // Prize rank runs opposite to draw order: the first of three draws shows Third prize and
        // the last shows First prize.
        Assert.Contains("Third prize", firstDrawn);
        Assert.Contains("First prize", await _client.GetStringAsync($"/raffle/ticket/{ids[drawn[2]]}"));

        // Posts the complete form with the token from the admin index. The loser text is checked
        // only after this step.
        await RaffleHost.Submit(_client, $"/plugins/{RaffleHost.Store}/raffle", $"/plugins/{RaffleHost.Store}/raffle/{raffleId}/complete");
        Assert.Contains("Not a winner", await _client.GetStringAsync($"/raffle/ticket/{loser}"));
    }

    [Fact]
    public async Task UnknownWalletRaffleAndTicketGive404()
    {
        var raffleId = await _host.CreateRaffle(_client, "Known raffle");

        // Covers an unknown wallet on a known raffle, that wallet's state endpoint, an unknown
        // raffle's wallet, an unknown ticket and an unknown raffle.
        foreach (var url in new[] { $"/raffle/{raffleId}/wallet/nobody", $"/raffle/{raffleId}/wallet/nobody/state",
                     "/raffle/no-such-raffle/wallet/nobody", "/raffle/ticket/no-such-ticket", "/raffle/no-such-raffle" })
            Assert.Equal(HttpStatusCode.NotFound, (await _client.GetAsync(url)).StatusCode);
    }
}
