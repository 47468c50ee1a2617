/*
 * Tests the admin draw endpoint, which answers with JSON holding either success with the drawn
 * ticket, winner and order, or an error message. Each test creates a raffle, has Alice buy
 * tickets, settles them and, unless told otherwise, closes sales. It then draws with the
 * header-token post the draw page uses. Results are checked against the Drawings and Raffles
 * tables.
 */
using System.Net;
using System.Text.Json;

namespace BTCPayServer.Plugins.BTCPayRaffle.Tests;

public class RaffleDrawTests : IClassFixture<RaffleHost>
{
    private const string Admin = $"/plugins/{RaffleHost.Store}/raffle";
    private readonly RaffleHost _host;
    private readonly HttpClient _client;

    public RaffleDrawTests(RaffleHost host)
    {
        _host = host;
        _client = host.Browser();
    }

    /// <summary>
    /// close defaults to true because an open raffle is refused by the draw endpoint, as
    /// AnOpenRaffleIsNotDrawn shows.
    /// </summary>
    private async Task<string> RaffleWithTickets(string name, int tickets, bool close = true)
    {
        var raffleId = await _host.CreateRaffle(_client, name);
        await _host.Settle(await RaffleHost.Buy(_client, raffleId, tickets));
        if (close)
            await RaffleHost.Close(_client, raffleId);
        return raffleId;
    }

    private Task<JsonElement> Draw(string raffleId) => RaffleHost.Draw(_client, raffleId);

    [Fact]
    public async Task DrawPicksASoldTicketAsDrawOneAndStartsTheDrawing()
    {
        var raffleId = await RaffleWithTickets("Draw raffle", 3);

        var result = await Draw(raffleId);

        Assert.True(result.GetProperty("success").GetBoolean());
        Assert.InRange(result.GetProperty("ticketNumber").GetInt32(), 1, 3);
        Assert.Equal("Alice", result.GetProperty("winnerName").GetString());
        Assert.Equal(1, result.GetProperty("drawOrder").GetInt32());
        // After the first draw the raffle's status reads Drawing.
        Assert.Equal("Drawing", _host.Query(db => db.Raffles.Single(r => r.Id == raffleId).Status.ToString()));
    }

    [Fact]
    public async Task NoTicketIsDrawnTwiceAndTheLastDrawFails()
    {
        var raffleId = await RaffleWithTickets("Exhausted raffle", 3);

        var numbers = new List<int>();
        for (var i = 0; i < 3; i++)
            numbers.Add((await Draw(raffleId)).GetProperty("ticketNumber").GetInt32());
        var fourth = await Draw(raffleId);

        // Sorting the three results to 1, 2, 3 shows each ticket was drawn exactly once.
        Assert.Equal([1, 2, 3], numbers.Order());
        Assert.False(fourth.GetProperty("success").GetBoolean());
        Assert.Equal("Every ticket has already been drawn.", fourth.GetProperty("error").GetString());
    }

    [Fact]
    public async Task AnOpenRaffleIsNotDrawn()
    {
        var raffleId = await RaffleWithTickets("Open raffle", 1, close: false);

        var result = await Draw(raffleId);

        Assert.False(result.GetProperty("success").GetBoolean());
        Assert.Empty(_host.Query(db => db.Drawings.Where(d => d.RaffleId == raffleId).ToList()));
    }

    [Fact]
    public async Task ADrawWithoutTheTokenIsRefused()
    {
        var raffleId = await RaffleWithTickets("Forged raffle", 1);

        // A bare POST without the header token is refused with 400, and no drawing row is written.
        var response = await _client.PostAsync($"{Admin}/{raffleId}/draw", null);

        Assert.Equal(HttpStatusCode.BadRequest, response.StatusCode);
        Assert.Empty(_host.Query(db => db.Drawings.Where(d => d.RaffleId == raffleId).ToList()));
    }

    [Fact]
    public async Task UndoRemovesOnlyTheLatestDrawing()
    {
        var raffleId = await RaffleWithTickets("Undo raffle", 3);
        var first = (await Draw(raffleId)).GetProperty("ticketNumber").GetInt32();
        await Draw(raffleId);
        var page = $"{Admin}/{raffleId}/draw";

        // Undo is a form post that takes its token from the draw page and redirects back to that
        // page.
        var response = await RaffleHost.Submit(_client, page, $"{Admin}/{raffleId}/undo");

        Assert.Equal(page, response.Headers.Location?.OriginalString);
        var left = _host.Query(db => db.Drawings.Where(d => d.RaffleId == raffleId).ToList());
        // Only the second drawing is removed, which leaves order 1 with the first drawn ticket.
        Assert.Equal((1, first), (left.Single().DrawOrder, left.Single().TicketNumber));
        // Two of the three tickets are eligible again, because the undone ticket returns to the
        // pool.
        Assert.Contains("<strong id=\"eligibleCount\">2</strong>", await _client.GetStringAsync(page));
    }
}
