/*
 * Embedded interop delegate type for handling the HTML document's oncontextmenu event; the handler
 * returns a bool to the caller.
 */
using System.Runtime.InteropServices;
using System.Security;
namespace mshtml
{
    #pragma warning disable 1591
    [TypeIdentifier("3050f1c5-98b5-11cf-bb82-00aa00bdce0b", "mshtml.HTMLDocumentEvents_oncontextmenuEventHandler")]
    public delegate bool HTMLDocumentEvents_oncontextmenuEventHandler();
}
