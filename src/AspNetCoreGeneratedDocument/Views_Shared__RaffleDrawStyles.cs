/*
 * Writes one fixed style block with no dynamic values for the raffle draw page. Its class names
 * are the hooks the draw script toggles: drawing and revealed on the prize label, spinning and
 * stopped on the reel, reveal on the winner panel, prize-1 to prize-3 on the badge, and new-item
 * on list rows. Colours come from the host's CSS variables, most with a literal fallback for when
 * a variable is undefined.
 */
#pragma warning disable 1591

[assembly: global::Microsoft.AspNetCore.Razor.Hosting.RazorCompiledItemAttribute(typeof(global::AspNetCoreGeneratedDocument.Views_Shared__RaffleDrawStyles), @"mvc.1.0.view", @"/Views/Shared/_RaffleDrawStyles.cshtml")]
namespace AspNetCoreGeneratedDocument
{
    #line default
    using global::System;
    using global::System.Collections.Generic;
    using global::System.Linq;
    using global::System.Threading.Tasks;
    using global::Microsoft.AspNetCore.Mvc;
    using global::Microsoft.AspNetCore.Mvc.Rendering;
    using global::Microsoft.AspNetCore.Mvc.ViewFeatures;
#nullable restore
#line 1 "Views/Shared/_RaffleDrawStyles.cshtml"
using BTCPayServer.Plugins.BTCPayRaffle.Services;

#line default
#line hidden
#nullable disable
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorCompiledItemMetadataAttribute("Identifier", "/Views/Shared/_RaffleDrawStyles.cshtml")]
    [global::System.Runtime.CompilerServices.CreateNewOnMetadataUpdateAttribute]
    internal sealed class Views_Shared__RaffleDrawStyles : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<dynamic>
    {
        #pragma warning disable 1998
        public async override global::System.Threading.Tasks.Task ExecuteAsync()
        {
            // The drawing state pulses opacity every 0.8 s for as long as the script leaves that
            // class on the label; revealed switches to the success colour and a larger size.
            WriteLiteral(@"<style>
.raffle-draw-page { max-width: 720px; margin: 0 auto; padding: 1rem; }
.draw-header { text-align: center; margin-bottom: 1.25rem; }
.draw-header h2 { margin-bottom: .35rem; }
.draw-stats {
    display: flex; justify-content: center; gap: 1.5rem; flex-wrap: wrap;
    font-size: .95rem; color: var(--btcpay-body-text-muted);
}
.draw-stats strong { color: var(--btcpay-body-text); }

.draw-arena {
    display: flex; flex-direction: column; align-items: center; gap: 1rem;
    background: var(--btcpay-bg-secondary);
    border: 1px solid var(--btcpay-body-border-medium);
    border-radius: 20px; padding: 1.75rem 1.25rem; position: relative;
    box-shadow: 0 4px 16px rgba(0,0,0,.06);
}
.prize-label {
    font-size: 1.1rem; font-weight: 600; color: var(--btcpay-body-text-muted);
    transition: all .3s; text-align: center;
}
.prize-label.drawing { color: var(--btcpay-primary); animation: drawPulse .8s infinite; }
.prize-label.revealed { color: var(--btcpay-success, #16a34a); font-size: 1.25rem; }
");
            // spinning loops numSpin every 0.09 s with no end; stopped plays numStop once and
            // holds its last frame. The script removes stopped after 400 ms, just after the 0.35 s
            // animation ends.
            WriteLiteral(@"@keyframes drawPulse { 0%,100%{opacity:1}50%{opacity:.4} }

.slot-machine { position: relative; width: 220px; }
.slot-display {
    background: var(--btcpay-bg-tile, #fff);
    border: 3px solid var(--btcpay-primary); border-radius: 14px; padding: 1rem;
    text-align: center; min-height: 120px; display: flex; align-items: center; justify-content: center;
    box-shadow: 0 0 0 3px color-mix(in srgb, var(--btcpay-primary) 12%, transparent);
}
.slot-number {
    font-size: 4rem; font-weight: 900; color: var(--btcpay-primary); font-family: monospace;
    min-width: 140px; display: block; text-align: center;
}
.slot-reel.spinning .slot-number { animation: numSpin .09s linear infinite; }
.slot-reel.stopped  .slot-number { animation: numStop .35s cubic-bezier(.23,1,.32,1) forwards; }
");
            // The number bobs from −6 px to +6 px and dims at both ends, which reads as a rolling
            // reel at this speed.
            WriteLiteral(@"@keyframes numSpin { 0%{transform:translateY(-6px);opacity:.7}50%{transform:translateY(0);opacity:1}100%{transform:translateY(6px);opacity:.7} }
");
            // The landing number starts at 1.2× size and eases down to normal.
            WriteLiteral(@"@keyframes numStop { 0%{transform:scale(1.2)}100%{transform:scale(1)} }
.slot-shine {
    position:absolute;top:0;left:0;right:0;height:50%;
    background:linear-gradient(180deg,rgba(255,255,255,.08),transparent);
    border-radius:14px 14px 0 0; pointer-events:none;
}

.draw-controls-row {
    display: flex; flex-wrap: wrap; align-items: center; justify-content: center; gap: .75rem;
    width: 100%; max-width: 520px;
}
.btn-draw {
    background: linear-gradient(135deg,#f0c040,#e08000);
    color: #1a1a2e; border: none; border-radius: 50px;
    padding: .85rem 2rem; font-size: 1.05rem; font-weight: 800;
    cursor: pointer; text-transform: uppercase;
    box-shadow: 0 6px 20px rgba(240,192,64,.35); transition: all .2s;
}
.btn-draw:hover:not(:disabled) {
    transform:translateY(-2px);
    box-shadow: 0 10px 28px rgba(240,192,64,.5);
}
.btn-draw:disabled {
    background:var(--btcpay-body-border-medium); color:var(--btcpay-body-text-muted);
    cursor:not-allowed; box-shadow:none;
}

.winner-panel {
    disp");
            // The script sets this panel's inline display to none or flex, which overrides the
            // flex set here. The reveal animation's overshooting curve makes the panel pop
            // slightly past full size before it settles.
            WriteLiteral(@"lay:flex; flex-direction:column; align-items:center; gap:.35rem;
    background:var(--btcpay-success-bg, #d1fae5);
    border:2px solid var(--btcpay-success, #16a34a);
    border-radius:14px; padding:1rem 1.75rem; text-align:center; width: 100%; max-width: 400px;
}
.winner-panel.reveal { animation: revealAnim .6s cubic-bezier(.34,1.56,.64,1); }
");
            // Only three badge tiers exist, matching the script's cap of three on the prize class.
            WriteLiteral(@"@keyframes revealAnim { 0%{transform:scale(.5);opacity:0}100%{transform:scale(1);opacity:1} }
.winner-number { font-size:3rem; font-weight:900; color:var(--btcpay-success,#16a34a); font-family:monospace; }
.winner-info   { font-size:1rem; color:var(--btcpay-body-text); }
.winner-prize-badge { font-size:.9rem; font-weight:700; padding:.25rem .85rem; border-radius:20px; }
.winner-prize-badge.prize-1 { background:linear-gradient(135deg,#ffd700,#ffa500); color:#1a1a2e; }
.winner-prize-badge.prize-2 { background:linear-gradient(135deg,#c0c0c0,#a0a0a0); color:#1a1a2e; }
.winner-prize-badge.prize-3 { background:linear-gradient(135deg,#cd7f32,#a05020); color:#fff; }

.drawings-list { display:flex; flex-direction:column; gap:.5rem; }
.drawing-item {
    display:grid; grid-template-columns:2rem 1fr 1fr auto;
    align-items:center; gap:.6rem;
    background:var(--btcpay-bg-tile, #fff); border:1px solid var(--btcpay-body-border-medium);
    border-radius:10px; padding:.6rem .85rem; transition:all .4s;
}
.drawing-item.fi");
            // new-item holds a row 16 px left and transparent; the 0.4 s transition on
            // drawing-item animates it into place once the class is removed.
            WriteLiteral(@"rst-prize { border-color:#f0c040; background:color-mix(in srgb,#ffd700 8%,var(--btcpay-bg-tile,#fff)); }
.drawing-medal { font-size:1.2rem; text-align:center; }
.drawing-item.new-item { transform:translateX(-16px); opacity:0; }
");
            // From 640 px wide the controls stay on one row; below that they may wrap.
            WriteLiteral(@"@media(min-width:640px){
    .draw-controls-row { flex-wrap: nowrap; }
}
");
            // At 600 px or narrower the rows keep three columns, so a fourth child, such as the
            // time in script-added rows, wraps onto a new grid row. Between 601 and 639 px both
            // rules are off: controls may wrap, and rows keep four columns.
            WriteLiteral("@media(max-width:600px){\n    .drawing-item{ grid-template-columns:2rem 1fr 1fr; }\n    .slot-number{font-size:3.25rem;}\n}\n</style>\n");
        }
        #pragma warning restore 1998
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::BTCPayServer.Plugins.BTCPayRaffle.Services.RaffleStringLocalizer T { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.ViewFeatures.IModelExpressionProvider ModelExpressionProvider { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.IUrlHelper Url { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.IViewComponentHelper Component { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.Rendering.IJsonHelper Json { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.Rendering.IHtmlHelper<dynamic> Html { get; private set; }
    }
}
#pragma warning restore 1591
