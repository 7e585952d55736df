/*
 * Groups an image source with byte and Base64 fields; nothing here keeps the three in step.
 */
using Microsoft.Maui.Controls;
namespace LifeCertificateApp.BusinessLogic
{
    public class CapturedImageResult
    {
        public ImageSource Image { get; set; }
        public byte[] Bytes { get; set; }
        public string Base64 { get; set; }
    }
}
