/*
 * Renders one inline script, run through the CSP inline-script tag helper, that drives the raffle
 * draw page in the browser. ExecuteAsync first turns the localizer's "draw" script pack into JSON
 * and embeds it as the constant L, so every UI string falls back to an English default when its
 * key is absent. The script posts to the draw button's data-draw-url with the antiforgery token
 * and spins the number reel until the returned ticket number lands. It then reveals the winner,
 * prepends the draw to the list, shows the undo form, lowers the eligible count and runs confetti.
 * The isDrawing flag and the disabled button together block a second draw until a failure or the
 * 9-second reset clears them.
 */
#pragma warning disable 1591

[assembly: global::Microsoft.AspNetCore.Razor.Hosting.RazorCompiledItemAttribute(typeof(global::AspNetCoreGeneratedDocument.Views_Shared__RaffleDrawScript), @"mvc.1.0.view", @"/Views/Shared/_RaffleDrawScript.cshtml")]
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
#line 1 "Views/Shared/_RaffleDrawScript.cshtml"
using System.Text.Json;

#line default
#line hidden
#nullable restore
#line 2 "Views/Shared/_RaffleDrawScript.cshtml"
using BTCPayServer.Plugins.BTCPayRaffle.Services;

#line default
#line hidden
#nullable disable
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorCompiledItemMetadataAttribute("Identifier", "/Views/Shared/_RaffleDrawScript.cshtml")]
    [global::System.Runtime.CompilerServices.CreateNewOnMetadataUpdateAttribute]
    internal sealed class Views_Shared__RaffleDrawScript : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<dynamic>
    {
        /// <summary>
        /// Holds the script element's context from Begin until End at the close of ExecuteAsync,
        /// which hands back the enclosing context.
        /// </summary>
        private global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperExecutionContext __tagHelperExecutionContext;
        private global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperRunner __tagHelperRunner = new global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperRunner();
        private string __tagHelperStringValueBuffer;
        private global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperScopeManager __backed__tagHelperScopeManager = null;
        /// <summary>
        /// Built on first access and bound to the start and end writing-scope callbacks, so the
        /// script body's output is captured for the tag helper instead of going straight to the
        /// response.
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
        /// Created anew on every render, then attached to the script element's context before the
        /// runner executes.
        /// </summary>
        private global::BTCPayServer.Abstractions.TagHelpers.CSPInlineScriptTagHelper __BTCPayServer_Abstractions_TagHelpers_CSPInlineScriptTagHelper;
        #pragma warning disable 1998
        public async override global::System.Threading.Tasks.Task ExecuteAsync()
        {
#nullable restore
#line 3 "Views/Shared/_RaffleDrawScript.cshtml"

    // The pack is serialized to JSON and later written through Html.Raw, so the JSON text becomes
    // a JavaScript object literal in the script source rather than an encoded string.
    var i18nJson = JsonSerializer.Serialize(T.ScriptPack("draw"));

#line default
#line hidden
#nullable disable
            // Opens a start-and-end-tag script element; the async lambda is its body, which runs
            // only when the content is requested after the tag helpers have run.
            __tagHelperExecutionContext = __tagHelperScopeManager.Begin("script", global::Microsoft.AspNetCore.Razor.TagHelpers.TagMode.StartTagAndEndTag, "0c9949abd7a3909e9aa40254c4af517248209673a39dbef36f800b1d389287233670", async() => {
                WriteLiteral(@"
'use strict';
(function(){
    const L = ");
#nullable restore
#line 9 "Views/Shared/_RaffleDrawScript.cshtml"
      Write(Html.Raw(i18nJson));

#line default
#line hidden
#nullable disable
                // The function returns before attaching any handler when drawBtn or the canvas is
                // missing; the other elements are not checked, so they must exist whenever drawBtn
                // does.
                WriteLiteral(@";
    let isDrawing = false;
    const drawBtn    = document.getElementById('drawBtn');
    const slotReel   = document.getElementById('slotReel');
    const currentNum = document.getElementById('currentNumber');
    const prizeLabel = document.getElementById('prizeLabel');
    const winPanel   = document.getElementById('winnerPanel');
    const winNum     = document.getElementById('winnerNumber');
    const winInfo    = document.getElementById('winnerInfo');
    const winBadge   = document.getElementById('winnerPrizeBadge');
    const drawList   = document.getElementById('drawingsList');
    const eligibleEl = document.getElementById('eligibleCount');
    const canvas     = document.getElementById('confettiCanvas');
    if (!drawBtn || !canvas) return;
    const ctx2d      = canvas.getContext('2d');
    let   confettiAF = null;
    let   confetti   = [];

    function csrfToken() {
        return document.querySelector('input[name=""__RequestVerificationToken""]')?.value ?? '';
    }

    function showUndoForm");
                // The undo form and its button are each optional: the form loses d-none and the
                // button is re-enabled only if present; the click handler below resets the UI and
                // bails out on any reply whose success is false.
                WriteLiteral(@"() {
        const form = document.getElementById('undoForm');
        const btn = document.getElementById('undoBtn');
        if (form) form.classList.remove('d-none');
        if (btn) btn.disabled = false;
    }

    drawBtn.addEventListener('click', async () => {
        if (isDrawing) return;
        isDrawing = true;
        drawBtn.disabled = true;
        winPanel.style.display = 'none';
        prizeLabel.textContent = L.drawing ?? 'Drawing…';
        prizeLabel.className = 'prize-label drawing';

        try {
            const res = await fetch(drawBtn.dataset.drawUrl, {
                method: 'POST',
                headers: {
                    'RequestVerificationToken': csrfToken(),
                    'X-Requested-With': 'XMLHttpRequest'
                }
            });
            const data = await res.json();

            if (!data.success) {
                alert(data.error ?? (L.failed ?? 'Draw failed'));
                prizeLabel.textContent = L.ready ?? 'Ready to draw';
            ");
                // On success the reel animation is awaited before reveal, so the winner never
                // shows mid-spin. Remaining is the eligible text minus one: 3 becomes 2 and a 9000
                // ms timer re-arms the button, while 1 becomes 0 and the button stays locked with
                // isDrawing left true. Text that is not a number gives NaN, which also takes the
                // locked branch. Confetti is stopped at 5500 ms, before any re-arm.
                WriteLiteral(@"    prizeLabel.className = 'prize-label';
                isDrawing = false;
                drawBtn.disabled = false;
                return;
            }

            await animateSlot(data.ticketNumber);
            revealWinner(data);
            prependDrawingItem(data);
            showUndoForm();

            const remaining = parseInt(eligibleEl.textContent, 10) - 1;
            eligibleEl.textContent = remaining;
            startConfetti();
            setTimeout(stopConfetti, 5500);

            if (remaining > 0) {
                setTimeout(() => {
                    isDrawing = false;
                    drawBtn.disabled = false;
                    currentNum.textContent = '?';
                    winPanel.style.display = 'none';
                    prizeLabel.textContent = L.ready_next ?? 'Ready for next draw';
                    prizeLabel.className = 'prize-label';
                }, 9000);
            } else {
                const span = drawBtn.querySelector('span');
                if");
                // A thrown fetch or JSON parse error re-enables drawing. animateSlot counts
                // frames, not time: 5600 ms at 60 FPS gives 336 frames, so on a 120 Hz display it
                // lasts about half as long. changeEvery is round(progress² × 28), so the shown
                // number changes on every frame early, every 7th frame at the midpoint and every
                // 28th at the end. Past 90% the fake values sit within ±15 × (1 − progress) of the
                // winner, so at 95% they are within about one; earlier they range from 1 up to
                // max(100, winner + 50).
                WriteLiteral(" (span) span.textContent = \'✅ \' + (L.all_drawn ?? \'All prizes drawn\');\n            }\n        } catch (e) {\n            console.error(e);\n            alert(L.network_error ?? \'Network error\');\n            isDrawing = false;\n            drawBtn.disabled = false;\n        }\n    });\n\n    async function animateSlot(finalNumber) {\n        const DURATION = 5600, FPS = 60;\n        const totalFrames = (DURATION / 1000) * FPS;\n        slotReel.classList.add(\'spinning\');\n        return new Promise(resolve => {\n            let frame = 0;\n            function tick() {\n                frame++;\n                const progress = frame / totalFrames;\n                const changeEvery = Math.max(1, Math.round(progress * progress * 28));\n                if (frame % changeEvery === 0) {\n                    const fake = progress > .9\n                        ? Math.max(1, finalNumber + Math.round((Math.random()-.5) * (1-progress) * 30))\n                        : Math.floor(Math.random() * Math.max(100, finalNumber + 50)) + 1;\n      ");
                // The last frame always shows the real number, and the promise resolves only after
                // the 400 ms stopped phase, so the caller's next steps wait for the reel to
                // settle.
                WriteLiteral(@"              currentNum.textContent = fake;
                }
                if (frame < totalFrames) requestAnimationFrame(tick);
                else {
                    currentNum.textContent = finalNumber;
                    slotReel.classList.remove('spinning');
                    slotReel.classList.add('stopped');
                    setTimeout(() => { slotReel.classList.remove('stopped'); resolve(); }, 400);
                }
            }
            requestAnimationFrame(tick);
        });
    }

    function revealWinner(data) {
        winNum.textContent = '#' + data.ticketNumber;
        const parts = [];
        if (data.winnerName && data.winnerName !== '—') parts.push(data.winnerName);
        if (data.winnerEmail) parts.push(data.winnerEmail);
        winInfo.textContent = parts.length ? parts.join(' · ') : (L.anonymous ?? 'Anonymous');
        const order = data.drawOrder;
        winBadge.textContent = (L.draw_number ?? 'Draw #{0}').replace('{0}', order);
        winBadge.className = '");
                // Math.min caps the badge class at prize-3, so draw 5 gets prize-3 styling. The
                // reveal class is removed after 700 ms, once the stylesheet's 0.6 s animation has
                // finished, so the next draw can replay it. prependDrawingItem drops the
                // no-drawings placeholder the first time a draw is added.
                WriteLiteral(@"winner-prize-badge prize-' + Math.min(order, 3);
        winPanel.style.display = 'flex';
        winPanel.classList.add('reveal');
        setTimeout(() => winPanel.classList.remove('reveal'), 700);
        prizeLabel.textContent = '🎉 ' + (L.winner_drawn ?? 'Winner drawn!');
        prizeLabel.className = 'prize-label revealed';
    }

    function prependDrawingItem(data) {
        const noMsg = document.getElementById('noDrawingsMsg');
        if (noMsg) noMsg.remove();
        const item = document.createElement('div');
        item.className = 'drawing-item new-item';
        const ticketTpl = L.ticket_number ?? 'Ticket #{0}';
        const drawTpl = L.draw_number ?? 'Draw #{0}';
        item.innerHTML = `
            <div class=""drawing-medal"">🎖️</div>
            <div>${drawTpl.replace('{0}', data.drawOrder)}</div>
            <div>${ticketTpl.replace('{0}', data.ticketNumber)}</div>
            <div class=""text-secondary small"">${new Date(data.drawnAt).toLocaleTimeString()}</div>
        `;
        ");
                // Inserting before firstChild keeps the newest draw on top. new-item is removed on
                // the frame after next, so the item is first painted offset and transparent and
                // then slides into place. The canvas is resized to the window now and on every
                // resize.
                WriteLiteral(@"drawList.insertBefore(item, drawList.firstChild);
        requestAnimationFrame(() => requestAnimationFrame(() => item.classList.remove('new-item')));
    }

    function resize() { canvas.width = innerWidth; canvas.height = innerHeight; }
    window.addEventListener('resize', resize);
    resize();

    const COLORS = ['#f0c040','#ff4444','#44bb44','#4488ff','#ff88ff','#ffaa00','#00cccc'];

    function startConfetti() {
        confetti = Array.from({length: 200}, () => ({
            x: Math.random() * canvas.width, y: Math.random() * -canvas.height,
            w: 8 + Math.random()*12, h: 4 + Math.random()*6,
            color: COLORS[Math.floor(Math.random()*COLORS.length)],
            rot: Math.random() * Math.PI * 2,
            rs: (Math.random()-.5)*.2,
            vx: (Math.random()-.5)*4,
            vy: 2 + Math.random()*5,
            o: 1
        }));
        animateConfetti();
    }

    function animateConfetti() {
        ctx2d.clearRect(0,0,canvas.width,canvas.height);
        confetti.forEach(p => {
            p.x+=p");
                // Each confetti frame advances every particle and schedules the next one, keeping
                // its id in confettiAF. startConfetti creates 200 particles above the top edge. A
                // particle that falls below the bottom is moved to y = -20 at a new random x, so
                // the stream never ends by itself.
                WriteLiteral(@".vx; p.y+=p.vy; p.rot+=p.rs;
            if (p.y > canvas.height) { p.y = -20; p.x = Math.random()*canvas.width; }
            ctx2d.save(); ctx2d.translate(p.x,p.y); ctx2d.rotate(p.rot);
            ctx2d.globalAlpha = p.o; ctx2d.fillStyle = p.color;
            ctx2d.fillRect(-p.w/2,-p.h/2,p.w,p.h); ctx2d.restore();
        });
        confettiAF = requestAnimationFrame(animateConfetti);
    }

    function stopConfetti() {
        if (confettiAF) { cancelAnimationFrame(confettiAF); confettiAF = null; }
        const fade = setInterval(() => {
            ctx2d.clearRect(0,0,canvas.width,canvas.height);
            confetti.forEach(p => {
                p.o -= .04;
                if (p.o > 0) {
                    ctx2d.save(); ctx2d.translate(p.x+=p.vx, p.y+=p.vy);
                    ctx2d.rotate(p.rot+=p.rs); ctx2d.globalAlpha=p.o;
                    ctx2d.fillStyle=p.color; ctx2d.fillRect(-p.w/2,-p.h/2,p.w,p.h); ctx2d.restore();
                }
            });
            if (confetti.every(p=>p.o<");
                // stopConfetti cancels the loop, then every 50 ms lowers each particle's opacity
                // by 0.04, about 25 ticks or 1.25 s. The interval is cleared and the canvas wiped
                // once every particle has reached zero.
                WriteLiteral("=0)) { clearInterval(fade); ctx2d.clearRect(0,0,canvas.width,canvas.height); }\n        }, 50);\n    }\n})();\n");
            }
            );
            // The helper is added to the context and the runner executes; if no helper changed the
            // content, SetOutputContentAsync runs the body lambda to fill it, and the finished
            // element is written before the scope ends.
            __BTCPayServer_Abstractions_TagHelpers_CSPInlineScriptTagHelper = CreateTagHelper<global::BTCPayServer.Abstractions.TagHelpers.CSPInlineScriptTagHelper>();
            __tagHelperExecutionContext.Add(__BTCPayServer_Abstractions_TagHelpers_CSPInlineScriptTagHelper);
            await __tagHelperRunner.RunAsync(__tagHelperExecutionContext);
            if (!__tagHelperExecutionContext.Output.IsContentModified)
            {
                await __tagHelperExecutionContext.SetOutputContentAsync();
            }
            Write(__tagHelperExecutionContext.Output);
            __tagHelperExecutionContext = __tagHelperScopeManager.End();
            WriteLiteral("\n");
        }
        #pragma warning restore 1998
        /// <summary>
        /// Supplies the ScriptPack read at the start of ExecuteAsync.
        /// </summary>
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
