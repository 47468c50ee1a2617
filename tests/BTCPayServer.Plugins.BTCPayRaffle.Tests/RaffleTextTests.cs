/*
 * Unit tests of amount formatting and of the localizer, run without the web host.
 */
using BTCPayServer.Plugins.BTCPayRaffle.Services;

namespace BTCPayServer.Plugins.BTCPayRaffle.Tests;

public class RaffleTextTests
{
    private readonly RaffleStringLocalizer _localizer = new();

    [Theory]
    [InlineData(1500, "SATS", "1,500 sats")]
    [InlineData(0.00012345, "BTC", "0.00012345 BTC")]
    [InlineData(12.5, "USD", "12.50 USD")]
    public void FormatAmountFollowsTheCurrency(decimal amount, string currency, string expected) =>
        Assert.Equal(expected, RafflePricing.FormatAmount(amount, currency));

    [Fact]
    public void MissingKeyGivesTheKey() => Assert.Equal("wallet.no_such_key", _localizer["wallet.no_such_key"]);

    [Fact]
    public void FormatFillsThePlaceholder() =>
        Assert.Equal("Draw #4 in progress…", _localizer.Format("wallet.draw_in_progress_order", 4));

    [Fact]
    public void WalletScriptPackHoldsTheScriptKeysWithoutPrefix()
    {
        var pack = _localizer.ScriptPack("wallet");

        foreach (var key in new[] { "draw_in_progress_order", "congrats_wins", "drawn_so_far", "other_prizes", "draw_won",
                     "draw_result", "draw_watching", "draw_complete", "sales_closed_soon", "sales_open" })
            Assert.True(pack.ContainsKey(key), key);
        // Keys appear without the wallet. prefix, and proof_title is kept out of the pack.
        Assert.DoesNotContain(pack.Keys, k => k.StartsWith("wallet.") || k == "proof_title");
    }
}
