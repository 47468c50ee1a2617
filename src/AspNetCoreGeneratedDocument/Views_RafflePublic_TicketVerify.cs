/*
 * Renders the public ticket check page from a TicketVerifyViewModel as HTML, with every visible
 * string taken from the injected RaffleStringLocalizer T. ExecuteAsync first works out two values
 * from the model: whether a revealed win is being shown, and an optional prize-rank label. It then
 * writes a fixed style block, a header with the raffle name, and a ticket card that turns gold for
 * a revealed winner. Next it writes exactly one status box, chosen by an ordered if/else chain.
 * The page ends with a link back to the raffle. Nothing is kept between requests; the model and
 * the injected helpers are the only inputs.
 */
#pragma warning disable 1591

[assembly: global::Microsoft.AspNetCore.Razor.Hosting.RazorCompiledItemAttribute(typeof(global::AspNetCoreGeneratedDocument.Views_RafflePublic_TicketVerify), @"mvc.1.0.view", @"/Views/RafflePublic/TicketVerify.cshtml")]
namespace AspNetCoreGeneratedDocument
{
    using Microsoft.AspNetCore.Mvc;
    using BTCPayServer.Plugins.BTCPayRaffle.Data.Entities;

    /// <summary>
    /// The Identifier metadata ties this class to the view path, so the MVC view engine finds it
    /// when the TicketVerify view under RafflePublic is requested; CreateNewOnMetadataUpdate makes
    /// hot reload build a new type instead of patching this one.
    /// </summary>
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorCompiledItemMetadataAttribute("Identifier", "/Views/RafflePublic/TicketVerify.cshtml")]
    [global::System.Runtime.CompilerServices.CreateNewOnMetadataUpdateAttribute]
    internal sealed class Views_RafflePublic_TicketVerify : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<BTCPayServer.Plugins.BTCPayRaffle.ViewModels.TicketVerifyViewModel>
    {
        /// <summary>
        /// Writes the whole page in document order, so the order of the Write calls below is the
        /// order of the markup sent to the browser.
        /// </summary>
        public override async global::System.Threading.Tasks.Task ExecuteAsync()
        {
#nullable restore
#line 1 "/Views/RafflePublic/TicketVerify.cshtml"
  
    // The same localized title is written again as the header heading further down.
    ViewData["Title"] = T["verify.title"];
    Layout = "_LayoutSimple";

    // Read once here and used only by the status chain, after the two winner branches have been
    // ruled out.
    var status = Model.Raffle.Status;
    // A winning ticket counts as a revealed winner only when both flags are true. The gold card
    // styling and the trophy box depend on this value.
    bool isWinnerReveal = Model.IsWinner && Model.IsWinnerRevealed;
    // A null label means the rank paragraph inside the winner box is left out. It stays null for
    // every ticket that is not a revealed winner.
    string rankLabel = null;

    if (isWinnerReveal)
    {
        // If DrawOrder is missing or TotalDrawings is zero, the winner box still appears but
        // without a rank line.
        if (Model.DrawOrder.HasValue && Model.TotalDrawings > 0)
        {
            // Later draws rank higher. With TotalDrawings 3, DrawOrder 3 gives rank 1 (first
            // prize), and DrawOrder 1 gives rank 3 (third prize).
            int rank = Model.TotalDrawings - Model.DrawOrder.Value + 1;
            // Ranks 1 to 3 get their own localized label and a medal emoji. Any other value,
            // including one below 1, goes to T.Format with the rank number.
            rankLabel = rank switch
            {
                1 => T["draw.prize_first"] + " 🥇",
                2 => T["draw.prize_second"] + " 🥈",
                3 => T["draw.prize_third"] + " 🥉",
                _ => T.Format("draw.prize_n", rank),
            };
        }
    }

#line default
#line hidden
#nullable disable
            // Each status box pairs the shared status-box class with one colour class: winner-box,
            // open-box, closed-box, drawing-box or loser-box. The ticket-winner-card rules replace
            // the dark gradient and the gold number colour with a gold gradient and dark text.
            WriteLiteral(@"
<style>
.verify-page { max-width:520px; margin:0 auto; padding:1rem; }
.verify-header {
    background:linear-gradient(135deg,#1a1a2e,#0f3460); color:#fff;
    border-radius:16px; padding:1.75rem; text-align:center; margin-bottom:1.25rem;
}
.verify-header h2 { margin:0; font-size:1.35rem; }
.verify-header .raffle-sub { opacity:.85; font-size:.95rem; margin-top:.25rem; }
.ticket-card {
    border-radius:14px; overflow:hidden; margin-bottom:1.25rem;
    border:2px solid var(--btcpay-body-border-medium,#555);
    box-shadow:0 4px 16px rgba(0,0,0,.12);
}
.ticket-card.ticket-winner-card { border-color:#ffd700; box-shadow:0 4px 20px rgba(255,215,0,.35); }
.ticket-card-inner {
    background:linear-gradient(135deg,#1a1a2e,#0f3460); color:#fff;
    padding:1.5rem; text-align:center;
}
.ticket-card.ticket-winner-card .ticket-card-inner {
    background:linear-gradient(135deg,#b8860b,#ffd700); color:#1a1a1a;
}
.ticket-number {
    font-size:3.5rem; font-weight:900; font-family:monospace; line-height:1; margin:.35rem 0;
    color:#ffd700;
}
.ticket-card.ticket-winner-card .ticket-number { color:#1a1a1a; }
.buyer-name { font-size:.9rem; opacity:.85; margin-top:.25rem; }
.status-box {
    border-radius:12px; padding:1.25rem 1rem; text-align:center;
    border:2px solid transparent;
}
.status-box .status-icon { font-size:2.25rem; line-height:1; }
.status-box .status-title { font-size:1.2rem; font-weight:800; margin:.5rem 0 .25rem; }
.status-box .status-sub { font-size:.9rem; line-height:1.4; margin:0; }
.winner-box {
    background:linear-gradient(135deg,#d1fae5,#a7f3d0);
    border-color:#16a34a; color:#14532d;
}
.winner-box .status-sub { color:#166534; }
.open-box {
    background:linear-gradient(135deg,#fef3c7,#fde68a);
    border-color:#d97706; color:#78350f;
}
.open-box .status-sub { color:#92400e; }
.closed-box {
    background:linear-gradient(135deg,#dbeafe,#bfdbfe);
    border-color:#2563eb; color:#1e3a8a;
}
.closed-box .status-sub { color:#1d4ed8; }
.drawing-box {
    background:linear-gradient(135deg,#e0e7ff,#c7d2fe);
    border-color:#4f46e5; color:#312e81;
}
.drawing-box .status-sub { color:#4338ca; }
.loser-box {
    background:var(--btcpay-bg-secondary,#2a2a3e);
    border-color:var(--btcpay-body-border-medium,#555);
    color:var(--btcpay-body-text,#f0f0f0);
}
.loser-box .status-sub { color:var(--btcpay-body-text-muted,#b0b0b0); opacity:1; }
.verify-actions { text-align:center; margin-top:1.5rem; }
.verify-actions .btn-outline-secondary {
    border-color:var(--btcpay-primary,#f7931a); color:var(--btcpay-primary,#f7931a);
}
</style>

<div class=""verify-page"">

    <div class=""verify-header"">
        <div style=""font-size:2.25rem"">🎟️</div>
        <h2>");
#nullable restore
#line 81 "/Views/RafflePublic/TicketVerify.cshtml"
       Write(T["verify.title"]);

#line default
#line hidden
#nullable disable
            WriteLiteral("</h2>\n        <div class=\"raffle-sub\">");
#nullable restore
#line 82 "/Views/RafflePublic/TicketVerify.cshtml"
                            // Write HTML-encodes the raffle name, so any markup characters in it
                            // appear as text.
                            Write(Model.Raffle.Name);

#line default
#line hidden
#nullable disable
            WriteLiteral("</div>\n    </div>\n\n    <div");
            // The class attribute has two parts: the fixed ticket-card class and a conditional one
            // added next.
            BeginWriteAttribute("class", " class=\"", 3545, "\"", 3606, 2);
            WriteAttributeValue("", 3553, "ticket-card", 3553, 11, true);
#nullable restore
#line 86 "/Views/RafflePublic/TicketVerify.cshtml"
// Adds ticket-winner-card only for a revealed winner, which switches on the gold card styles. All
// other tickets get an empty value.
WriteAttributeValue(" ", 3564, isWinnerReveal ? "ticket-winner-card" : "", 3565, 41, false);

#line default
#line hidden
#nullable disable
            EndWriteAttribute();
            WriteLiteral(">\n        <div class=\"ticket-card-inner\">\n            <div class=\"ticket-number\">#");
#nullable restore
#line 88 "/Views/RafflePublic/TicketVerify.cshtml"
                                  // The ticket number is written after a literal '#'.
                                  Write(Model.Ticket.TicketNumber);

#line default
#line hidden
#nullable disable
            WriteLiteral("</div>\n");
#nullable restore
#line 89 "/Views/RafflePublic/TicketVerify.cshtml"
             // The buyer line is written only when a name is present; a null or empty name leaves
             // no empty div.
             if (!string.IsNullOrEmpty(Model.Ticket.BuyerName))
            {
                

#line default
#line hidden
#nullable disable
            WriteLiteral("                <div class=\"buyer-name\">");
#nullable restore
#line 91 "/Views/RafflePublic/TicketVerify.cshtml"
                                   // Written HTML-encoded, so text a buyer entered is shown
                                   // literally rather than parsed as markup.
                                   Write(Model.Ticket.BuyerName);

#line default
#line hidden
#nullable disable
            WriteLiteral("</div>\n");
#nullable restore
#line 92 "/Views/RafflePublic/TicketVerify.cshtml"
            }

#line default
#line hidden
#nullable disable
            WriteLiteral("        </div>\n    </div>\n\n");
#nullable restore
#line 96 "/Views/RafflePublic/TicketVerify.cshtml"
     // The branches are checked in order and only the first match renders. A revealed win comes
     // before any raffle status check, so a winning ticket shows the trophy box whatever the
     // raffle status.
     if (isWinnerReveal)
    {

#line default
#line hidden
#nullable disable
            WriteLiteral("        <div class=\"status-box winner-box\">\n            <div class=\"status-icon\">🏆</div>\n            <div class=\"status-title\">");
#nullable restore
#line 100 "/Views/RafflePublic/TicketVerify.cshtml"
                                  Write(T["verify.winner"]);

#line default
#line hidden
#nullable disable
            WriteLiteral("</div>\n");
#nullable restore
#line 101 "/Views/RafflePublic/TicketVerify.cshtml"
             // Uses the label worked out at the top. When no rank could be derived, only the
             // winner title is shown.
             if (rankLabel != null)
            {

#line default
#line hidden
#nullable disable
            WriteLiteral("                <p class=\"status-sub\">");
#nullable restore
#line 103 "/Views/RafflePublic/TicketVerify.cshtml"
                                  Write(rankLabel);

#line default
#line hidden
#nullable disable
            WriteLiteral("</p>\n");
#nullable restore
#line 104 "/Views/RafflePublic/TicketVerify.cshtml"
            }

#line default
#line hidden
#nullable disable
            // A winning ticket whose result is not yet revealed gets the draw-in-progress box,
            // whatever the raffle status. The win therefore stays hidden until IsWinnerRevealed
            // becomes true.
            WriteLiteral("        </div>\n");
#nullable restore
#line 106 "/Views/RafflePublic/TicketVerify.cshtml"
    }
    else if (Model.IsWinner && !Model.IsWinnerRevealed)
    {

#line default
#line hidden
#nullable disable
            // This is the same markup as the Drawing-status branch further down, so before the
            // reveal a winner sees exactly what other ticket holders see during a draw.
            WriteLiteral("        <div class=\"status-box drawing-box\">\n            <div class=\"status-icon\">🎲</div>\n            <div class=\"status-title\">");
#nullable restore
#line 110 "/Views/RafflePublic/TicketVerify.cshtml"
                                  Write(T["verify.draw_in_progress"]);

#line default
#line hidden
#nullable disable
            WriteLiteral("</div>\n            <p class=\"status-sub\">");
#nullable restore
#line 111 "/Views/RafflePublic/TicketVerify.cshtml"
                              Write(T["verify.draw_in_progress_sub"]);

#line default
#line hidden
#nullable disable
            WriteLiteral("</p>\n        </div>\n");
#nullable restore
#line 113 "/Views/RafflePublic/TicketVerify.cshtml"
    }
    else if (status == RaffleStatus.Open)
    {

#line default
#line hidden
#nullable disable
            // Status checks are reached only for tickets that are not winners, or that have no
            // winning flag yet.
            WriteLiteral("        <div class=\"status-box open-box\">\n            <div class=\"status-icon\">⏳</div>\n            <div class=\"status-title\">");
#nullable restore
#line 117 "/Views/RafflePublic/TicketVerify.cshtml"
                                  Write(T["verify.raffle_in_progress"]);

#line default
#line hidden
#nullable disable
            WriteLiteral("</div>\n            <p class=\"status-sub\">");
#nullable restore
#line 118 "/Views/RafflePublic/TicketVerify.cshtml"
                              Write(T["verify.raffle_in_progress_sub"]);

#line default
#line hidden
#nullable disable
            WriteLiteral("</p>\n        </div>\n");
#nullable restore
#line 120 "/Views/RafflePublic/TicketVerify.cshtml"
    }
    else if (status == RaffleStatus.Closed)
    {

#line default
#line hidden
#nullable disable
            // The title here is read from the wallet.sales_closed_soon key, while the subtitle
            // uses a verify.* key.
            WriteLiteral("        <div class=\"status-box closed-box\">\n            <div class=\"status-icon\">🔒</div>\n            <div class=\"status-title\">");
#nullable restore
#line 124 "/Views/RafflePublic/TicketVerify.cshtml"
                                  Write(T["wallet.sales_closed_soon"]);

#line default
#line hidden
#nullable disable
            WriteLiteral("</div>\n            <p class=\"status-sub\">");
#nullable restore
#line 125 "/Views/RafflePublic/TicketVerify.cshtml"
                              Write(T["verify.sales_closed_sub"]);

#line default
#line hidden
#nullable disable
            WriteLiteral("</p>\n        </div>\n");
#nullable restore
#line 127 "/Views/RafflePublic/TicketVerify.cshtml"
    }
    else if (status == RaffleStatus.Drawing)
    {

#line default
#line hidden
#nullable disable
            WriteLiteral("        <div class=\"status-box drawing-box\">\n            <div class=\"status-icon\">🎲</div>\n            <div class=\"status-title\">");
#nullable restore
#line 131 "/Views/RafflePublic/TicketVerify.cshtml"
                                  Write(T["verify.draw_in_progress"]);

#line default
#line hidden
#nullable disable
            WriteLiteral("</div>\n            <p class=\"status-sub\">");
#nullable restore
#line 132 "/Views/RafflePublic/TicketVerify.cshtml"
                              Write(T["verify.draw_in_progress_sub"]);

#line default
#line hidden
#nullable disable
            WriteLiteral("</p>\n        </div>\n");
#nullable restore
#line 134 "/Views/RafflePublic/TicketVerify.cshtml"
    }
    else
    {

#line default
#line hidden
#nullable disable
            // Any non-winning ticket whose status is not Open, Closed or Drawing falls through to
            // the not-a-winner box.
            WriteLiteral("        <div class=\"status-box loser-box\">\n            <div class=\"status-icon\">😔</div>\n            <div class=\"status-title\">");
#nullable restore
#line 137 "/Views/RafflePublic/TicketVerify.cshtml"
                                  Write(T["verify.not_winner"]);

#line default
#line hidden
#nullable disable
            WriteLiteral("</div>\n            <p class=\"status-sub\">");
#nullable restore
#line 138 "/Views/RafflePublic/TicketVerify.cshtml"
                              Write(T["verify.not_winner_sub"]);

#line default
#line hidden
#nullable disable
            WriteLiteral("</p>\n        </div>\n");
#nullable restore
#line 140 "/Views/RafflePublic/TicketVerify.cshtml"
    }

#line default
#line hidden
#nullable disable
            WriteLiteral("\n    <div class=\"verify-actions\">\n        <a");
            // The href has a single part: the URL built on the next line.
            BeginWriteAttribute("href", " href=\"", 5776, "\"", 5854, 1);
#nullable restore
#line 143 "/Views/RafflePublic/TicketVerify.cshtml"
// Url.Action builds the link from the View action of RafflePublic, with the raffle id as the
// raffleId route value, so it follows the app's routing table instead of a hard-coded path.
WriteAttributeValue("", 5783, Url.Action("View", "RafflePublic", new { raffleId = Model.Raffle.Id }), 5783, 71, false);

#line default
#line hidden
#nullable disable
            EndWriteAttribute();
            WriteLiteral(" class=\"btn btn-outline-secondary\">\n            ");
#nullable restore
#line 144 "/Views/RafflePublic/TicketVerify.cshtml"
       Write(T["verify.back"]);

#line default
#line hidden
#nullable disable
            WriteLiteral("\n        </a>\n    </div>\n\n</div>\n");
        }
        #pragma warning restore 1998
        /// <summary>
        /// These properties are filled by the view engine's property injection before ExecuteAsync
        /// runs. The default! initializers only silence nullable warnings. T supplies both the
        /// indexer lookups and the Format call used above.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public BTCPayServer.Plugins.BTCPayRaffle.Services.RaffleStringLocalizer T { get; private set; } = default!;
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.ViewFeatures.IModelExpressionProvider ModelExpressionProvider { get; private set; } = default!;
        /// <summary>
        /// Used only to build the back link to the raffle page.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.IUrlHelper Url { get; private set; } = default!;
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.IViewComponentHelper Component { get; private set; } = default!;
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.Rendering.IJsonHelper Json { get; private set; } = default!;
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.Rendering.IHtmlHelper<BTCPayServer.Plugins.BTCPayRaffle.ViewModels.TicketVerifyViewModel> Html { get; private set; } = default!;
    }
}
#pragma warning restore 1591
