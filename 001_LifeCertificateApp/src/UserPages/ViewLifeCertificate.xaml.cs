using CommunityToolkit.Maui.Alerts;
using CommunityToolkit.Maui.Core;
using LifeCertificateApp.Services;
using System.Net.Http.Json;
using Microsoft.Maui.Platform;
using System.Runtime.InteropServices;
using CommunityToolkit.Maui.Core.Primitives;
using Microsoft.Maui.Converters;
using Syncfusion.Maui.Buttons;
using Syncfusion.Maui.PdfViewer;
using Syncfusion.Maui.Popup;
using Syncfusion.Maui.Toolkit;
using Syncfusion.Maui.Toolkit.Shimmer;
using Microsoft.Maui.Devices;
using System;
using LifeCertificateApp.BusinessLogic.Services;
using LifeCertificateApp.ViewModels;
#if IOS || MACCATALYST
using Syncfusion.Maui.Core.Platform;
using UIKit;
#endif

namespace LifeCertificateApp.UserPages
{
    public partial class ViewLifeCertificate : ContentPage, IPageLifecycleAware
    {
        private readonly UserService _UserService;
        private readonly LifeCertificateViewModel viewModel;
        private CameraViewModel CameraVM => viewModel.CameraVM;
        // The popup builds its content from a template, so the viewer it shows is kept here.
        private readonly SfPdfViewer pdfViewerControl = new SfPdfViewer { IsBookmarkViewVisible = true, IsToolbarVisible = true };

        public ViewLifeCertificate(UserService userService)
        {

            InitializeComponent();
            _UserService = userService;
            viewModel = new LifeCertificateViewModel();
            BindingContext = viewModel;
            viewModel.MessageRaised += message => { popupMessage.HeaderTitle = Title; popupMessage.Message = message; popupMessage.IsOpen = true; };
            CameraView.photoPreview = imgApplicantPhoto;
            PdfPopup.ContentTemplate = new DataTemplate(() => pdfViewerControl);
            PdfPopup.FooterTemplate = CreateClosePopupFooterTemplate();

            dataGrid.ItemsSource = viewModel.ObsViewLC;
            Title = "View Life Certficate";

#if IOS || MACCATALYST
		UIApplication.SharedApplication.SetStatusBarStyle(UIStatusBarStyle.DarkContent, true);
		DisplayCutoutPadding = DisplayCutoutPadding.Bottom;
#endif
		CustomPopup.YesBtnClicked = ReSubmitBtnClicked;
		CustomPopup.NoBtnClicked = NoBtnClicked;
            NavigationPage.SetHasNavigationBar(this, true);
            NavigationPage.SetHasBackButton(this, true);

            // Apply the filter to all text inputs
            foreach (var entry in new[] { RelationEntry })
            {
                entry.ValueKeyPressedEventHandler += NameEntry_ValueKeyPressedEventHandler;
            }
        }
        private void ButtonSearchUDIDNumber_Clicked(object? sender, EventArgs e)
        {
            viewModel.OnClickViewLC();
        }

        private void btnOpenApplicantPopup_Clicked(object? sender, EventArgs e)
        {
            // Detaching before attaching keeps exactly one handler, so repeated taps never save
            // the same capture twice.
            cameraView.MediaCaptured -= CameraView_MediaCaptured;

            cameraView.MediaCaptured += CameraView_MediaCaptured;
            // Not awaited, so the click returns at once while the camera starts.
            _ = cameraView.InitializeCamera();

        }
        /// <summary>
        /// Runs on each capture. Being async void, anything it throws is caught below and shown as
        /// a toast rather than escaping the event.
        /// </summary>
        private async void CameraView_MediaCaptured(object? sender,MediaCapturedEventArgs args)
        {
            popupMessage.HeaderTitle = "Camera Notification";
            try
            { 
                OperationResult result = await cameraView.SaveApplicantPhoto(CameraView.photoPreview,CameraVM);
                

                
                // On success the message popup is closed; on failure it is opened with the error
                // text.
                if (result.IsSuccessful)
                {
                    popupMessage.HeaderTitle = "Camera Notification";
                    await Toast.Make("Picture capture was successful.", CommunityToolkit.Maui.Core.ToastDuration.Short).Show();
                    popupMessage.Message = $"Picture capture was successful.{Environment.NewLine}Opps, please wait";
                    popupMessage.IsOpen = false;
                    await Task.Delay(0);
                    // Clearing this hides the capture and show-form buttons, which bind to it.
                    CameraVM.IsCapturingPhoto = false;
                    viewModel.LifeCert.FileNameID = "";
                }
                else
                {
                    
                    popupMessage.Message = $"Failed: {result.Exception.Message}";
                    popupMessage.IsOpen = true;
                }
            }catch (Exception ex)
            {
                await Toast.Make(ex.Message, CommunityToolkit.Maui.Core.ToastDuration.Short).Show();
            }

        }
        private async void ButtonSave_Clicked(object? sender, EventArgs e)
        {
            
            viewModel.OnClickSubmit();
        }
       

        private async void ButtonShowPdf_Clicked(object? sender, EventArgs e)
        {

            
            await ShowPdfFileAsync();
            
            // The popup opens even when nothing was loaded, so it may show an empty viewer.
            PdfPopup.Show();
        }

        /// <summary>
        /// The shimmer covers the page while the form loads and is hidden at the end of every
        /// branch, unless a call throws first.
        /// </summary>
        private async Task ShowPdfFileAsync()
        {
            
            ShimmerLoading.IsVisible = true;
            
            // When this flag is set, the form is loaded whatever the Applicant value is.
            if (viewModel.LifeCert.IsReadPDFFile)
            {
                if (await viewModel.ShowPdfFileAsync())
                {
                    pdfViewerControl.LoadDocument(viewModel.MemoryFileStream);
                    await Task.Delay(200);
                }
                else
                {
                    await Toast.Make("Please load udid number", CommunityToolkit.Maui.Core.ToastDuration.Long).Show();
                }

            }
            else
            {
                int applicant = viewModel.LifeCert.Applicant;
                // Only Applicant values above 0 or equal to -2 load the form. -1 and 0 each get
                // their own message, and any other negative value shows nothing.
                if (applicant > 0 || applicant == -2)
                {
                    if (await viewModel.ShowPdfFileAsync())
                    {
                        pdfViewerControl.LoadDocument(viewModel.MemoryFileStream);
                        await Task.Delay(200);
                    }else
                    {
                        await Toast.Make("Please load udid number", CommunityToolkit.Maui.Core.ToastDuration.Long).Show();
                    }
                    
                }
                else
                {

                    switch (applicant)
                    {
                        case -1:
                            await Toast.Make("Please load udid number", CommunityToolkit.Maui.Core.ToastDuration.Long).Show();
                            break;

                        case 0:
                            await Toast.Make("No record found", CommunityToolkit.Maui.Core.ToastDuration.Long).Show();
                            break;
                    }
                }
            }

            ShimmerLoading.IsVisible = false;
        }

        /// <summary>
        /// Clearing here keeps a later popup from briefly showing the previous title and message.
        /// </summary>
        private void popupMessage_Closed(object? sender, EventArgs e)
        {
            popupMessage.HeaderTitle = "";
            popupMessage.Message = "";
        }
        #region IPageLifecycleAware implementation
        /// <summary>
        /// Keeps IsPageVisible true only while this page is on screen.
        /// </summary>
        protected override void OnAppearing()=>viewModel.LifeCert.IsPageVisible=true;
        


        protected override void OnDisappearing()=> viewModel.LifeCert.IsPageVisible=false;

        /// <summary>
        /// Nothing is loaded before a UDID is searched.
        /// </summary>
        public Task OnLoaded() => Task.CompletedTask;
        
        
        #endregion
    }
}
