/*
 * Renders the post-payment raffle receipt from a ReceiptViewModel as HTML in a single pass through
 * ExecuteAsync. Static markup is written as is, and model values go through Write or
 * WriteAttributeValue. The page prints, in order: optional wallet and buy-more cards, a header,
 * one ticket card per ticket, a summary, a win box once any winning numbers exist, and a
 * verification block with a print button. A ticket card is highlighted when its number is in
 * WinningNumbers, and it shows a QR image when TicketQrCodes has an entry for its Id. All visible
 * labels come from the injected T localizer. The print button passes through a tag helper using
 * the shared execution-context fields, so its Begin and End calls must stay paired and in order.
 */
#pragma warning disable 1591

[assembly: global::Microsoft.AspNetCore.Razor.Hosting.RazorCompiledItemAttribute(typeof(global::AspNetCoreGeneratedDocument.Views_RafflePublic_Receipt), @"mvc.1.0.view", @"/Views/RafflePublic/Receipt.cshtml")]
namespace AspNetCoreGeneratedDocument
{
    #line default
    using System;
    using System.Linq;
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
    #line 6 "D:/BTCPayServer-Plugins/Plugins/BTCPayRaffle/Views/RafflePublic/Receipt.cshtml"
    using Microsoft.AspNetCore.Razor.TagHelpers;

    #line default
    #line 1 "D:/BTCPayServer-Plugins/Plugins/BTCPayRaffle/Views/RafflePublic/Receipt.cshtml"
    using BTCPayServer.Abstractions.TagHelpers;

    #line default
    #line 3 "D:/BTCPayServer-Plugins/Plugins/BTCPayRaffle/Views/RafflePublic/Receipt.cshtml"
    using BTCPayServer.Client;

    #line default
    #line 4 "D:/BTCPayServer-Plugins/Plugins/BTCPayRaffle/Views/RafflePublic/Receipt.cshtml"
    using BTCPayServer.Data;

    #line default
    // Razor page typed to ReceiptViewModel; the Identifier metadata is the view path MVC matches
    // when a controller asks for this view.
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorCompiledItemMetadataAttribute("Identifier", "/Views/RafflePublic/Receipt.cshtml")]
    [global::System.Runtime.CompilerServices.CreateNewOnMetadataUpdateAttribute]
#nullable restore
    internal sealed class Views_RafflePublic_Receipt : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<BTCPayServer.Plugins.BTCPayRaffle.ViewModels.ReceiptViewModel>
#nullable disable
    {
        #line hidden
        /// <summary>
        /// Holds the tag helper element currently being rendered. Begin replaces it and End
        /// restores the previous one, so it is only valid between a matching pair.
        /// </summary>
        private global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperExecutionContext __tagHelperExecutionContext;
        /// <summary>
        /// Runs every tag helper attached to an execution context; one instance is reused for each
        /// element on the page.
        /// </summary>
        private global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperRunner __tagHelperRunner = new global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperRunner();
        #pragma warning disable 0169
        private string __tagHelperStringValueBuffer;
        #pragma warning restore 0169
        /// <summary>
        /// Backing store for the scope manager below; null until that property is first read.
        /// </summary>
        private global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperScopeManager __backed__tagHelperScopeManager = null;
        /// <summary>
        /// Created lazily and bound to StartTagHelperWritingScope and EndTagHelperWritingScope, so
        /// child content of a tag helper element is captured into a buffer instead of going
        /// straight to the response.
        /// </summary>
        private global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperScopeManager __tagHelperScopeManager
        {
            get
            {
                if (__backed__tagHelperScopeManager == null)
                {
                    __backed__tagHelperScopeManager = new global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperScopeManager(StartTagHelperWritingScope, EndTagHelperWritingScope);
                }
                return __backed__tagHelperScopeManager;
            }
        }
        /// <summary>
        /// Holds the CSPEventTagHelper for the print button, which carries an inline onclick
        /// handler. A new instance is assigned on each render.
        /// </summary>
        private global::BTCPayServer.Abstractions.TagHelpers.CSPEventTagHelper __BTCPayServer_Abstractions_TagHelpers_CSPEventTagHelper;
        /// <summary>
        /// Static attributes shared by every render of the page. HtmlString values are emitted
        /// without encoding, so only fixed text belongs here.
        /// </summary>
        private static readonly global::Microsoft.AspNetCore.Razor.TagHelpers.TagHelperAttribute __tagHelperAttribute_0 = new global::Microsoft.AspNetCore.Razor.TagHelpers.TagHelperAttribute("type", new global::Microsoft.AspNetCore.Html.HtmlString("button"), global::Microsoft.AspNetCore.Razor.TagHelpers.HtmlAttributeValueStyle.DoubleQuotes);
        private static readonly global::Microsoft.AspNetCore.Razor.TagHelpers.TagHelperAttribute __tagHelperAttribute_1 = new global::Microsoft.AspNetCore.Razor.TagHelpers.TagHelperAttribute("onclick", new global::Microsoft.AspNetCore.Html.HtmlString("window.print()"), global::Microsoft.AspNetCore.Razor.TagHelpers.HtmlAttributeValueStyle.DoubleQuotes);
        private static readonly global::Microsoft.AspNetCore.Razor.TagHelpers.TagHelperAttribute __tagHelperAttribute_2 = new global::Microsoft.AspNetCore.Razor.TagHelpers.TagHelperAttribute("class", new global::Microsoft.AspNetCore.Html.HtmlString("btn btn-sm btn-outline-secondary mt-2"), global::Microsoft.AspNetCore.Razor.TagHelpers.HtmlAttributeValueStyle.DoubleQuotes);
        #line hidden
        #pragma warning disable 1998
        /// <summary>
        /// Builds the whole page top to bottom. Output order equals call order, so moving a Write
        /// call moves that element on the page. Any null among Model, Model.Raffle, Tickets or
        /// WinningNumbers throws before or during output.
        /// </summary>
        public override async global::System.Threading.Tasks.Task ExecuteAsync()
        {
            // Reads Model.Raffle before any markup is written, so a missing raffle fails here and
            // produces no partial page.
            ViewData["Title"] = T["receipt.title"] + " — " + Model.Raffle.Name;
            Layout = "_LayoutSimple";
            var raffle = Model.Raffle;
            // The amount is derived as raffle.TicketPrice times the number of tickets shown, not
            // read from any stored payment. For example, a price of 2.5 with 3 tickets passes 7.5
            // to FormatAmount, and an empty ticket list formats 0.
            var totalPaid = BTCPayServer.Plugins.BTCPayRaffle.Services.RafflePricing.FormatAmount(raffle.TicketPrice * Model.Tickets.Count, raffle.TicketCurrency);
            // Page styles and the opening container. The doubled quotes in this verbatim string
            // print as "col-". The print media rule hides nav, footer, buttons, the verify section
            // and the CTA row, so a printout keeps the header, tickets, summary and any win box.
            WriteLiteral(@"
<style>
.receipt-page { max-width:680px; margin:0 auto; padding:1rem; }
.receipt-header {
    background:linear-gradient(135deg,#1a1a2e,#0f3460); color:#fff;
    border-radius:16px; padding:2rem; text-align:center; margin-bottom:1.5rem;
}
.receipt-cta-row { margin-bottom:1.25rem; }
.receipt-cta-row > [class*=""col-""] { display:flex; }
.receipt-wallet-card,
.receipt-buy-more {
    flex:1; width:100%; border-radius:14px; padding:1.25rem; text-align:center;
}
.receipt-wallet-card {
    background:var(--btcpay-bg-secondary); border:1px solid var(--btcpay-primary, #f7931a);
    color:var(--btcpay-body-text, #f5f5f5);
}
.receipt-wallet-card strong { color:var(--btcpay-body-text, #fff); }
.receipt-wallet-card .btn-primary {
    background:var(--btcpay-primary, #f7931a); border-color:var(--btcpay-primary, #f7931a); color:#1a1a1a; font-weight:700;
}
.receipt-buy-more {
    background:linear-gradient(135deg,#14532d,#166534); border:1px solid #22c55e; color:#fff;
}
.receipt-buy-more .btn-buy-more {
    background:#fff; border:1px solid #052e16; color:#052e16; font-weight:800;
}
.receipt-buy-more .btn-buy-more:hover,
.receipt-buy-more .btn-buy-more:focus {
    background:#ecfdf5; border-color:#14532d; color:#052e16;
    box-shadow:0 2px 8px rgba(0,0,0,.15);
}
.receipt-buy-more .btn-buy-more:active {
    background:#d1fae5; border-color:#052e16; color:#052e16;
}
.ticket {
    display:flex; min-height:98px; border-radius:12px; overflow:hidden;
    box-shadow:0 4px 12px rgba(0,0,0,.15);
    border:2px solid var(--btcpay-body-border-medium, #555); margin-bottom:.75rem;
}
.ticket-winner { border-color:#ffd700; box-shadow:0 4px 20px rgba(255,215,0,.35); }
.ticket-stub {
    flex:1; background:linear-gradient(135deg,#1a1a2e,#0f3460); color:#fff;
    padding:.85rem 1.25rem; display:flex; flex-direction:column; justify-content:center;
}
.ticket-winner .ticket-stub { background:linear-gradient(135deg,#b8860b,#ffd700); color:#1a1a1a; }
.ticket-raffle { font-size:.7rem; opacity:.85; text-transform:uppercase; letter-spacing:.05em; }
.ticket-number { font-size:2.4rem; font-weight:900; color:#ffd700; font-family:monospace; line-height:1; }
.ticket-winner .ticket-number { color:#1a1a1a; }
.ticket-winner-badge {
    font-size:.75rem; font-weight:800; color:#1a1a1a; background:#fff;
    padding:.2rem .55rem; border-radius:6px; width:fit-content; margin-top:.35rem;
    border:1px solid #1a1a1a;
}
.ticket-tear {
    width:18px;
    background: repeating-linear-gradient(to bottom,#666 0,#666 4px,transparent 4px,transparent 8px);
    border-left:2px dashed var(--btcpay-body-border-medium, #888);
    border-right:2px dashed var(--btcpay-body-border-medium, #888);
}
.ticket-side {
    width:90px; background:#f8f8f8;
    display:flex; align-items:center; justify-content:center; padding:4px;
}
.ticket-side img { border-radius:4px; display:block; }
.receipt-summary {
    background:var(--btcpay-bg-secondary); border:1px solid var(--btcpay-body-border-medium);
    border-radius:12px; padding:.25rem 1rem; color:var(--btcpay-body-text, #f5f5f5);
}
.receipt-summary .row-line {
    display:flex; justify-content:space-between; padding:.65rem 0;
    border-bottom:1px solid var(--btcpay-body-border-medium);
}
.receipt-summary .row-line:last-child { border-bottom:none; }
.receipt-win-box {
    border-radius:12px; padding:1rem 1.25rem; margin-top:1rem; text-align:center;
}
.receipt-win-box.success {
    background:#14532d; border:2px solid #22c55e; color:#ecfdf5;
}
.receipt-win-box.muted {
    background:var(--btcpay-bg-secondary); border:1px solid var(--btcpay-body-border-medium);
    color:var(--btcpay-body-text-muted);
}
.verify-section {
    text-align:center; border:2px solid var(--btcpay-body-border-medium);
    border-radius:16px; padding:1.5rem; margin-top:1.5rem;
    color:var(--btcpay-body-text, #f5f5f5);
}
.verify-section .form-control {
    background:var(--btcpay-bg-tile, #2d2d2d); color:var(--btcpay-body-text, #f5f5f5);
    border-color:var(--btcpay-body-border-medium);
}
@media print { nav,footer,.btn,.verify-section,.receipt-cta-row { display:none!important; } }
</style>

<div class=""receipt-page"">

");
            // A null or empty WalletUrl drops the wallet card entirely.
            var hasWallet = !string.IsNullOrEmpty(Model.WalletUrl);
            // The buy-more card needs both the CanBuyMore flag and a non-empty URL; either one
            // alone is not enough.
            var hasBuyMore = Model.CanBuyMore && !string.IsNullOrEmpty(Model.BuyMoreUrl);
            // The row wrapper is written only when at least one card will be inside it, so no
            // empty row appears.
            if (hasWallet || hasBuyMore)
            {
                WriteLiteral("        <div class=\"row g-3 receipt-cta-row\">\n");
                if (hasWallet)
                {
                    WriteLiteral("                <div");
                    BeginWriteAttribute("class", " class=\"", 4818, "\"", 4871, 1);
#nullable restore
#line 195 "D:/BTCPayServer-Plugins/Plugins/BTCPayRaffle/Views/RafflePublic/Receipt.cshtml"
// Column width depends on the other card. With both cards, the wallet card takes col-md-8 beside a
// col-md-4 buy-more card; alone, it takes col-12.
WriteAttributeValue("", 4826, hasBuyMore ? "col-12 col-md-8" : "col-12", 4826, 45, false);

#line default
#line hidden
                    EndWriteAttribute();
                    WriteLiteral(">\n                    <div class=\"receipt-wallet-card\">\n                        <strong>");
#nullable restore
#line 197 "D:/BTCPayServer-Plugins/Plugins/BTCPayRaffle/Views/RafflePublic/Receipt.cshtml"
                           Write(T["receipt.wallet_title"]);

#line default
#line hidden
#nullable disable
                    WriteLiteral("</strong>\n                        <p class=\"small mb-2 mt-2\" style=\"opacity:.9\">");
#nullable restore
#line 198 "D:/BTCPayServer-Plugins/Plugins/BTCPayRaffle/Views/RafflePublic/Receipt.cshtml"
                                                   Write(T["receipt.wallet_sub"]);

#line default
#line hidden
#nullable disable
                    WriteLiteral("</p>\n                        <a");
                    BeginWriteAttribute("href", " href=\"", 5121, "\"", 5144, 1);
#nullable restore
#line 199 "D:/BTCPayServer-Plugins/Plugins/BTCPayRaffle/Views/RafflePublic/Receipt.cshtml"
// The URL is written with isLiteral false, so it is HTML-encoded into the href.
WriteAttributeValue("", 5128, Model.WalletUrl, 5128, 16, false);

#line default
#line hidden
                    EndWriteAttribute();
                    WriteLiteral(" class=\"btn btn-primary btn-sm\">");
#nullable restore
#line 199 "D:/BTCPayServer-Plugins/Plugins/BTCPayRaffle/Views/RafflePublic/Receipt.cshtml"
                                                                                             Write(T["receipt.wallet_link"]);

#line default
#line hidden
#nullable disable
                    WriteLiteral("</a>\n                    </div>\n                </div>\n");
                }
                if (hasBuyMore)
                {
                    WriteLiteral("                <div");
                    BeginWriteAttribute("class", " class=\"", 5335, "\"", 5387, 1);
#nullable restore
#line 203 "D:/BTCPayServer-Plugins/Plugins/BTCPayRaffle/Views/RafflePublic/Receipt.cshtml"
// Mirrors the wallet card's width choice, giving the 8/4 split when both cards are shown and full
// width otherwise.
WriteAttributeValue("", 5343, hasWallet ? "col-12 col-md-4" : "col-12", 5343, 44, false);

#line default
#line hidden
                    EndWriteAttribute();
                    WriteLiteral(">\n                    <div class=\"receipt-buy-more\">\n                        <strong>");
#nullable restore
#line 205 "D:/BTCPayServer-Plugins/Plugins/BTCPayRaffle/Views/RafflePublic/Receipt.cshtml"
                              Write(T["receipt.buy_more"]);

#line default
#line hidden
#nullable disable
                    WriteLiteral("</strong>\n                        <p class=\"small mb-2 mt-1\" style=\"opacity:.95\">");
#nullable restore
#line 206 "D:/BTCPayServer-Plugins/Plugins/BTCPayRaffle/Views/RafflePublic/Receipt.cshtml"
                                                   Write(T["receipt.buy_more_sub"]);

#line default
#line hidden
#nullable disable
                    WriteLiteral("</p>\n                        <a");
                    BeginWriteAttribute("href", " href=\"", 5633, "\"", 5657, 1);
#nullable restore
#line 207 "D:/BTCPayServer-Plugins/Plugins/BTCPayRaffle/Views/RafflePublic/Receipt.cshtml"
WriteAttributeValue("", 5640, Model.BuyMoreUrl, 5640, 17, false);

#line default
#line hidden
                    EndWriteAttribute();
                    // The same receipt.buy_more key serves as both the card heading and the button
                    // label, after a literal ticket emoji.
                    WriteLiteral(" class=\"btn btn-buy-more btn-sm\">🎟️ ");
#nullable restore
#line 207 "D:/BTCPayServer-Plugins/Plugins/BTCPayRaffle/Views/RafflePublic/Receipt.cshtml"
                                                                                           Write(T["receipt.buy_more"]);

#line default
#line hidden
#nullable disable
                    WriteLiteral("</a>\n                    </div>\n                </div>\n");
                }
                WriteLiteral("        </div>\n");
            }
            // The header shows the localized title and the raffle name, which was also placed in
            // ViewData["Title"] above.
            WriteLiteral("\n    <div class=\"receipt-header\">\n        <div style=\"font-size:3rem\">🎟️</div>\n        <h2 class=\"mb-1\">");
#nullable restore
#line 215 "D:/BTCPayServer-Plugins/Plugins/BTCPayRaffle/Views/RafflePublic/Receipt.cshtml"
                    Write(T["receipt.title"]);

#line default
#line hidden
#nullable disable
            WriteLiteral("</h2>\n        <p style=\"color:rgba(255,255,255,.8)\">");
#nullable restore
#line 216 "D:/BTCPayServer-Plugins/Plugins/BTCPayRaffle/Views/RafflePublic/Receipt.cshtml"
                                         Write(raffle.Name);

#line default
#line hidden
#nullable disable
            WriteLiteral("</p>\n    </div>\n\n");
#nullable restore
#line 219 "D:/BTCPayServer-Plugins/Plugins/BTCPayRaffle/Views/RafflePublic/Receipt.cshtml"
     // Tickets render in the order Model.Tickets holds them; this page applies no sorting.
     foreach (var ticket in Model.Tickets)
    {
        // A ticket is a winner when its number appears in WinningNumbers. An empty winning list
        // means no card is highlighted.
        var isWinner = Model.WinningNumbers.Contains(ticket.TicketNumber);

#line default
#line hidden
#nullable disable
            WriteLiteral("        <div");
            BeginWriteAttribute("class", " class=\"", 6138, "\"", 6182, 2);
            WriteAttributeValue("", 6146, "ticket", 6146, 6, true);
#nullable restore
#line 221 "D:/BTCPayServer-Plugins/Plugins/BTCPayRaffle/Views/RafflePublic/Receipt.cshtml"
// The leading space prefix joins the two class parts, giving "ticket ticket-winner" for a drawn
// number and the plain ticket class otherwise.
WriteAttributeValue(" ", 6152, isWinner ? "ticket-winner" : "", 6153, 29, false);

#line default
#line hidden
            EndWriteAttribute();
            WriteLiteral(">\n            <div class=\"ticket-stub\">\n                <div class=\"ticket-raffle\">");
#nullable restore
#line 223 "D:/BTCPayServer-Plugins/Plugins/BTCPayRaffle/Views/RafflePublic/Receipt.cshtml"
                                            Write(raffle.Name);

#line default
#line hidden
#nullable disable
            WriteLiteral("</div>\n                <div class=\"ticket-number\">#");
#nullable restore
#line 224 "D:/BTCPayServer-Plugins/Plugins/BTCPayRaffle/Views/RafflePublic/Receipt.cshtml"
                                      Write(ticket.TicketNumber);

#line default
#line hidden
#nullable disable
            WriteLiteral("</div>\n");
#nullable restore
#line 225 "D:/BTCPayServer-Plugins/Plugins/BTCPayRaffle/Views/RafflePublic/Receipt.cshtml"
                 // The trophy badge appears only on winning cards, alongside the gold styling from
                 // the class above.
                 if (isWinner)
                {

#line default
#line hidden
#nullable disable
            WriteLiteral("                    <div class=\"ticket-winner-badge\">🏆 ");
#nullable restore
#line 226 "D:/BTCPayServer-Plugins/Plugins/BTCPayRaffle/Views/RafflePublic/Receipt.cshtml"
                                                    Write(T["receipt.winner_badge"]);

#line default
#line hidden
#nullable disable
            WriteLiteral("</div>\n");
#nullable restore
#line 227 "D:/BTCPayServer-Plugins/Plugins/BTCPayRaffle/Views/RafflePublic/Receipt.cshtml"
                }

#line default
#line hidden
#nullable disable
            WriteLiteral("            </div>\n            <div class=\"ticket-tear\"></div>\n            <div class=\"ticket-side\">\n");
#nullable restore
#line 230 "D:/BTCPayServer-Plugins/Plugins/BTCPayRaffle/Views/RafflePublic/Receipt.cshtml"
                 // QR images are looked up by ticket.Id, not by TicketNumber. A ticket with no
                 // entry leaves the side panel empty rather than failing.
                 if (Model.TicketQrCodes.TryGetValue(ticket.Id, out var qr))
                {

#line default
#line hidden
#nullable disable
            WriteLiteral("                    <img");
            BeginWriteAttribute("src", " src=\"", 6722, "\"", 6731, 1);
#nullable restore
#line 231 "D:/BTCPayServer-Plugins/Plugins/BTCPayRaffle/Views/RafflePublic/Receipt.cshtml"
// Whatever string the dictionary holds becomes the image src, HTML-encoded.
WriteAttributeValue("", 6728, qr, 6728, 3, false);

#line default
#line hidden
            EndWriteAttribute();
            WriteLiteral(" width=\"80\" height=\"80\" alt=\"QR\" />\n");
#nullable restore
#line 232 "D:/BTCPayServer-Plugins/Plugins/BTCPayRaffle/Views/RafflePublic/Receipt.cshtml"
                }

#line default
#line hidden
#nullable disable
            WriteLiteral("            </div>\n        </div>\n");
#nullable restore
#line 235 "D:/BTCPayServer-Plugins/Plugins/BTCPayRaffle/Views/RafflePublic/Receipt.cshtml"
    }

#line default
#line hidden
#nullable disable
            WriteLiteral("\n    <div class=\"receipt-summary mt-3\">\n        <div class=\"row-line\">\n            <span>");
#nullable restore
#line 239 "D:/BTCPayServer-Plugins/Plugins/BTCPayRaffle/Views/RafflePublic/Receipt.cshtml"
              Write(T["receipt.tickets_label"]);

#line default
#line hidden
#nullable disable
            WriteLiteral("</span>\n            <strong>");
#nullable restore
#line 240 "D:/BTCPayServer-Plugins/Plugins/BTCPayRaffle/Views/RafflePublic/Receipt.cshtml"
               // The count is taken from the same list used for the total above, so the two always
               // agree.
               Write(Model.Tickets.Count);

#line default
#line hidden
#nullable disable
            WriteLiteral("</strong>\n        </div>\n        <div class=\"row-line\">\n            <span>");
#nullable restore
#line 243 "D:/BTCPayServer-Plugins/Plugins/BTCPayRaffle/Views/RafflePublic/Receipt.cshtml"
              Write(T["receipt.numbers_label"]);

#line default
#line hidden
#nullable disable
            WriteLiteral("</span>\n            <strong>");
#nullable restore
#line 244 "D:/BTCPayServer-Plugins/Plugins/BTCPayRaffle/Views/RafflePublic/Receipt.cshtml"
               // Numbers are listed in ticket order with a # prefix. Tickets 3 and 17 give "#3,
               // #17"; an empty list gives an empty string.
               Write(string.Join(", ", Model.Tickets.Select(t => $"#{t.TicketNumber}")));

#line default
#line hidden
#nullable disable
            WriteLiteral("</strong>\n        </div>\n        <div class=\"row-line\">\n            <span>");
#nullable restore
#line 247 "D:/BTCPayServer-Plugins/Plugins/BTCPayRaffle/Views/RafflePublic/Receipt.cshtml"
              Write(T["receipt.paid_label"]);

#line default
#line hidden
#nullable disable
            WriteLiteral("</span>\n            <strong>");
#nullable restore
#line 248 "D:/BTCPayServer-Plugins/Plugins/BTCPayRaffle/Views/RafflePublic/Receipt.cshtml"
               Write(totalPaid);

#line default
#line hidden
#nullable disable
            WriteLiteral("</strong>\n        </div>\n    </div>\n\n");
#nullable restore
#line 252 "D:/BTCPayServer-Plugins/Plugins/BTCPayRaffle/Views/RafflePublic/Receipt.cshtml"
     // The win box stays hidden until at least one winning number exists, so before a draw nothing
     // is shown here.
     if (Model.WinningNumbers.Any())
    {
        // Collects this buyer's drawn numbers. With tickets 3 and 17 and winning numbers 17 and
        // 42, won is [17] and the box uses the success style.
        var won = Model.Tickets.Where(t => Model.WinningNumbers.Contains(t.TicketNumber)).Select(t => t.TicketNumber).ToList();

#line default
#line hidden
#nullable disable
            WriteLiteral("        <div");
            BeginWriteAttribute("class", " class=\"", 7546, "\"", 7606, 2);
            WriteAttributeValue("", 7554, "receipt-win-box", 7554, 15, true);
#nullable restore
#line 255 "D:/BTCPayServer-Plugins/Plugins/BTCPayRaffle/Views/RafflePublic/Receipt.cshtml"
// The style is chosen from won, not from WinningNumbers. A draw with no matching ticket gets the
// muted style.
WriteAttributeValue(" ", 7569, won.Any() ? "success" : "muted", 7570, 36, false);

#line default
#line hidden
            EndWriteAttribute();
            WriteLiteral(">\n");
#nullable restore
#line 256 "D:/BTCPayServer-Plugins/Plugins/BTCPayRaffle/Views/RafflePublic/Receipt.cshtml"
             if (won.Any())
            {

#line default
#line hidden
#nullable disable
            WriteLiteral("                <strong>");
#nullable restore
#line 257 "D:/BTCPayServer-Plugins/Plugins/BTCPayRaffle/Views/RafflePublic/Receipt.cshtml"
                   // Fills the congrats message with only this buyer's winning numbers, e.g.
                   // "#17".
                   Write(T.Format("receipt.congrats", string.Join(", ", won.Select(n => $"#{n}"))));

#line default
#line hidden
#nullable disable
            WriteLiteral("</strong>\n                <div class=\"small mt-1\">");
#nullable restore
#line 258 "D:/BTCPayServer-Plugins/Plugins/BTCPayRaffle/Views/RafflePublic/Receipt.cshtml"
                                   Write(T["receipt.claim_hint"]);

#line default
#line hidden
#nullable disable
            WriteLiteral("</div>\n");
#nullable restore
#line 259 "D:/BTCPayServer-Plugins/Plugins/BTCPayRaffle/Views/RafflePublic/Receipt.cshtml"
            }
            else
            {
                #line default
                #line hidden
#nullable disable
#nullable restore
#line 261 "D:/BTCPayServer-Plugins/Plugins/BTCPayRaffle/Views/RafflePublic/Receipt.cshtml"
           // When none of the buyer's tickets won, every winning number is listed instead, e.g.
           // "#17, #42" for winners held by other buyers.
           Write(T.Format("receipt.other_winners", string.Join(", ", Model.WinningNumbers.Select(n => $"#{n}"))));

#line default
#line hidden
#nullable disable
#nullable restore
#line 261 "D:/BTCPayServer-Plugins/Plugins/BTCPayRaffle/Views/RafflePublic/Receipt.cshtml"
                                                                                                               
            }

#line default
#line hidden
#nullable disable
            WriteLiteral("        </div>\n");
#nullable restore
#line 263 "D:/BTCPayServer-Plugins/Plugins/BTCPayRaffle/Views/RafflePublic/Receipt.cshtml"
    }

#line default
#line hidden
#nullable disable
            WriteLiteral("\n    <div class=\"verify-section\">\n        <h5 class=\"mb-2\">");
#nullable restore
#line 266 "D:/BTCPayServer-Plugins/Plugins/BTCPayRaffle/Views/RafflePublic/Receipt.cshtml"
                   Write(T["receipt.proof_title"]);

#line default
#line hidden
#nullable disable
            WriteLiteral("</h5>\n        <p class=\"text-secondary small\">");
#nullable restore
#line 267 "D:/BTCPayServer-Plugins/Plugins/BTCPayRaffle/Views/RafflePublic/Receipt.cshtml"
                                  Write(T["receipt.proof_sub"]);

#line default
#line hidden
#nullable disable
            WriteLiteral("</p>\n        <img");
            BeginWriteAttribute("src", " src=\"", 8197, "\"", 8223, 1);
#nullable restore
#line 268 "D:/BTCPayServer-Plugins/Plugins/BTCPayRaffle/Views/RafflePublic/Receipt.cshtml"
// The verification QR image comes from QrCodeDataUrl, written encoded as the src.
WriteAttributeValue("", 8203, Model.QrCodeDataUrl, 8203, 20, false);

#line default
#line hidden
            EndWriteAttribute();
            WriteLiteral(" class=\"rounded my-2\" style=\"max-width:160px\" alt=\"QR\" />\n        <input class=\"form-control form-control-sm font-monospace\"");
            BeginWriteAttribute("value", " value=\"", 8348, "\"", 8372, 1);
#nullable restore
#line 269 "D:/BTCPayServer-Plugins/Plugins/BTCPayRaffle/Views/RafflePublic/Receipt.cshtml"
// VerifyUrl is placed in a readonly input so it can be selected and copied but not edited.
WriteAttributeValue("", 8356, Model.VerifyUrl, 8356, 16, false);

#line default
#line hidden
            EndWriteAttribute();
            WriteLiteral(" readonly />\n        ");
            // Opens a tag helper scope for the print button. The lambda renders the child content
            // (emoji and label) only when the output asks for it, not at this point.
            __tagHelperExecutionContext = __tagHelperScopeManager.Begin("button", global::Microsoft.AspNetCore.Razor.TagHelpers.TagMode.StartTagAndEndTag, "89410f66567cced08aecfb2a2f8fbe39ddfa9348812347c54e521dbc0e0a0cd625866", async() => {
                WriteLiteral("🖨️ ");
#nullable restore
#line 270 "D:/BTCPayServer-Plugins/Plugins/BTCPayRaffle/Views/RafflePublic/Receipt.cshtml"
               Write(T["receipt.print"]);

#line default
#line hidden
#nullable disable
            }
            );
            // A fresh helper instance is created for this element and registered on its context
            // before the runner executes it.
            __BTCPayServer_Abstractions_TagHelpers_CSPEventTagHelper = CreateTagHelper<global::BTCPayServer.Abstractions.TagHelpers.CSPEventTagHelper>();
            __tagHelperExecutionContext.Add(__BTCPayServer_Abstractions_TagHelpers_CSPEventTagHelper);
            // Adds type, onclick and class in this order from the static fields. The onclick value
            // calls window.print(), which the print rule above turns into the stripped-down
            // layout.
            __tagHelperExecutionContext.AddHtmlAttribute(__tagHelperAttribute_0);
            __tagHelperExecutionContext.AddHtmlAttribute(__tagHelperAttribute_1);
            __tagHelperExecutionContext.AddHtmlAttribute(__tagHelperAttribute_2);
            await __tagHelperRunner.RunAsync(__tagHelperExecutionContext);
            // If no tag helper replaced the content, the buffered child content is rendered now;
            // otherwise the helper's content is kept.
            if (!__tagHelperExecutionContext.Output.IsContentModified)
            {
                await __tagHelperExecutionContext.SetOutputContentAsync();
            }
            Write(__tagHelperExecutionContext.Output);
            // Closes the scope opened by Begin and restores the previous context, which must
            // happen before any later tag helper element begins.
            __tagHelperExecutionContext = __tagHelperScopeManager.End();
            WriteLiteral("\n    </div>\n\n</div>\n");
        }
        #pragma warning restore 1998
        /// <summary>
        /// Localizer used throughout the page, through the indexer for plain keys and through
        /// Format for messages that take the joined number lists.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public BTCPayServer.Plugins.BTCPayRaffle.Services.RaffleStringLocalizer T { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.ViewFeatures.IModelExpressionProvider ModelExpressionProvider { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.IUrlHelper Url { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.IViewComponentHelper Component { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.Rendering.IJsonHelper Json { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.Rendering.IHtmlHelper<BTCPayServer.Plugins.BTCPayRaffle.ViewModels.ReceiptViewModel> Html { get; private set; }
    }
}
#pragma warning restore 1591
