/*
 * Follows a purchase from the public raffle page through the in-memory checkout page to the
 * receipt, before and after the invoice is settled. Ticket numbering across purchases, a repeated
 * settlement, and refusals for zero quantity and closed sales are checked in the pages and in the
 * Tickets and Purchases tables.
 */
using System.Net;
using System.Text.RegularExpressions;

namespace BTCPayServer.Plugins.BTCPayRaffle.Tests;

public class RafflePurchaseTests : IClassFixture<RaffleHost>
{
    private readonly RaffleHost _host;

    public RafflePurchaseTests(RaffleHost host) => _host = host;

    /// <summary>
    /// Collects the #n labels from the receipt in page order.
    /// </summary>
    private static List<string> TicketNumbers(string receipt) =>
        Regex.Matches(receipt, "class=\"ticket-number\">(#\\d+)<").Select(m => m.Groups[1].Value).ToList();

    [Fact]
    public async Task PaidPurchaseShowsPendingPageThenTicketsOnTheReceipt()
    {
        var client = _host.Browser();
        var raffleId = await _host.CreateRaffle(client, "Purchase raffle");
        Assert.Contains("1,500 sats", await client.GetStringAsync($"/raffle/{raffleId}"));

        var invoiceId = await RaffleHost.Buy(client, raffleId, 3);
        var checkout = await client.GetStringAsync($"/i/{invoiceId}");
        Assert.Contains("awaiting payment", checkout);
        // The first href on the checkout page is expected to be the link back to the receipt.
        var receiptUrl = Regex.Match(checkout, "href=\"([^\"]+)\"").Groups[1].Value;
        Assert.EndsWith($"/raffle/receipt/{invoiceId}", receiptUrl);
        // Before settlement the receipt shows a confirming state instead of tickets.
        Assert.Contains("Confirming your payment", await client.GetStringAsync(receiptUrl));

        await _host.Settle(invoiceId);

        var receipt = await client.GetStringAsync(receiptUrl);
        Assert.Equal(["#1", "#2", "#3"], TicketNumbers(receipt));
        // 3 tickets at 1,500 sats make 4,500 sats.
        Assert.Contains("<strong>4,500 sats</strong>", receipt);
        // Four embedded PNG images are expected, one more than the three tickets.
        Assert.Equal(4, Regex.Matches(receipt, "src=\"data:image/png;base64,").Count);
        Assert.Contains($"/raffle/{raffleId}/wallet/", receipt);
        Assert.Contains($"/raffle/{raffleId}?wallet=", receipt);
    }

    [Fact]
    public async Task NumberingGoesOnAndARepeatedNoticeAllocatesNothing()
    {
        var client = _host.Browser();
        var raffleId = await _host.CreateRaffle(client, "Numbering raffle");
        var first = await RaffleHost.Buy(client, raffleId, 3);
        var second = await RaffleHost.Buy(client, raffleId, 2, "Bob");
        await _host.Settle(first);
        await _host.Settle(second);

        // Settling the first invoice again must add no tickets, so the count below stays at 5.
        await _host.Settle(first);

        // Numbers continue across purchases in the raffle: the first invoice took #1–#3, so the
        // second gets #4 and #5.
        Assert.Equal(["#4", "#5"], TicketNumbers(await client.GetStringAsync($"/raffle/receipt/{second}")));
        Assert.Equal(5, _host.Query(db => db.Tickets.Count(t => t.RaffleId == raffleId)));
    }

    [Fact]
    public async Task ZeroQuantityAndAClosedRaffleAreRefused()
    {
        var client = _host.Browser();
        var raffleId = await _host.CreateRaffle(client, "Refusing raffle");
        var page = $"/raffle/{raffleId}";

        var zero = await RaffleHost.Submit(client, page, $"{page}/buy", ("quantity", "0"));
        Assert.Contains("Choose at least one ticket.", await zero.Content.ReadAsStringAsync());

        await RaffleHost.Close(client, raffleId);
        Assert.DoesNotContain("/buy", await client.GetStringAsync(page));
        // The closed page has no buy form, so the token comes from the admin index and the post
        // goes straight to the buy action.
        var token = await RaffleHost.Token(client, $"/plugins/{RaffleHost.Store}/raffle");
        var closed = await client.PostAsync($"{page}/buy", new FormUrlEncodedContent(
            [new("quantity", "1"), new("__RequestVerificationToken", token)]));
        Assert.Contains("Ticket sales are closed for this raffle.", await closed.Content.ReadAsStringAsync());
        // Neither refusal created a purchase row.
        Assert.Equal(0, _host.Query(db => db.Purchases.Count(p => p.RaffleId == raffleId)));
    }

    [Fact]
    public async Task UnknownInvoiceGives404()
    {
        var response = await _host.Browser().GetAsync("/raffle/receipt/no-such-invoice");
        Assert.Equal(HttpStatusCode.NotFound, response.StatusCode);
    }
}
