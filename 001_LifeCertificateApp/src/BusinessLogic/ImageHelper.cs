/*
 * SkiaSharp helpers that decode, reorient, scale, filter and re-encode images.
 * CompressAndResizeImage and ResizeJpeg take encoded bytes and return JPEG bytes. CompressImage
 * shrinks an already decoded bitmap to WebP under a size budget, and SKBitmapToByteArray encodes a
 * bitmap in any format. FixOrientation reads the origin stored in the encoded bytes and redraws
 * the decoded bitmap upright; ImageCompressionHelper calls it too. The pixel filters each build a
 * new bitmap with GetPixel and SetPixel.
 */
using SkiaSharp;
namespace LifeCertificateApp.BusinessLogic;
public class ImageHelper
{
    public static byte[] CompressAndResizeImage(byte[] imageBytes, int maxWidth = 1024, int quality = 75, bool convertToGrayscale = false, bool despeckle = false, bool enhanceContrast = false, bool fixOrientation = false)
{
    using (var inputStream = new MemoryStream(imageBytes))
    using (var original = SKBitmap.Decode(inputStream))
    {
        var fixedBitmap = fixOrientation ? ImageHelper.FixOrientation(original, imageBytes) : original;
        // A rotated copy is a new bitmap of its own, disposed here.
        using var rotatedBitmap = fixedBitmap != original ? fixedBitmap : null;

        // Width is capped at maxWidth but never raised; 3000x2000 with maxWidth 1024 gives a scale
        // of 0.3413 and a height of 682 after truncation.
        int newWidth = Math.Min(maxWidth, fixedBitmap.Width);
        var scale = (float)newWidth / fixedBitmap.Width;
        int newHeight = (int)(fixedBitmap.Height * scale);

        using var resized = fixedBitmap.Resize(new SKImageInfo(newWidth, newHeight), SKFilterQuality.Medium);
        if (resized == null)
            throw new Exception("Failed to resize image.");

        // Grayscale conversion runs after resizing, so it visits only the smaller number of
        // pixels.
        using var finalBitmap = convertToGrayscale ? ToGrayscale(resized) : resized;

        using var image = SKImage.FromBitmap(finalBitmap);
        using var data = image.Encode(SKEncodedImageFormat.Jpeg, quality);
        return data.ToArray();
    }
}

/// <summary>
/// Builds a new bitmap for the caller and leaves source unchanged. The weights sum to 1.0, so the
/// result stays within 0 to 255; pure red (255,0,0) gives 76.5, truncated to 76.
/// </summary>
static SKBitmap ToGrayscale(SKBitmap source)
    {
        var grayscaleBitmap = new SKBitmap(source.Width, source.Height, false);

        for (int y = 0; y < source.Height; y++)
        {
            for (int x = 0; x < source.Width; x++)
            {
                var color = source.GetPixel(x, y);

                // Luminance formula
                var gray = (byte)(0.3 * color.Red + 0.59 * color.Green + 0.11 * color.Blue);

                grayscaleBitmap.SetPixel(x, y, new SKColor(gray, gray, gray));
            }
        }

        return grayscaleBitmap;
    }
	
    /// <summary>
    /// Reads only the red channel, so it expects a gray input, and it writes gray output. Each
    /// value v becomes 1.5v minus 20, clamped to 0 to 255: 10 gives 0, 100 gives 130 and 200 gives
    /// 255.
    /// </summary>
    static SKBitmap EnhanceContrast(SKBitmap source)
    {
        var resultBitmap = new SKBitmap(source.Width, source.Height, false);

        float factor = 1.5f; // contrast multiplier
        float bias = -20;    // shifts brightness down (optional)

        for (int y = 0; y < source.Height; y++)
        {
            for (int x = 0; x < source.Width; x++)
            {
                var pixel = source.GetPixel(x, y);

                // Convert RGB to brightness value
                float brightness = pixel.Red;

                // Apply contrast adjustment
                brightness = (factor * brightness) + bias;
                brightness = Math.Clamp(brightness, 0, 255);

                byte newValue = (byte)brightness;
                resultBitmap.SetPixel(x, y, new SKColor(newValue, newValue, newValue));
            }
        }

        return resultBitmap;
    }
    /// <summary>
    /// Replaces each pixel with the mean red value of its 3x3 neighbourhood; for example, nine
    /// values summing to 1000 give 111 by integer division. The loops start at 1 and stop one short
    /// of each edge so that every neighbour lies inside the bitmap, which leaves the outermost rows
    /// and columns unwritten.
    /// </summary>
    static SKBitmap ApplyDespeckle(SKBitmap bitmap)
    {
        var result = new SKBitmap(bitmap.Width, bitmap.Height);

        for (int y = 1; y < bitmap.Height - 1; y++)
        {
            for (int x = 1; x < bitmap.Width - 1; x++)
            {
                int sum = 0;

                for (int j = -1; j <= 1; j++)
                {
                    for (int i = -1; i <= 1; i++)
                    {
                        var px = bitmap.GetPixel(x + i, y + j);
                        sum += px.Red; // Since it's grayscale, use Red channel
                    }
                }

                byte avg = (byte)(sum / 9);
                result.SetPixel(x, y, new SKColor(avg, avg, avg));
            }
        }

        return result;
    }


    /// <summary>
    /// Fits the image inside maxWidth by maxHeight, keeping its aspect ratio by using the tighter
    /// of the two ratios: 4000x3000 into 1600x1600 gives min(0.4, 0.533) = 0.4, so the result is
    /// 1600x1200.
    /// </summary>
    public static byte[] ResizeJpeg(byte[] imageBytes, int maxWidth, int maxHeight, int quality = 80)
    {
        using var streamManaged = new SKManagedStream(new MemoryStream(imageBytes));
        using var original = SKBitmap.Decode(streamManaged);
        // Bytes that cannot be decoded are handed back untouched rather than causing an exception.
        if (original == null) return imageBytes;

        float scaleFactor = Math.Min((float)maxWidth / original.Width, (float)maxHeight / original.Height);
        // Images already within the box come back as the original bytes without re-encoding, so
        // the result is JPEG only when a resize happened.
        if (scaleFactor >= 1) return imageBytes; // No need to resize

        int newWidth = (int)(original.Width * scaleFactor);
        int newHeight = (int)(original.Height * scaleFactor);

        using var resized = original.Resize(new SKImageInfo(newWidth, newHeight), SKFilterQuality.Medium);
        using var image = SKImage.FromBitmap(resized);
        using var data = image.Encode(SKEncodedImageFormat.Jpeg, quality);
        return data.ToArray();
    }

    /// <summary>
    /// Scales to 80% and encodes as WebP, lowering quality by qualityStep until the output fits
    /// maxFileSize or the next quality would fall below minQuality. With the defaults it tries 80,
    /// 75 and so on down to 10, at most 15 encodings, and it returns the last one even if that is
    /// still too large.
    /// </summary>
    public static byte[] CompressImage(SKBitmap image, int maxFileSize = 15000, int initialQuality = 80, int minQuality = 10, int qualityStep = 5)
    {
        byte[] compressedImageBytes;
        var quality = initialQuality;

        // 1. Scale down image to 80% of original size
        int newWidth = (int)(image.Width * 0.8);
        int newHeight = (int)(image.Height * 0.8);

        using var scaledBitmap = new SKBitmap(newWidth, newHeight, isOpaque: false);
        using (var canvas = new SKCanvas(scaledBitmap))
        {
            // Drawing into the smaller destination rectangle performs the 80% downscale.
            canvas.DrawBitmap(image, new SKRect(0, 0, newWidth, newHeight));
        }

        do
        {
            using var img = SKImage.FromBitmap(scaledBitmap);
            using var data = img.Encode(SKEncodedImageFormat.Webp, quality);
            compressedImageBytes = data.ToArray();

            // The decrement comes after encoding, so the loop test checks the quality the next
            // pass would use.
            quality -= qualityStep;

        } while (compressedImageBytes.Length > maxFileSize && quality >= minQuality);

        return compressedImageBytes;
    }

    public static byte[] SKBitmapToByteArray(SKBitmap bitmap, SKEncodedImageFormat format = SKEncodedImageFormat.Png, int quality = 100)
    {
        using (var image = SKImage.FromBitmap(bitmap))
        using (var data = image.Encode(format, quality))
        {
            return data.ToArray();
        }
    }
    /// <summary>
    /// Returns the very same bitmap when no change is needed or anything fails; otherwise it
    /// returns a new bitmap that the caller must dispose alongside the original. The orientation
    /// comes from the codec's encoded origin read from imageData, so imageData must be the bytes
    /// that bitmap was decoded from.
    /// </summary>
    public static SKBitmap FixOrientation(SKBitmap bitmap, byte[] imageData)
    {
        try
        {
            using var memoryStream = new MemoryStream(imageData);
            using var tempSKStream = new SKManagedStream(memoryStream);
            using var codec = SKCodec.Create(tempSKStream);
            if (codec == null)
                return bitmap;

            var origin = codec.EncodedOrigin;

            if (origin == SKEncodedOrigin.TopLeft)
                return bitmap; // No orientation needed

            // Width and height are swapped only for the origins that turn the image by 90 or 270
            // degrees; the bitmap is drawn at its own size about the centre, then turned or mirrored.
            bool swap = origin is SKEncodedOrigin.RightTop or SKEncodedOrigin.LeftBottom or SKEncodedOrigin.LeftTop or SKEncodedOrigin.RightBottom;
            // A 3000x4000 bitmap with origin RightTop gets a 4000x3000 target.
            var newBitmap = swap ? new SKBitmap(bitmap.Height, bitmap.Width) : new SKBitmap(bitmap.Width, bitmap.Height);
            using (var canvas = new SKCanvas(newBitmap))
            {
                // Moving the origin to the centre lets each rotation or mirror turn the image
                // about its middle rather than about a corner.
                canvas.Translate(newBitmap.Width / 2f, newBitmap.Height / 2f);
                switch (origin)
                {
                    case SKEncodedOrigin.RightTop:
                        canvas.RotateDegrees(90);
                        break;
                    case SKEncodedOrigin.LeftBottom:
                        canvas.RotateDegrees(270);
                        break;
                    case SKEncodedOrigin.BottomRight:
                        canvas.RotateDegrees(180);
                        break;
                    case SKEncodedOrigin.TopRight:
                        canvas.Scale(-1, 1);
                        break;
                    case SKEncodedOrigin.BottomLeft:
                        canvas.Scale(1, -1);
                        break;
                    case SKEncodedOrigin.LeftTop:
                        canvas.RotateDegrees(90);
                        canvas.Scale(1, -1);
                        break;
                    case SKEncodedOrigin.RightBottom:
                        canvas.RotateDegrees(90);
                        canvas.Scale(-1, 1);
                        break;
                }

                // Drawing at minus half its own size centres the source on the transformed origin.
                canvas.DrawBitmap(bitmap, -bitmap.Width / 2f, -bitmap.Height / 2f);
                canvas.Flush();
            }

            return newBitmap;
        }
        catch
        {
            // Any failure while reading the codec or drawing falls back to the unrotated input.
            return bitmap;
        }
    }

}
