/*
 * Decodes image bytes with OpenCV, shrinks the image to a width cap while keeping its aspect
 * ratio, can equalize and despeckle it, and re-encodes it as JPEG at the given quality.
 */
using OpenCvSharp;
using Size = OpenCvSharp.Size;
public static class OpenCvImageHelper
{
    public static byte[] CompressAndResizeImage(
        byte[] imageBytes,
        int maxWidth = 1024,     // maximum width after resizing
        int quality = 75,
        bool convertToGrayscale = false,
        bool despeckle = false,
        bool enhanceContrast = false)
    {
        if (imageBytes == null || imageBytes.Length == 0)
            throw new ArgumentException("Input image is empty.");

        var flags = convertToGrayscale ? ImreadModes.Grayscale : ImreadModes.Color;

        using (Mat src = Cv2.ImDecode(imageBytes, flags))
        {
            if (src.Empty())
                throw new ArgumentException("Unable to decode image.");

            // --- Resize (downscale only) ---
            int newWidth = Math.Min(maxWidth, src.Width);
            // The height scales by the same ratio and is truncated, so 2048x1536 with a maxWidth
            // of 1024 becomes 1024x768, while narrower images keep their size.
            int newHeight = (int)(src.Height * ((float)newWidth / src.Width));
            Cv2.Resize(src, src, new Size(newWidth, newHeight), 0, 0, InterpolationFlags.Linear);

            // --- Work on a clone for grayscale effects ---
            using Mat enhanced = src.Clone();

            // Histogram equalization runs only on a grayscale decode because it needs a
            // single-channel image, so enhanceContrast on its own does nothing.
            if (convertToGrayscale && enhanceContrast)
            {
                Cv2.EqualizeHist(enhanced, enhanced);
            }

            if (despeckle)
            {
                // Opening with a 2x2 rectangle erodes and then dilates, which removes bright
                // specks smaller than the kernel.
                using var kernel = Cv2.GetStructuringElement(MorphShapes.Rect, new Size(2, 2));
                Cv2.MorphologyEx(enhanced, enhanced, MorphTypes.Open, kernel);
            }

            int[] encodeParams = { (int)ImwriteFlags.JpegQuality, quality };
            return enhanced.ToBytes(".jpg", encodeParams);
        }
    }
}
