namespace mshtml
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Returning false from this handler suppresses the default context menu.
    /// </summary>
    [TypeIdentifier("3050f1c5-98b5-11cf-bb82-00aa00bdce0b", "mshtml.HTMLDocumentEvents_oncontextmenuEventHandler")]
    public delegate bool HTMLDocumentEvents_oncontextmenuEventHandler();
}
