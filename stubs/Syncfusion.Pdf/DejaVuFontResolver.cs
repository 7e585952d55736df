// Part of the Syncfusion.Pdf stand-in: PdfSharpCore has no built-in standard fonts, so Helvetica
// regular and bold are served as DejaVu Sans from Debian's fonts-dejavu-core.
using PdfSharpCore.Fonts;

namespace Syncfusion.Pdf.Graphics;

internal sealed class DejaVuFontResolver : IFontResolver
{
    private const string Folder = "/usr/share/fonts/truetype/dejavu";
    private const string Regular = "DejaVuSans";
    private const string Bold = "DejaVuSans-Bold";

    internal static void Install()
    {
        if (GlobalFontSettings.FontResolver is not DejaVuFontResolver)
            GlobalFontSettings.FontResolver = new DejaVuFontResolver();
    }

    public string DefaultFontName => Regular;

    public FontResolverInfo ResolveTypeface(string familyName, bool isBold, bool isItalic) =>
        new(isBold ? Bold : Regular);

    public byte[] GetFont(string faceName) => File.ReadAllBytes(Path.Combine(Folder, faceName + ".ttf"));
}
