// Stand-in for the mshtml interop types (no package for them is served here). Only what
// GetSelectedText reads; under Mono the WebBrowser has no HTML document to hand them out.
namespace mshtml
{
    public interface IHTMLDocument2
    {
        IHTMLSelectionObject selection { get; }
    }

    public interface IHTMLSelectionObject
    {
        object createRange();
    }

    public interface IHTMLTxtRange
    {
        string text { get; set; }
    }
}
