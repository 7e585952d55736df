// Stand-in for Syncfusion.Pdf.Graphics: drawing text and images on a page, standard fonts, brushes
// and bitmaps, handed on to PdfSharpCore.
using PdfSharpCore.Drawing;
using PdfSharpCore.Drawing.Layout;
using PdfSharpCore.Drawing.Layout.enums;
using Syncfusion.Drawing;

namespace Syncfusion.Pdf.Graphics;

public sealed class PdfGraphics : IDisposable
{
    private readonly XGraphics graphics;

    internal PdfGraphics(XGraphics graphics, float margin)
    {
        this.graphics = graphics;
        graphics.TranslateTransform(margin, margin);
    }

    /// <summary>Draws one line of text whose top left corner is at the point.</summary>
    public void DrawString(string text, PdfStandardFont font, PdfBrush brush, PointF point) =>
        graphics.DrawString(text, font.Font, brush.Brush, new XPoint(point.X, point.Y), XStringFormats.TopLeft);

    /// <summary>Draws text wrapped to the rectangle's width, from its top left corner.</summary>
    public void DrawString(string text, PdfStandardFont font, PdfBrush brush, RectangleF bounds) =>
        new XTextFormatter(graphics).DrawString(text, font.Font, brush.Brush,
            new XRect(bounds.X, bounds.Y, bounds.Width, bounds.Height),
            new TextFormatAlignment { Horizontal = XParagraphAlignment.Left, Vertical = XVerticalAlignment.Top });

    public void DrawImage(PdfBitmap image, RectangleF bounds) =>
        graphics.DrawImage(image.Image, bounds.X, bounds.Y, bounds.Width, bounds.Height);

    public void Dispose() => graphics.Dispose();
}

public enum PdfFontFamily { Helvetica }

public enum PdfFontStyle { Regular, Bold }

public sealed class PdfStandardFont
{
    static PdfStandardFont() => DejaVuFontResolver.Install();

    public PdfStandardFont(PdfFontFamily family, float size, PdfFontStyle style = PdfFontStyle.Regular)
    {
        Size = size;
        Font = new XFont(family.ToString(), size, style == PdfFontStyle.Bold ? XFontStyle.Bold : XFontStyle.Regular);
    }

    public float Size { get; }

    internal XFont Font { get; }

    /// <summary>The size of one line of the text in this font.</summary>
    public SizeF MeasureString(string text)
    {
        var size = XGraphics.CreateMeasureContext(new XSize(2000, 2000), XGraphicsUnit.Point, XPageDirection.Downwards)
            .MeasureString(text, Font);
        return new SizeF((float)size.Width, (float)size.Height);
    }
}

public class PdfBrush
{
    internal PdfBrush(XBrush brush) => Brush = brush;

    internal XBrush Brush { get; }
}

public sealed class PdfSolidBrush(Color color) : PdfBrush(new XSolidBrush(XColor.FromArgb(color.R, color.G, color.B)));

public static class PdfBrushes
{
    public static PdfBrush Black => new(XBrushes.Black);
    public static PdfBrush DarkBlue => new(XBrushes.DarkBlue);
    public static PdfBrush Gray => new(XBrushes.Gray);
    public static PdfBrush Red => new(XBrushes.Red);
}

/// <summary>A JPEG or PNG image. The bytes are read at once, so the caller may dispose the stream.</summary>
public sealed class PdfBitmap
{
    private readonly byte[] bytes;
    private XImage? image;

    public PdfBitmap(Stream stream)
    {
        using var buffer = new MemoryStream();
        stream.CopyTo(buffer);
        bytes = buffer.ToArray();
        var info = SixLabors.ImageSharp.Image.Identify(bytes)
            ?? throw new ArgumentException("The stream holds no image in a known format.", nameof(stream));
        Width = info.Width;
        Height = info.Height;
    }

    /// <summary>Width in pixels.</summary>
    public int Width { get; }

    /// <summary>Height in pixels.</summary>
    public int Height { get; }

    internal XImage Image => image ??= XImage.FromStream(() => new MemoryStream(bytes));
}
