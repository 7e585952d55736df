/*
 * Keeps one stream for binding and raises PropertyChanged each time a stream is assigned.
 */
using System.ComponentModel;
using System.IO;

namespace LifeCertificateApp.ViewModels
{
    public class PdfViewModel : INotifyPropertyChanged
    {
        private Stream _pdfStream;

        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
        public Stream PdfStream
        {
            get => _pdfStream;
            set
            {
                // The previous stream is not closed here; whoever assigned it stays responsible
                // for disposing it and for its read position.
                _pdfStream = value;
                OnPropertyChanged(nameof(PdfStream));
            }
        }
    }
}
