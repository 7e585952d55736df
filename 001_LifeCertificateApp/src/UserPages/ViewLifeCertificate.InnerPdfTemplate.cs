/*
 * Builds, in code, a page region that shows a PDF with a busy overlay. A root grid gets its own
 * name scope and holds a white host grid with an SfPdfViewer bound to PdfVM.PdfStream. A second
 * grid is stacked on top and bound to BusyIndicator.IsBusy. Both bindings resolve against the
 * BindingContext that the returned root inherits.
 */
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Internals;
using Microsoft.Maui.Graphics;
using Syncfusion.Maui.Core;
using Syncfusion.Maui.PdfViewer;

namespace LifeCertificateApp.UserPages;

public partial class ViewLifeCertificate : ContentPage, IPageLifecycleAware
{
    private sealed partial class InnerPdfTemplate
    {
        /// <summary>
        /// Builds a new tree on each call, so every use of the template gets its own controls.
        /// </summary>
        internal object LoadDataTemplate()
        {
            var content = new Grid();
            // Each tree has its own name scope, so separate instances can register the same names
            // without clashing.
            var contentNameScope = new NameScope();
            NameScope.SetNameScope(content, contentNameScope);

            var pdfHost = new Grid
            {
                BackgroundColor = Colors.White
            };

            var innerPdfViewer = new SfPdfViewer
            {
                VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                ZoomMode = ZoomMode.FitToPage
            };
            ((INameScope)contentNameScope).RegisterName("InnerPdfViewer", innerPdfViewer);
            // A StyleId that is already set is kept; the name is used only when none exists.
            if (innerPdfViewer.StyleId == null)
            {
                innerPdfViewer.StyleId = "InnerPdfViewer";
            }
            innerPdfViewer.SetBinding(SfPdfViewer.DocumentSourceProperty, new Binding("PdfVM.PdfStream"));

            pdfHost.Children.Add(innerPdfViewer);
            content.Children.Add(pdfHost);

            // Added after the viewer and given a high ZIndex so it draws above it; while visible
            // it is not input-transparent, so taps stop here.
            var busyOverlayInner = new Grid
            {
                BackgroundColor = new Color(0.5019608f, 0.5019608f, 0.5019608f, 0.5019608f),
                InputTransparent = false,
                VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                ZIndex = 9999
            };
            ((INameScope)contentNameScope).RegisterName("BusyOverlayInner", busyOverlayInner);
            if (busyOverlayInner.StyleId == null)
            {
                busyOverlayInner.StyleId = "BusyOverlayInner";
            }
            busyOverlayInner.SetBinding(VisualElement.IsVisibleProperty, new Binding("BusyIndicator.IsBusy"));

            var busyIndicator = new SfBusyIndicator
            {
                AnimationType = AnimationType.CircularMaterial,
                IndicatorColor = Colors.Red,
                WidthRequest = 100d,
                HeightRequest = 100d,
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Center
            };
            // Uses the same IsBusy path as the overlay, so the spinner runs only while the overlay
            // shows.
            busyIndicator.SetBinding(SfBusyIndicator.IsRunningProperty, new Binding("BusyIndicator.IsBusy"));

            busyOverlayInner.Children.Add(busyIndicator);
            content.Children.Add(busyOverlayInner);
            return content;
        }
    }
}
