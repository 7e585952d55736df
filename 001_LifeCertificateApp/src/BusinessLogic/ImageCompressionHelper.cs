/*
 * Turns raw image bytes into an upright JPEG of a fixed width, returned either as bytes or as a
 * data URI string. Both public methods decode the bytes, correct orientation through
 * ImageHelper.FixOrientation and scale to targetWidth with the height kept in proportion. They
 * then draw onto a white background and encode through EncodeToJpeg, re-encoding once at quality
 * 75 when the first result is larger than maxBytes.
 */
using SkiaSharp;

namespace LifeCertificateApp.BusinessLogic;

public static class ImageCompressionHelper
{
    public static byte[] CompressImage(byte[] inputImageBytes, int targetWidth = 800, int maxBytes = 1024 * 1000, int initialQuality = 90)
    {
        using var original = SKBitmap.Decode(inputImageBytes);
        if (original == null)
            throw new Exception("Invalid image data!");

        using var bitmap = ImageHelper.FixOrientation(original, inputImageBytes);

        // The width is forced to targetWidth, so small images are enlarged too; for 4000x3000 at
        // 800 the scale is 0.2 and the height 600.
        float scale = (float)targetWidth / bitmap.Width;
        int targetHeight = (int)(bitmap.Height * scale);

        using var resized = new SKBitmap(targetWidth, targetHeight, false);
        using (var canvas = new SKCanvas(resized))
        {
            // The white fill shows under any transparent pixels, since JPEG has no alpha channel.
            canvas.Clear(SKColors.White);

            canvas.DrawBitmap(bitmap, new SKRect(0, 0, targetWidth, targetHeight));
        }

        byte[] jpegBytes = EncodeToJpeg(resized, initialQuality);

        // Only one retry is made, and its output is returned even if it is still above maxBytes.
        if (jpegBytes.Length > maxBytes)
        {
            jpegBytes = EncodeToJpeg(resized, 75);
        }

        return jpegBytes;
    }

    public static string CompressImageToBase64(byte[] inputImageBytes, int targetWidth = 800, int maxBytes = 1024 * 1000, int initialQuality = 90)
    {
        using var original = SKBitmap.Decode(inputImageBytes);
        if (original == null)
            throw new Exception("Invalid image data!");

        using var bitmap = ImageHelper.FixOrientation(original, inputImageBytes);

        float scale = (float)targetWidth / bitmap.Width;
        int targetHeight = (int)(bitmap.Height * scale);

        using var resized = new SKBitmap(targetWidth, targetHeight, false);
        using (var canvas = new SKCanvas(resized))
        {
            canvas.Clear(SKColors.White);

            canvas.DrawBitmap(bitmap, new SKRect(0, 0, targetWidth, targetHeight));
        }

        byte[] jpegBytes = EncodeToJpeg(resized, initialQuality);

        if (jpegBytes.Length > maxBytes)
        {
            jpegBytes = EncodeToJpeg(resized, 75);
        }

        string base64 = Convert.ToBase64String(jpegBytes);

        // The data URI prefix marks the Base64 text as JPEG image content.
        return $"data:image/jpeg;base64,{base64}";
    }

    private static byte[] EncodeToJpeg(SKBitmap bitmap, int quality)
    {
        using var image = SKImage.FromBitmap(bitmap);
        using var data = image.Encode(SKEncodedImageFormat.Jpeg, quality);
        return data.ToArray();
    }
}
