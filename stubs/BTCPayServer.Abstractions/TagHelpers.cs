// Stand-in for the host's Content-Security-Policy tag helpers: no policy is rebuilt, so both pass
// the element through unchanged.
using Microsoft.AspNetCore.Razor.TagHelpers;

namespace BTCPayServer.Abstractions.TagHelpers
{
    public class CSPInlineScriptTagHelper : TagHelper
    {
    }

    public class CSPEventTagHelper : TagHelper
    {
    }
}
