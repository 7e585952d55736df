#if ANDROID
using Android.App;
using Android.Content.Res;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Provider;
using Android.Views;
using Android.Widget;
using Java.Interop;
#endif
using System;
using System.Linq;
using System.Threading.Tasks;
#if ANDROID
using Color = Android.Graphics.Color;
using ProgressBar = Android.Widget.ProgressBar;
using TextAlignment = Android.Views.TextAlignment;
#endif
public static class AlertHelper
{
    /// <summary>
    /// Shows a timed, non-focusable overlay notice in the top end corner. The colour, icon and
    /// default title follow the message type, and customTitle overrides the title.
    /// </summary>
    public static async Task ShowMessage(string message, MessageType type, int durationSeconds = 5, string customTitle = null)
    {
        string title = customTitle ?? type switch
        {
            MessageType.Error => "Error",
            MessageType.Success => "Success",
            MessageType.Info => "Information",
            _ => "Alert"
        };

#if ANDROID
        var context = Microsoft.Maui.ApplicationModel.Platform.CurrentActivity;
        // Without a foreground activity there is nowhere to show the notice, so it is dropped
        // silently.
        if (context == null) return;

        // Check Overlay Permission
        if (!Settings.CanDrawOverlays(context))
        {
            var intent = new Android.Content.Intent(Settings.ActionManageOverlayPermission,
                Android.Net.Uri.Parse("package:" + context.PackageName));
            context.StartActivity(intent);
            // A fixed 5 second pause; if permission is still not granted, the notice is dropped,
            // since adding an ApplicationOverlay window below would throw.
            await Task.Delay(5000); // Wait for permission
            if (!Settings.CanDrawOverlays(context)) return;
        }

        // Views and the window manager must be touched on the UI thread. This call returns before
        // the notice is shown, so the awaited task finishes without waiting for the display.
        context.RunOnUiThread(() =>
        {
            // Root container for FrameLayout
            var layout = new FrameLayout(context)
            {
                LayoutParameters = new ViewGroup.LayoutParams(
                    ViewGroup.LayoutParams.MatchParent,
                    ViewGroup.LayoutParams.WrapContent
                )
            };

            // Main Alert Container (Horizontal)
            var alertContainer = new LinearLayout(context)
            {
                LayoutParameters = new ViewGroup.LayoutParams(
                    ViewGroup.LayoutParams.WrapContent,
                    ViewGroup.LayoutParams.WrapContent
                ),

                Orientation = Orientation.Horizontal
            };

            alertContainer.SetBackgroundColor(
                Color.ParseColor(type switch
                {
                    MessageType.Error => "#FF0000",   // Red
                    MessageType.Success => "#008000", // Green
                    MessageType.Info => "#0000FF",    // Blue
                    _ => "#000000"
                })
            );
            alertContainer.SetPadding(30, 20, 30, 20);
            alertContainer.SetMinimumWidth(500);
            alertContainer.SetMinimumHeight(120);
            alertContainer.SetGravity(GravityFlags.CenterVertical);

            // Icon
            var icon = new AndroidX.AppCompat.Widget.AppCompatImageView(context)
            {
                LayoutParameters = new LinearLayout.LayoutParams(80, 80),
            };
            int resourceId = type switch
            {
                MessageType.Error => Android.Resource.Drawable.IcDialogAlert,
                MessageType.Success => Resource.Drawable.check_circle,
                MessageType.Info => Android.Resource.Drawable.IcDialogInfo,
                _ => Android.Resource.Drawable.IcDialogInfo
            };
            icon.SetImageResource(resourceId);
            icon.SetPadding(10, 0, 20, 0); // Padding for spacing between icon and text

            // Message TextView
            var messageTextView = new TextView(context)
            {
                LayoutParameters = new LinearLayout.LayoutParams(
                    ViewGroup.LayoutParams.WrapContent,
                    ViewGroup.LayoutParams.WrapContent
                ),

                Text = title + "\n" + message,
                TextSize = 18,
                Typeface = Typeface.DefaultBold,
                TextAlignment = TextAlignment.Center
            };
            messageTextView.SetTextColor(Color.White);

            // Add Icon and TextView to alertContainer
            alertContainer.AddView(icon);
            alertContainer.AddView(messageTextView);

            // Progress Bar
            var progressBar = new ProgressBar(context, null, Android.Resource.Attribute.ProgressBarStyleHorizontal)
            {

                LayoutParameters = new ViewGroup.LayoutParams(
                    ViewGroup.LayoutParams.MatchParent,
                    10
                ),

                Max = 100,
            };

            // The white tint keeps the countdown bar visible on any of the coloured backgrounds.
            progressBar.ProgressDrawable.SetColorFilter(Color.White, PorterDuff.Mode.SrcIn);
            progressBar.Progress = 100;

            // VerticalLayout for progressBar and alertContainer
            var verticalLayout = new LinearLayout(context)
            {
                LayoutParameters = new ViewGroup.LayoutParams(
                    ViewGroup.LayoutParams.MatchParent,
                    ViewGroup.LayoutParams.WrapContent
                ),

                Orientation = Orientation.Vertical
            };
            verticalLayout.AddView(alertContainer);
            verticalLayout.AddView(progressBar);
            layout.AddView(verticalLayout);

            // Window Manager Setup for overlay messages
            var windowManager = context.GetSystemService(Android.Content.Context.WindowService).JavaCast<IWindowManager>();

            // Set Layout Parameters
            var layoutParams = new WindowManagerLayoutParams(
                ViewGroup.LayoutParams.WrapContent, //Width
                ViewGroup.LayoutParams.WrapContent, //Height
                WindowManagerTypes.ApplicationOverlay, //Overlay or Alert..
                WindowManagerFlags.NotFocusable | WindowManagerFlags.NotTouchModal, //Flags
                Format.Translucent //Pixel Format
            )
            {
                Gravity = GravityFlags.End | GravityFlags.Top,
                X = 20,     // X position (offset from the end edge)
                Y = 120,    // Y position (offset from the top)
            };

            // If the window service cast yields null, nothing is shown, but the countdown still
            // runs and then calls RemoveView, which is skipped the same way.
            windowManager?.AddView(layout, layoutParams);

            // Animate Progress Bar
            Task.Run(async () =>
            {
                // With 50 ticks a second at 20 ms each, stepSize is 100 / (5 * 50) = 0.4 for 5
                // seconds, so the bar drops 0.4 per tick from 100 to 0. A durationSeconds of zero
                // makes the divisor zero.
                double stepSize = 100.0 / (durationSeconds * 50);
                for (int i = 50 * durationSeconds; i >= 0; i--)
                {
                    await Task.Delay(20);
                    // The lambda captures the loop variable i, which can change before the posted
                    // action runs on the UI thread, so the shown progress may lag or skip a step;
                    // Math.Max keeps it from going negative.
                    context.RunOnUiThread(() => progressBar.Progress = Math.Max(0, (int)(i * stepSize)));
                }
                // The overlay view is removed only after the full countdown; nothing else removes
                // it, so a failure in this task leaves the notice on screen.
                context.RunOnUiThread(() => windowManager?.RemoveView(layout));
            });
        });
#else
        // Without Android's overlay window the notice goes to the console, and the call returns
        // at once as the Android branch does once the notice is posted.
        Console.WriteLine($"[{title}] {message}");
#endif
    }
}
