// Stand-in for Syncfusion.Pdf's document and pages (PdfDocument, PdfDocumentPageCollection, PdfPage),
// handed on to PdfSharpCore.
using PdfSharpCore.Drawing;
using Syncfusion.Drawing;
using Syncfusion.Pdf.Graphics;

namespace Syncfusion.Pdf;

public sealed class PdfDocument : IDisposable
{
    private readonly PdfSharpCore.Pdf.PdfDocument document = new();

    public PdfDocument() => Pages = new PdfDocumentPageCollection(document);

    public PdfDocumentPageCollection Pages { get; }

    /// <summary>Writes the whole document to the stream and leaves the stream open.</summary>
    public void Save(Stream stream)
    {
        foreach (var page in Pages)
            page.EndDrawing();
        document.Save(stream, false);
    }

    public void Close(bool completely) => Dispose();

    public void Dispose() => document.Dispose();
}

public sealed class PdfDocumentPageCollection : IEnumerable<PdfPage>
{
    private readonly PdfSharpCore.Pdf.PdfDocument document;
    private readonly List<PdfPage> pages = [];

    internal PdfDocumentPageCollection(PdfSharpCore.Pdf.PdfDocument document) => this.document = document;

    public int Count => pages.Count;

    public PdfPage this[int index] => pages[index];

    /// <summary>Adds an A4 portrait page.</summary>
    public PdfPage Add()
    {
        var page = new PdfPage(document.AddPage());
        pages.Add(page);
        return page;
    }

    public IEnumerator<PdfPage> GetEnumerator() => pages.GetEnumerator();

    System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => GetEnumerator();
}

public sealed class PdfPage
{
    // Margin around the client area: the app's own notes on PdfGenerator's layout give an A4 client
    // area of 535 x 782 points, that is 30 points on each side.
    internal const float Margin = 30;

    private readonly PdfSharpCore.Pdf.PdfPage page;
    private PdfGraphics? graphics;

    internal PdfPage(PdfSharpCore.Pdf.PdfPage page) => this.page = page;

    /// <summary>One graphics object per page; its origin is the top left of the client area.</summary>
    public PdfGraphics Graphics => graphics ??= new PdfGraphics(XGraphics.FromPdfPage(page), Margin);

    public SizeF GetClientSize() =>
        new((float)page.Width.Point - 2 * Margin, (float)page.Height.Point - 2 * Margin);

    internal void EndDrawing()
    {
        graphics?.Dispose();
        graphics = null;
    }
}
