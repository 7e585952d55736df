// Stand-in for Syncfusion.Maui.PdfViewer.SfPdfViewer: keeps the PDF it is given (LoadDocument, or
// DocumentSource set to a Stream or byte[]) and shows its size instead of its pages: DocumentLength
// is the byte count and PageCount the number of page objects in the file.
using System.Text;
using System.Text.RegularExpressions;
using Microsoft.Maui.Controls;

namespace Syncfusion.Maui.PdfViewer;

public enum ZoomMode { FitToPage, FitToWidth }

public partial class SfPdfViewer : ContentView
{
    public static readonly BindableProperty DocumentSourceProperty = BindableProperty.Create(nameof(DocumentSource),
        typeof(object), typeof(SfPdfViewer), propertyChanged: (b, _, source) => ((SfPdfViewer)b).Load(source));

    public object? DocumentSource { get => GetValue(DocumentSourceProperty); set => SetValue(DocumentSourceProperty, value); }

    public ZoomMode ZoomMode { get; set; }

    public bool IsToolbarVisible { get; set; }

    public bool IsBookmarkViewVisible { get; set; }

    public int DocumentLength { get; private set; }

    public int PageCount { get; private set; }

    public void LoadDocument(Stream stream) => Load(stream);

    /// <summary>Reads a stream whole, from its start when it can seek.</summary>
    private void Load(object? source)
    {
        var bytes = source as byte[] ?? [];
        if (source is Stream stream)
        {
            if (stream.CanSeek)
                stream.Position = 0;
            using var copy = new MemoryStream();
            stream.CopyTo(copy);
            bytes = copy.ToArray();
        }
        DocumentLength = bytes.Length;
        PageCount = PageObject().Count(Encoding.Latin1.GetString(bytes));
        Content = new Label { Text = $"PDF document: {PageCount} pages, {DocumentLength} bytes" };
    }

    [GeneratedRegex(@"/Type\s*/Page(?![A-Za-z])")]
    private static partial Regex PageObject();
}
