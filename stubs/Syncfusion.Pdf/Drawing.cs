// Stand-in for Syncfusion.Drawing (shipped in Syncfusion's compression library): the point, size,
// rectangle and colour values PdfGenerator passes to the PDF calls.
namespace Syncfusion.Drawing;

public readonly record struct PointF(float X, float Y);

public readonly record struct SizeF(float Width, float Height);

public readonly record struct RectangleF(float X, float Y, float Width, float Height);

public readonly record struct Color(byte R, byte G, byte B)
{
    public static Color FromArgb(int red, int green, int blue) => new((byte)red, (byte)green, (byte)blue);
}
