/*
 * Renders a raffle buyer's ticket page and then keeps it current in the browser. The server side
 * writes the header stats, the last-drawn block, a status banner with an optional buy-more link, a
 * slot display, a win banner and one chip per ticket, all from BuyerWalletViewModel. It then emits
 * an inline script into the PageFootContent section. That script polls the state URL, mirrors the
 * same rules as the server markup, and spins a random number while a draw is pending. It also
 * pulses newly won chips and throws confetti. The element ids written here are the only link
 * between markup and script, so both sides must keep them in step.
 */
[assembly: global::Microsoft.AspNetCore.Razor.Hosting.RazorCompiledItemAttribute(typeof(global::AspNetCoreGeneratedDocument.Views_RafflePublic_MyTickets), @"mvc.1.0.view", @"/Views/RafflePublic/MyTickets.cshtml")]
namespace AspNetCoreGeneratedDocument
{
    #nullable restore
    using global::System.Linq;

    [global::Microsoft.AspNetCore.Razor.Hosting.RazorCompiledItemMetadataAttribute("Identifier", "/Views/RafflePublic/MyTickets.cshtml")]
    [global::System.Runtime.CompilerServices.CreateNewOnMetadataUpdateAttribute]
    internal sealed class Views_RafflePublic_MyTickets : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<BTCPayServer.Plugins.BTCPayRaffle.ViewModels.BuyerWalletViewModel>
    {
        #pragma warning disable 0169

        /// <summary>
        /// Holds tag helper attribute values during rendering; nothing in this view assigns it.
        /// </summary>
        private string __tagHelperStringValueBuffer;

        /// <summary>
        /// Current tag helper context, set by Begin and restored by End around the single script
        /// tag below.
        /// </summary>
        private global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperExecutionContext __tagHelperExecutionContext;

        /// <summary>
        /// Executes the tag helpers attached to the script element; one instance is shared by the
        /// whole page render.
        /// </summary>
        private global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperRunner __tagHelperRunner = new global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperRunner();

        private global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperScopeManager __backed__tagHelperScopeManager = null;

        /// <summary>
        /// Created on first use so StartTagHelperWritingScope and EndTagHelperWritingScope are only
        /// bound when a tag helper actually runs.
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
        /// Instance attached to the inline script element; it is created freshly each time the foot
        /// section renders.
        /// </summary>
        private global::BTCPayServer.Abstractions.TagHelpers.CSPInlineScriptTagHelper __BTCPayServer_Abstractions_TagHelpers_CSPInlineScriptTagHelper;
        #pragma warning restore 0169

        #pragma warning disable 1998
        /// <summary>
        /// Writes the whole page in document order. Several local values computed at the top are
        /// read both by the markup and by the script literals, so they must be computed before
        /// either.
        /// </summary>
        public async override global::System.Threading.Tasks.Task ExecuteAsync()
        {
            // Combines the localized page title with the raffle name, separated by an em dash.
            ViewData["Title"] = T["wallet.title"] + " — " + Model.Raffle.Name;
            Layout = "_LayoutSimple";
            var raffle = Model.Raffle;
            // A set gives constant-time lookups in the per-ticket loop below, where each chip
            // checks whether its number is one of this buyer's wins.
            var myWinsSet = Model.MyWinningNumbers.ToHashSet();
            // Seeds the script's knownDrawingsCount. The live banner only announces a draw result
            // when a polled count exceeds this, so draws already done at render time are not
            // announced again.
            var initialDrawingsCount = raffle.Drawings.Count;
            var pendingDraw = Model.PendingDraw;
            // The whole "wallet" string pack becomes a JSON object read as L in the script. The
            // script falls back to English text or the key itself when an entry is missing.
            var walletI18n = System.Text.Json.JsonSerializer.Serialize(T.ScriptPack("wallet"));

            WriteLiteral("\n<style>\n.wallet-page { max-width:720px; margin:0 auto; padding:1rem; }\n.wallet-header {\n    background:linear-gradient(135deg,#1a1a2e,#0f3460); color:#fff;\n    border-radius:16px; padding:1.75rem; text-align:center; margin-bottom:1.5rem;\n}\n.wallet-stats { display:flex; justify-content:center; gap:2rem; flex-wrap:wrap; margin-top:1rem; }\n.wallet-stat-value { font-size:1.5rem; font-weight:800; color:#ffd700; }\n.wallet-stat-label { font-size:.75rem; opacity:.7; text-transform:uppercase; }\n.ticket-grid {\n    display:grid; grid-template-columns:repeat(auto-fill, minmax(72px, 1fr)); gap:.5rem;\n    margin:1.25rem 0;\n}\n.ticket-chip {\n    aspect-ratio:1; display:flex; align-items:center; justify-content:center;\n    border-radius:10px; font-weight:800; font-family:monospace; font-size:1.1rem;\n    background:var(--btcpay-bg-secondary); border:2px solid var(--btcpay-body-border-medium);\n    color:var(--btcpay-body-text); transition:transform .2s, box-shadow .2s, border-color .2s;\n}\n.ticket-chip-winner {\n    border-color:#ffd700; background:linear-gradient(13");
            WriteLiteral("5deg,#fff8e0,#ffe566);\n    color:#1a1a2e; box-shadow:0 4px 16px rgba(255,215,0,.35);\n    animation:winGlow 1.5s ease-in-out infinite;\n}\n.ticket-chip-pulse { animation:winPulse .7s ease-out 3; }\n");
            WriteLiteral("@keyframes winPulse {\n    0% { transform:scale(1); box-shadow:0 0 0 0 rgba(255,215,0,.6); }\n    50% { transform:scale(1.15); box-shadow:0 0 0 12px rgba(255,215,0,0); }\n    100% { transform:scale(1); }\n}\n");
            WriteLiteral("@keyframes winGlow {\n    0%, 100% { box-shadow:0 4px 16px rgba(255,215,0,.35); }\n    50% { box-shadow:0 4px 24px rgba(255,215,0,.65); }\n}\n.draw-banner {\n    text-align:center; padding:.75rem; border-radius:10px; margin-bottom:1rem;\n    background:var(--btcpay-bg-secondary); border:1px solid var(--btcpay-body-border-medium);\n}\n.draw-banner.live { border-color:var(--btcpay-primary); }\n.wallet-buy-more { margin-top:.65rem; }\n.wallet-buy-more-link {\n    display:inline-flex; align-items:center; gap:.4rem;\n    font-weight:700; font-size:.95rem;\n    color:var(--btcpay-primary, #f7931a); text-decoration:none;\n}\n.wallet-buy-more-link:hover,\n.wallet-buy-more-link:focus {\n    color:#ffaa00; text-decoration:underline;\n}\n.wallet-buy-more-icon {\n    font-size:1rem; line-height:1; opacity:.9;\n}\n.draw-banner.drawing {\n    border-color:#ffd700;\n    animation:bannerPulse 2s ease-in-out infinite;\n}\n");
            WriteLiteral("@keyframes bannerPulse {\n    0%, 100% { background:var(--btcpay-bg-secondary); }\n    50% { background:rgba(255,215,0,.12); }\n}\n.win-banner {\n    background:linear-gradient(135deg,#14532d,#166534); color:#fff;\n    border-radius:12px; padding:1rem; text-align:center; margin-bottom:1rem;\n}\n.draw-slot-wrap { margin-top:.5rem; }\n.draw-slot-num {\n    display:inline-block; font-size:2rem; font-weight:800; font-family:monospace;\n    color:#ffd700; min-width:4ch; transition:transform .08s;\n}\n.draw-slot-num.spinning { animation:slotShake .12s linear infinite; }\n");
            WriteLiteral("@keyframes slotShake {\n    0%, 100% { transform:translateY(0); }\n    50% { transform:translateY(-2px); }\n}\n.last-drawn-block {\n    text-align:center; margin-bottom:1rem; padding:.75rem;\n    border-radius:12px; background:var(--btcpay-bg-secondary);\n    border:1px solid var(--btcpay-body-border-medium);\n}\n.last-drawn-label {\n    font-size:.75rem; text-transform:uppercase; letter-spacing:.06em;\n    color:var(--btcpay-body-text-muted); margin-bottom:.25rem;\n}\n.last-drawn-num {\n    font-size:2.5rem; font-weight:900; font-family:monospace; color:#ffd700;\n}\n</style>\n\n<div class=\"wallet-page\">\n\n    <div class=\"wallet-header\">\n        <div style=\"font-size:2.5rem\">🎟\uFE0F</div>\n        <h2 class=\"mb-1\">");
            Write(T["wallet.your_tickets"]);
            WriteLiteral("</h2>\n        <p class=\"mb-0\" style=\"opacity:.85\">");
            Write(raffle.Name);
            WriteLiteral("</p>\n");
            // The name line is skipped when the model carries the "—" placeholder, so an anonymous
            // buyer sees no blank line.
            if (Model.DisplayName != "—")
            {
                WriteLiteral("            <p class=\"mb-0 small\" style=\"opacity:.7\">");
                Write(Model.DisplayName);
                WriteLiteral("</p>\n");
            }
            WriteLiteral("        <div class=\"wallet-stats\">\n            <div>\n                <div class=\"wallet-stat-value\">");
            Write(Model.Tickets.Count);
            WriteLiteral("</div>\n                <div class=\"wallet-stat-label\">");
            Write(T["wallet.tickets_count"]);
            WriteLiteral("</div>\n            </div>\n            <div>\n                <div class=\"wallet-stat-value\">");
            Write(Model.PurchaseCount);
            WriteLiteral("</div>\n                <div class=\"wallet-stat-label\">");
            Write(T["wallet.purchases"]);
            // The wins stat is always rendered but hidden when empty, because the script later
            // shows it and updates winsStatValue by id.
            WriteLiteral("</div>\n            </div>\n            <div id=\"winsStatWrap\"");
            BeginWriteAttribute("style", " style=\"", 4777, "\"", 4843, 2);
            WriteAttributeValue("", 4785, "display:", 4785, 8, true);
            WriteAttributeValue("", 4793, Model.MyWinningNumbers.Any() ? "block" : "none", 4793, 50, false);
            EndWriteAttribute();
            WriteLiteral(">\n                <div class=\"wallet-stat-value\" id=\"winsStatValue\">");
            Write(Model.MyWinningNumbers.Count);
            WriteLiteral("</div>\n                <div class=\"wallet-stat-label\">");
            Write(T["wallet.wins"]);
            WriteLiteral("</div>\n            </div>\n        </div>\n    </div>\n\n    <div id=\"lastDrawnBlock\" class=\"last-drawn-block\"");
            // Hidden when there is no last winning number. In that case the nullable value writes
            // nothing and the block holds a bare "#" until the script fills it.
            BeginWriteAttribute("style", " style=\"", 5118, "\"", 5194, 2);
            WriteAttributeValue("", 5126, "display:", 5126, 8, true);
            WriteAttributeValue("", 5134, Model.LastWinningTicketNumber.HasValue ? "block" : "none", 5134, 60, false);
            EndWriteAttribute();
            WriteLiteral(">\n        <div class=\"last-drawn-label\">");
            Write(T["wallet.last_drawn_label"]);
            WriteLiteral("</div>\n        <div id=\"lastDrawnNum\" class=\"last-drawn-num\">#");
            Write(Model.LastWinningTicketNumber);
            WriteLiteral("</div>\n    </div>\n\n    <div id=\"drawBanner\"");
            // The banner always has "draw-banner live". It also gets "drawing", which starts the
            // pulsing animation, when a draw is pending or the raffle status is Drawing.
            BeginWriteAttribute("class", " class=\"", 5399, "\"", 5503, 3);
            WriteAttributeValue("", 5407, "draw-banner", 5407, 11, true);
            WriteAttributeValue(" ", 5418, "live", 5419, 5, true);
            WriteAttributeValue(" ", 5423, pendingDraw != null || raffle.Status == BTCPayServer.Plugins.BTCPayRaffle.Data.Entities.RaffleStatus.Drawing ? "drawing" : "", 5424, 79, false);
            EndWriteAttribute();
            WriteLiteral(">\n        <span id=\"drawBannerText\">\n");
            // Banner text is chosen in priority order: a pending draw wins over every status, then
            // Drawing, Completed, Closed, and anything else counts as sales open. For example, a
            // Drawing raffle with pending draw order 4 shows the in-progress text formatted with
            // 4.
            if (pendingDraw != null)
            {
                Write(T.Format("wallet.draw_in_progress_order", pendingDraw.DrawOrder));
            }
            else if (raffle.Status == BTCPayServer.Plugins.BTCPayRaffle.Data.Entities.RaffleStatus.Drawing)
            {
                Write(T["wallet.draw_watching"]);
            }
            else if (raffle.Status == BTCPayServer.Plugins.BTCPayRaffle.Data.Entities.RaffleStatus.Completed)
            {
                Write(T["wallet.draw_complete"]);
            }
            else if (raffle.Status == BTCPayServer.Plugins.BTCPayRaffle.Data.Entities.RaffleStatus.Closed)
            {
                Write(T["wallet.sales_closed_soon"]);
            }
            else
            {
                Write(T["wallet.sales_open"]);
            }
            WriteLiteral("        </span>\n        <div id=\"buyMoreWrap\" class=\"wallet-buy-more\"");
            BeginWriteAttribute("style", " style=\"", 6090, "\"", 6223, 2);
            WriteAttributeValue("", 6098, "display:", 6098, 8, true);
            // The buy-more link shows only when the raffle is Open, no draw is pending and a URL
            // exists. The script's updateBuyMoreLink repeats the Open and no-pending test on each
            // poll.
            WriteAttributeValue("", 6106, raffle.Status == BTCPayServer.Plugins.BTCPayRaffle.Data.Entities.RaffleStatus.Open && pendingDraw == null && !string.IsNullOrEmpty(Model.BuyMoreUrl) ? "block" : "none", 6106, 117, false);
            EndWriteAttribute();
            WriteLiteral(">\n            <a id=\"buyMoreLink\"");
            BeginWriteAttribute("href", " href=\"", 6257, "\"", 6281, 1);
            WriteAttributeValue("", 6264, Model.BuyMoreUrl, 6264, 17, false);
            EndWriteAttribute();
            // Opens the purchase page in a new tab with noopener and noreferrer, so this page
            // keeps polling and the new page gets no handle back to it.
            WriteLiteral(" class=\"wallet-buy-more-link\"\n               target=\"_blank\" rel=\"noopener noreferrer\"");
            BeginWriteAttribute("title", "\n               title=\"", 6368, "\"", 6420, 1);
            WriteAttributeValue("", 6391, T["wallet.buy_more_new_tab"], 6391, 29, false);
            EndWriteAttribute();
            BeginWriteAttribute("aria-label", " aria-label=\"", 6421, "\"", 6463, 1);
            WriteAttributeValue("", 6434, T["wallet.buy_more_new_tab"], 6434, 29, false);
            EndWriteAttribute();
            WriteLiteral(">\n                🎟\uFE0F ");
            Write(T["wallet.buy_more"]);
            WriteLiteral("\n                <span class=\"wallet-buy-more-icon\" aria-hidden=\"true\">↗</span>\n            </a>\n        </div>\n        <div id=\"drawSlotWrap\" class=\"draw-slot-wrap\"");
            BeginWriteAttribute("style", " style=\"", 6672, "\"", 6733, 2);
            WriteAttributeValue("", 6680, "display:", 6680, 8, true);
            // The slot area shows only while a draw is pending. It starts as "#?" and gets the
            // spinning class, and the script then replaces the text with random numbers every 90
            // ms.
            WriteAttributeValue("", 6688, pendingDraw != null ? "block" : "none", 6688, 45, false);
            EndWriteAttribute();
            WriteLiteral(">\n            <span id=\"drawSlotNum\"");
            BeginWriteAttribute("class", " class=\"", 6770, "\"", 6836, 2);
            WriteAttributeValue("", 6778, "draw-slot-num", 6778, 13, true);
            WriteAttributeValue(" ", 6791, pendingDraw != null ? "spinning" : "", 6792, 44, false);
            EndWriteAttribute();
            WriteLiteral(">#?</span>\n        </div>\n    </div>\n\n    <div id=\"winBanner\" class=\"win-banner\"");
            BeginWriteAttribute("style", " style=\"", 6917, "\"", 6983, 2);
            WriteAttributeValue("", 6925, "display:", 6925, 8, true);
            WriteAttributeValue("", 6933, Model.MyWinningNumbers.Any() ? "block" : "none", 6933, 50, false);
            EndWriteAttribute();
            WriteLiteral(">\n        <strong id=\"winBannerText\">\n");
            // Lists wins in the order the model supplies them. The script sorts them ascending
            // when it rewrites this text.
            if (Model.MyWinningNumbers.Any())
            {
                Write(T.Format("wallet.congrats_wins", string.Join(", ", Model.MyWinningNumbers.Select(n => $"#{n}"))));
            }
            WriteLiteral("        </strong>\n    </div>\n\n    <div class=\"ticket-grid\" id=\"ticketGrid\">\n");
            // Each chip gets the id "chip-" plus its number, because applyState locates chips
            // through that id to toggle the winner class, pulse new wins and avoid adding
            // duplicate chips.
            foreach (var ticket in Model.Tickets)
            {
                var isWin = myWinsSet.Contains(ticket.TicketNumber);
                WriteLiteral("            <div");
                BeginWriteAttribute("class", " class=\"", 7412, "\"", 7466, 2);
                WriteAttributeValue("", 7420, "ticket-chip", 7420, 11, true);
                WriteAttributeValue(" ", 7431, isWin ? "ticket-chip-winner" : "", 7432, 34, false);
                EndWriteAttribute();
                WriteLiteral(" data-number=\"");
                Write(ticket.TicketNumber);
                WriteLiteral("\"");
                BeginWriteAttribute("id", " id=\"", 7497, "\"", 7522, 2);
                WriteAttributeValue("", 7502, "chip-", 7502, 5, true);
                WriteAttributeValue("", 7507, ticket.TicketNumber, 7507, 15, false);
                EndWriteAttribute();
                WriteLiteral(">\n                #");
                Write(ticket.TicketNumber);
                WriteLiteral("\n            </div>\n");
            }
            WriteLiteral("    </div>\n\n");
            // Winning numbers drawn for others are listed only when this buyer has no win. The
            // paragraph is still rendered hidden otherwise, so the script's otherWinners lookup
            // always finds it.
            if (Model.WinningNumbers.Any() && !Model.MyWinningNumbers.Any())
            {
                WriteLiteral("        <p class=\"text-secondary text-center small\" id=\"otherWinners\">\n            ");
                Write(T.Format("wallet.drawn_so_far", string.Join(", ", Model.WinningNumbers.Select(n => $"#{n}"))));
                WriteLiteral("\n        </p>\n");
            }
            else
            {
                WriteLiteral("        <p class=\"text-secondary text-center small\" id=\"otherWinners\" style=\"display:none\"></p>\n");
            }
            WriteLiteral("\n    <p class=\"text-secondary text-center small mt-3\">\n        ");
            Write(T["wallet.bookmark_hint"]);
            WriteLiteral("\n    </p>\n</div>\n\n<canvas id=\"confettiCanvas\"\n        style=\"position:fixed;top:0;left:0;width:100%;height:100%;pointer-events:none;z-index:9999\"></canvas>\n\n");
            // Places the script in the layout's PageFootContent section, so it runs after the page
            // body and all the ids it looks up already exist.
            DefineSection("PageFootContent", async() => {
                WriteLiteral("\n");
                // Wraps the script body in a script element processed by the CSP inline script tag
                // helper; the body is rendered through the delegate passed here.
                __tagHelperExecutionContext = __tagHelperScopeManager.Begin("script", global::Microsoft.AspNetCore.Razor.TagHelpers.TagMode.StartTagAndEndTag, "46669c9b1a0178e65817edfe286a89a096ad20b73d503bf6559a2143c71e1c8e25945", async() => {
                    WriteLiteral("\n(function () {\n    const L = ");
                    // Values are serialized as JSON to form script literals, and Html.Raw keeps
                    // Razor from HTML-encoding the quotes and braces.
                    Write(Html.Raw(walletI18n));
                    WriteLiteral(";\n    const stateUrl = ");
                    Write(Html.Raw(System.Text.Json.JsonSerializer.Serialize(Model.StateUrl)));
                    WriteLiteral(";\n    const buyMoreUrl = ");
                    Write(Html.Raw(System.Text.Json.JsonSerializer.Serialize(Model.BuyMoreUrl)));
                    WriteLiteral(";\n    const initialMyWins = new Set(");
                    Write(Html.Raw(System.Text.Json.JsonSerializer.Serialize(Model.MyWinningNumbers)));
                    WriteLiteral(");\n    const initialTicketNumbers = ");
                    Write(Html.Raw(System.Text.Json.JsonSerializer.Serialize(Model.Tickets.Select(t => t.TicketNumber))));
                    WriteLiteral(";\n    const initialPending = ");
                    // Emits null or an object with drawOrder and revealAt. The script reads either
                    // camelCase or PascalCase names, so this and the polled JSON can share
                    // startPendingSlot.
                    Write(Html.Raw(System.Text.Json.JsonSerializer.Serialize(pendingDraw == null ? null : new { drawOrder = pendingDraw.DrawOrder, revealAt = pendingDraw.RevealAt })));
                    WriteLiteral(";\n    let knownMyWins = new Set(initialMyWins);\n    let knownDrawingsCount = ");
                    // Starting count for the draw-result check in applyState. After every poll it
                    // becomes the latest drawingsCount, including polls that take the pending-draw
                    // branch.
                    Write(initialDrawingsCount);
                    // Helpers and shared state for the poller. arr and str accept camelCase or
                    // PascalCase keys: arr turns anything non-array into an empty array, and str
                    // gives '' when neither key is present. maxTicketHint caps the spinning slot
                    // at the highest ticket number, never below 100. For tickets [3, 250] the slot
                    // shows #1 to #250, and with no tickets it shows #1 to #100. startPendingSlot
                    // clears any running interval before starting one, so repeated pending polls
                    // never stack timers. startConfetti drops 200 pieces from random heights above
                    // the top edge and resets the 5500 ms stop timer on each new win.
                    WriteLiteral(";\n    let slotInterval = null;\n    let pendingRevealAt = null;\n\n    const grid = document.getElementById('ticketGrid');\n    const winBanner = document.getElementById('winBanner');\n    const winBannerText = document.getElementById('winBannerText');\n    const otherWinners = document.getElementById('otherWinners');\n    const drawBanner = document.getElementById('drawBanner');\n    const drawBannerText = document.getElementById('drawBannerText');\n    const buyMoreWrap = document.getElementById('buyMoreWrap');\n    const drawSlotWrap = document.getElementById('drawSlotWrap');\n    const drawSlotNum = document.getElementById('drawSlotNum');\n    const lastDrawnBlock = document.getElementById('lastDrawnBlock');\n    const lastDrawnNum = document.getElementById('lastDrawnNum');\n    const winsStatWrap = document.getElementById('winsStatWrap');\n    const winsStatValue = document.getElementById('winsStatValue');\n\n    const canvas = document.getElementById('confettiCanvas');\n    const ctx2d = canvas.getContext('2d');\n    let confettiAF = null;\n    let confetti = [];\n    let confettiStopTimer = null;\n\n    function arr(data, camel, pascal) {\n        const v = data[camel] ?? data[pascal];\n        return Array.isArray(v) ? v : [];\n    }\n    function str(data, camel, pascal) {\n        return data[camel] ?? data[pascal] ?? '';\n    }\n    function pendingDrawOf(data) {\n        return data.pendingDraw ?? data.PendingDraw ?? null;\n    }\n\n    function updateBuyMoreLink(status, hasPending) {\n        if (!buyMoreWrap || !buyMoreUrl) return;\n        buyMoreWrap.style.display = (status === 'Open' && !hasPending) ? 'block' : 'none';\n    }\n\n    function maxTicketHint(ticketNumbers) {\n        const nums = ticketNumbers.length ? ticketNumbers : initialTicketNumbers;\n        return nums.length ? Math.max(100, ...nums) : 100;\n    }\n\n    function stopPendingSlot() {\n        if (slotInterval) { clearInterval(slotInterval); slotInterval = null; }\n        pendingRevealAt = null;\n        if (drawSlotWrap) drawSlotWrap.style.display = 'none';\n        if (drawSlotNum) drawSlotNum.classList.remove('spinning');\n    }\n\n    function startPendingSlot(pending, ticketNumbers) {\n        const revealAt = pending.revealAt ?? pending.RevealAt;\n        const order = pending.drawOrder ?? pending.DrawOrder;\n        pendingRevealAt = new Date(revealAt).getTime();\n        drawBanner.classList.add('drawing');\n        drawBannerText.textContent = (L.draw_in_progress_order ?? 'Draw #{0} in progress…').replace('{0}', order);\n        if (drawSlotWrap) drawSlotWrap.style.display = 'block';\n        if (drawSlotNum) drawSlotNum.classList.add('spinning');\n        const cap = maxTicketHint(ticketNumbers);\n        if (slotInterval) clearInterval(slotInterval);\n        slotInterval = setInterval(() => {\n            if (drawSlotNum) drawSlotNum.textContent = '#' + (Math.floor(Math.random() * cap) + 1);\n        }, 90);\n    }\n\n    function resizeCanvas() {\n        canvas.width = window.innerWidth;\n        canvas.height = window.innerHeight;\n    }\n    window.addEventListener('resize', resizeCanvas);\n    resizeCanvas();\n\n    const COLORS = ['#f0c040','#ff4444','#44bb44','#4488ff','#ff88ff','#ffaa00','#00cccc'];\n\n    function startConfetti() {\n        if (confettiStopTimer) clearTimeout(confettiStopTimer);\n        confetti = Array.from({ length: 200 }, () => ({\n            x: Math.random() * canvas.width,\n            y: Math.random() * -canvas.height,\n            w: 8 + Math.random() * 12,\n            h: 4 + Math.random() * 6,\n            color: COLORS[Math.floor(Math.random() * COLORS.length)],\n            rot: Math.random() * Math.PI * 2,\n            rs: (Math.random() - .5) * .2,\n            vx: (Math.random() - .5) * 4,\n            vy: 2 + Math.random() * 5,\n            o: 1\n        }));\n        if (!confettiAF) animateConfetti();\n        confettiStopTimer = setTimeout(stopConfetti, 5500);\n    }\n\n");
                    // animateConfetti redraws every frame and wraps pieces that pass the bottom
                    // back to just above the top, so the fall continues until stopConfetti cancels
                    // the frame loop. The fade then lowers each piece's opacity by .04 every 50
                    // ms: from 1 that takes about 25 ticks, roughly 1.25 s, before the interval
                    // clears itself. fmt fills {0}, {1} and so on with its arguments in order,
                    // replacing only the first occurrence of each. updateLastDrawn hides the block
                    // for a null or missing number.
                    WriteLiteral("    function animateConfetti() {\n        ctx2d.clearRect(0, 0, canvas.width, canvas.height);\n        confetti.forEach(p => {\n            p.x += p.vx; p.y += p.vy; p.rot += p.rs;\n            if (p.y > canvas.height) { p.y = -20; p.x = Math.random() * canvas.width; }\n            ctx2d.save();\n            ctx2d.translate(p.x, p.y);\n            ctx2d.rotate(p.rot);\n            ctx2d.globalAlpha = p.o;\n            ctx2d.fillStyle = p.color;\n            ctx2d.fillRect(-p.w / 2, -p.h / 2, p.w, p.h);\n            ctx2d.restore();\n        });\n        confettiAF = requestAnimationFrame(animateConfetti);\n    }\n\n    function stopConfetti() {\n        if (confettiAF) { cancelAnimationFrame(confettiAF); confettiAF = null; }\n        const fade = setInterval(() => {\n            ctx2d.clearRect(0, 0, canvas.width, canvas.height);\n            confetti.forEach(p => {\n                p.o -= .04;\n                if (p.o > 0) {\n                    ctx2d.save();\n                    ctx2d.translate(p.x += p.vx, p.y += p.vy);\n                    ctx2d.rotate(p.rot += p.rs);\n                    ctx2d.globalAlpha = p.o;\n                    ctx2d.fillStyle = p.color;\n                    ctx2d.fillRect(-p.w / 2, -p.h / 2, p.w, p.h);\n                    ctx2d.restore();\n                }\n            });\n            if (confetti.every(p => p.o <= 0)) {\n                clearInterval(fade);\n                ctx2d.clearRect(0, 0, canvas.width, canvas.height);\n            }\n        }, 50);\n    }\n\n    function fmt(key, ...args) {\n        let s = L[key] ?? key;\n        args.forEach((a, i) => { s = s.replace('{' + i + '}', a); });\n        return s;\n    }\n\n    function updateLastDrawn(num) {\n        if (!lastDrawnBlock || !lastDrawnNum) return;\n        if (num == null || num === undefined) {\n            lastDrawnBlock.style.display = 'none';\n            return;\n        }\n        lastDrawnBlock.style.display = 'block';\n        lastDrawnNum.textContent = '#' + num;\n    }\n\n");
                    // applyState turns one polled state into the DOM. While a draw is pending it
                    // only updates the last number, the link and the slot, then returns, so no win
                    // is revealed early. Otherwise it adds chips for unseen tickets and pulses
                    // wins missing from knownMyWins for 2100 ms, which matches three .7 s pulse
                    // cycles. It then shows winners drawn for others. Example: known count 2,
                    // polled count 3 and winning numbers [5, 12, 40] with 40 among the buyer's
                    // wins gives draw_won(3, 40).
                    WriteLiteral("    function applyState(data) {\n        const status = str(data, 'status', 'Status');\n        const myWinsList = arr(data, 'myWinningNumbers', 'MyWinningNumbers');\n        const allWins = arr(data, 'winningNumbers', 'WinningNumbers');\n        const ticketNumbers = arr(data, 'ticketNumbers', 'TicketNumbers');\n        const drawingsCount = data.drawingsCount ?? data.DrawingsCount ?? 0;\n        const lastWin = data.lastWinningTicketNumber ?? data.LastWinningTicketNumber ?? null;\n        const pending = pendingDrawOf(data);\n        const myWins = new Set(myWinsList);\n\n        if (pending) {\n            updateLastDrawn(lastWin);\n            updateBuyMoreLink(status, true);\n            startPendingSlot(pending, ticketNumbers);\n            knownDrawingsCount = drawingsCount;\n            return;\n        }\n        stopPendingSlot();\n        updateLastDrawn(lastWin ?? (allWins.length ? allWins[allWins.length - 1] : null));\n\n        ticketNumbers.forEach(n => {\n            let chip = document.getElementById('chip-' + n);\n            if (!chip) {\n                chip = document.createElement('div');\n                chip.className = 'ticket-chip';\n                chip.id = 'chip-' + n;\n                chip.dataset.number = n;\n                chip.textContent = '#' + n;\n                grid.appendChild(chip);\n            }\n            chip.classList.toggle('ticket-chip-winner', myWins.has(n));\n        });\n\n        let hadNewWin = false;\n        myWins.forEach(n => {\n            if (!knownMyWins.has(n)) {\n                hadNewWin = true;\n                const chip = document.getElementById('chip-' + n);\n                if (chip) {\n                    chip.classList.add('ticket-chip-pulse');\n                    setTimeout(() => chip.classList.remove('ticket-chip-pulse'), 2100);\n                }\n            }\n        });\n        if (hadNewWin) startConfetti();\n        knownMyWins = myWins;\n\n        if (winsStatWrap && winsStatValue) {\n            if (myWins.size) {\n                winsStatWrap.style.display = 'block';\n                winsStatValue.textContent = myWins.size;\n            } else {\n                winsStatWrap.style.display = 'none';\n            }\n        }\n\n        if (myWins.size) {\n            winBanner.style.display = 'block';\n            winBannerText.textContent = fmt('congrats_wins',\n                [...myWins].sort((a, b) => a - b).map(n => '#' + n).join(', '));\n        } else {\n            winBanner.style.display = 'none';\n        }\n\n        if (allWins.length && !myWins.size) {\n            otherWinners.style.display = 'block';\n            otherWinners.textContent = fmt('drawn_so_far', allWins.map(n => '#' + n).join(', '));\n        } else if (allWins.length) {\n            const others = allWins.filter(n => !myWins.has(n));\n            otherWinners.style.display = others.length ? 'block' : 'none';\n            otherWinners.textContent = others.length\n                ? fmt('other_prizes', others.map(n => '#' + n).join(', '))\n                : '';\n        } else {\n            otherWinners.style.display = 'none';\n        }\n\n        drawBanner.classList.toggle('drawing', status === 'Drawing');\n        if (drawingsCount > knownDrawingsCount && allWins.length) {\n            const last = allWins[allWins.length - 1];\n            const won = myWins.has(last);\n            drawBannerText.textContent = won\n                ? fmt('draw_won', drawingsCount, last)\n                : fmt('draw_result', drawingsCount, last);\n        } else if (status === 'Drawing') {\n            drawBannerText.textContent = L.draw_watching ?? 'Draw in progress…';\n        } else if (status === 'Completed') {\n            drawBannerText.textContent = L.draw_complete ?? 'Draw complete';\n        } else if (status === 'Closed') {\n            drawBannerText.textContent = L.sales_closed_soon ?? 'Sales closed';\n        } else if (status === 'Open') {\n            drawBannerText.textContent = L.sales_open ?? 'Sales open';\n        }\n        updateBuyMoreLink(status, false);\n        knownDrawingsCount = drawingsCount;\n    }\n\n");
                    // The poll interval shortens as a reveal nears: 300 ms once revealAt has
                    // passed, 500 ms under 3 s, otherwise 1000 ms while pending. Without a pending
                    // draw it is 2000 ms while Drawing, 3000 ms for Closed or Completed, and 5000
                    // ms otherwise. A 404 stops polling for good, while other failures and
                    // exceptions retry after 5000 ms. The initial pending draw starts spinning
                    // before the first poll, so the slot animates at once.
                    WriteLiteral("    function pollIntervalMs(status, hasPending) {\n        if (hasPending) {\n            if (pendingRevealAt) {\n                const ms = pendingRevealAt - Date.now();\n                if (ms <= 0) return 300;\n                if (ms < 3000) return 500;\n            }\n            return 1000;\n        }\n        if (status === 'Drawing') return 2000;\n        if (status === 'Closed' || status === 'Completed') return 3000;\n        return 5000;\n    }\n\n    let pollTimer = null;\n    async function poll() {\n        try {\n            const res = await fetch(stateUrl, {\n                headers: { 'Accept': 'application/json' },\n                cache: 'no-store',\n                credentials: 'same-origin'\n            });\n            if (res.status === 404) return;\n            if (!res.ok) {\n                pollTimer = setTimeout(poll, 5000);\n                return;\n            }\n            const data = await res.json();\n            applyState(data);\n            const status = str(data, 'status', 'Status');\n            const hasPending = !!pendingDrawOf(data);\n            if (pollTimer) clearTimeout(pollTimer);\n            pollTimer = setTimeout(poll, pollIntervalMs(status, hasPending));\n        } catch (_) {\n            pollTimer = setTimeout(poll, 5000);\n        }\n    }\n\n    if (initialPending) startPendingSlot(initialPending, initialTicketNumbers);\n    poll();\n})();\n");
                }
                );
                // The tag helper must be added to the context before RunAsync so it can process
                // this script element.
                __BTCPayServer_Abstractions_TagHelpers_CSPInlineScriptTagHelper = CreateTagHelper<global::BTCPayServer.Abstractions.TagHelpers.CSPInlineScriptTagHelper>();
                __tagHelperExecutionContext.Add(__BTCPayServer_Abstractions_TagHelpers_CSPInlineScriptTagHelper);
                await __tagHelperRunner.RunAsync(__tagHelperExecutionContext);
                // If the tag helper left the content untouched, the script body from the delegate
                // is rendered into the output before it is written.
                if (!__tagHelperExecutionContext.Output.IsContentModified)
                {
                    await __tagHelperExecutionContext.SetOutputContentAsync();
                }
                Write(__tagHelperExecutionContext.Output);
                // Restores the previous tag helper context; every Begin above needs this matching
                // End.
                __tagHelperExecutionContext = __tagHelperScopeManager.End();
                WriteLiteral("\n");
            }
            );
        }
        #pragma warning restore 1998
        /// <summary>
        /// Localizer behind T: the indexer gives single strings, Format fills placeholders such as
        /// the draw order or number list, and ScriptPack supplies the strings the script uses.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute] public BTCPayServer.Plugins.BTCPayRaffle.Services.RaffleStringLocalizer T { get; private set; } = default!;
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute] public global::Microsoft.AspNetCore.Mvc.ViewFeatures.IModelExpressionProvider ModelExpressionProvider { get; private set; } = default!;
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute] public global::Microsoft.AspNetCore.Mvc.IUrlHelper Url { get; private set; } = default!;
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute] public global::Microsoft.AspNetCore.Mvc.IViewComponentHelper Component { get; private set; } = default!;
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute] public global::Microsoft.AspNetCore.Mvc.Rendering.IJsonHelper Json { get; private set; } = default!;
        /// <summary>
        /// The view uses this for Html.Raw when writing the JSON script literals.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute] public global::Microsoft.AspNetCore.Mvc.Rendering.IHtmlHelper<BTCPayServer.Plugins.BTCPayRaffle.ViewModels.BuyerWalletViewModel> Html { get; private set; } = default!;
    }
}
