/*
 * Shows a PDF from a caller-supplied stream and returns to the previous page on close, showing a
 * shimmer overlay during loading and navigation.
 */
using System;
using System.IO;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
namespace LifeCertificateApp.UserPages;

public partial class PdfViewerPage : ContentPage
{
	public PdfViewerPage(Stream pdfStream)
	{
        InitializeComponent();
        ShimmerLoading.IsVisible = true;
        // A null stream loads nothing, so the viewer stays empty.
        if (pdfStream != null)
        {
            PdfViewer.LoadDocument(pdfStream);
        }
        ShimmerLoading.IsVisible = false;
    }

	private async void OnCloseClicked(object sender, EventArgs e)
	{
        ShimmerLoading.IsVisible = true;
        await Navigation.PopAsync();
        ShimmerLoading.IsVisible = false;
    }

}
