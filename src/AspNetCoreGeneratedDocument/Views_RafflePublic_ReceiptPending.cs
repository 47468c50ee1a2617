/*
 * Renders the holding page shown while a raffle invoice is still unconfirmed; the model is the
 * invoice id string. It shows a spinner, a fixed message and the id. It also registers a
 * PageFootContent section holding an inline script that reloads the page after four seconds. Each
 * reload requests the same URL again, so this page repeats until that request returns something
 * else.
 */
#pragma warning disable 1591

[assembly: global::Microsoft.AspNetCore.Razor.Hosting.RazorCompiledItemAttribute(typeof(global::AspNetCoreGeneratedDocument.Views_RafflePublic_ReceiptPending), @"mvc.1.0.view", @"/Views/RafflePublic/ReceiptPending.cshtml")]
namespace AspNetCoreGeneratedDocument
{
    #line default
    using System;
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
    #line 6 "D:/BTCPayServer-Plugins/Plugins/BTCPayRaffle/Views/RafflePublic/ReceiptPending.cshtml"
    using Microsoft.AspNetCore.Razor.TagHelpers;

    #line default
    #line 1 "D:/BTCPayServer-Plugins/Plugins/BTCPayRaffle/Views/RafflePublic/ReceiptPending.cshtml"
    using BTCPayServer.Abstractions.TagHelpers;

    #line default
    #line 3 "D:/BTCPayServer-Plugins/Plugins/BTCPayRaffle/Views/RafflePublic/ReceiptPending.cshtml"
    using BTCPayServer.Client;

    #line default
    #line 4 "D:/BTCPayServer-Plugins/Plugins/BTCPayRaffle/Views/RafflePublic/ReceiptPending.cshtml"
    using BTCPayServer.Data;

    #line default
    // Razor page whose model is a plain string, the invoice id, rather than a view model.
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorCompiledItemMetadataAttribute("Identifier", "/Views/RafflePublic/ReceiptPending.cshtml")]
    [global::System.Runtime.CompilerServices.CreateNewOnMetadataUpdateAttribute]
#nullable restore
    internal sealed class Views_RafflePublic_ReceiptPending : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<string>
#nullable disable
    {
        #line hidden
        /// <summary>
        /// Current tag helper context, set by Begin and restored by End around the inline script
        /// element.
        /// </summary>
        private global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperExecutionContext __tagHelperExecutionContext;
        private global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperRunner __tagHelperRunner = new global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperRunner();
        #pragma warning disable 0169
        private string __tagHelperStringValueBuffer;
        #pragma warning restore 0169
        private global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperScopeManager __backed__tagHelperScopeManager = null;
        /// <summary>
        /// Created on first use and bound to the page's writing-scope methods, so the script body
        /// is buffered as tag helper child content.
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
        /// Holds the CSPInlineScriptTagHelper attached to the inline reload script; a new instance
        /// is assigned each time the section renders.
        /// </summary>
        private global::BTCPayServer.Abstractions.TagHelpers.CSPInlineScriptTagHelper __BTCPayServer_Abstractions_TagHelpers_CSPInlineScriptTagHelper;
        #line hidden
        #pragma warning disable 1998
        public override async global::System.Threading.Tasks.Task ExecuteAsync()
        {
            // The title and page text are fixed English strings; this body never calls T.
            ViewData["Title"] = "Processing Payment";
            Layout = "_LayoutSimple";
            // A null model writes nothing inside the code element; the page still renders and
            // keeps reloading.
            var invoiceId = Model;
            WriteLiteral(@"
<style>
.pending-page { max-width:520px; margin:4rem auto; padding:1rem; text-align:center; }
.spinner-ring {
    width:80px; height:80px; margin:0 auto 2rem;
    border:6px solid var(--btcpay-body-border-medium);
    border-top-color:#f7931a; border-radius:50%;
    animation:spin 1s linear infinite;
}
@keyframes spin { to { transform:rotate(360deg); } }
</style>

<div class=""pending-page"">
    <div class=""spinner-ring""></div>
    <h3>Confirming your payment…</h3>
    <p class=""text-secondary"">Your tickets are being allocated. This page will refresh automatically.</p>
    <p class=""text-secondary small mt-3"">Invoice: <code>");
#nullable restore
#line 25 "D:/BTCPayServer-Plugins/Plugins/BTCPayRaffle/Views/RafflePublic/ReceiptPending.cshtml"
                                                 // The invoice id is HTML-encoded on output.
                                                 Write(invoiceId);

#line default
#line hidden
#nullable disable
            WriteLiteral("</code></p>\n</div>\n\n");
            // Registers the section callback. Its body runs when the layout renders
            // PageFootContent, not at this point in ExecuteAsync.
            DefineSection("PageFootContent", async() => {
                WriteLiteral("\n");
                __tagHelperExecutionContext = __tagHelperScopeManager.Begin("script", global::Microsoft.AspNetCore.Razor.TagHelpers.TagMode.StartTagAndEndTag, "53871a213e9678c9b64a179599d508aece50ae9e076482269e07fe1fc6e201564952", async() => {
                    // The timer fires once per page load after 4000 ms. Because every reload runs
                    // the script again, the page refreshes every four seconds with no limit or
                    // back-off.
                    WriteLiteral(@"
// Poll until tickets are allocated (invoice confirmed by watcher)
(function poll() {
    setTimeout(function () { window.location.reload(); }, 4000);
})();
");
                }
                );
                __BTCPayServer_Abstractions_TagHelpers_CSPInlineScriptTagHelper = CreateTagHelper<global::BTCPayServer.Abstractions.TagHelpers.CSPInlineScriptTagHelper>();
                __tagHelperExecutionContext.Add(__BTCPayServer_Abstractions_TagHelpers_CSPInlineScriptTagHelper);
                // Runs the CSP helper on the script element. If the helper did not replace the
                // content, the buffered script body is used as is.
                await __tagHelperRunner.RunAsync(__tagHelperExecutionContext);
                if (!__tagHelperExecutionContext.Output.IsContentModified)
                {
                    await __tagHelperExecutionContext.SetOutputContentAsync();
                }
                Write(__tagHelperExecutionContext.Output);
                // Closes the script's scope and restores the previous context, keeping Begin and
                // End paired.
                __tagHelperExecutionContext = __tagHelperScopeManager.End();
                WriteLiteral("\n");
            }
            );
        }
        #pragma warning restore 1998
        /// <summary>
        /// Injected localizer; this page does not use it.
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
        public global::Microsoft.AspNetCore.Mvc.Rendering.IHtmlHelper<string> Html { get; private set; }
    }
}
#pragma warning restore 1591
