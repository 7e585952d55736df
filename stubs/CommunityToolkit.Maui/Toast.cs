// Stands in for CommunityToolkit.Maui's Toast (CommunityToolkit.Maui.Alerts) and ToastDuration
// (CommunityToolkit.Maui.Core). Showing a toast writes "[Toast] text" to the console and keeps it
// in Toast.Recent, where a headless host or a test can read it.
using CommunityToolkit.Maui.Core;

namespace CommunityToolkit.Maui.Core
{
    public enum ToastDuration { Short, Long }
}

namespace CommunityToolkit.Maui.Alerts
{
    public class Toast
    {
        const int Kept = 20;
        static readonly List<string> recent = [];

        /// <summary>The texts of the last toasts shown (at most 20), oldest first.</summary>
        public static IReadOnlyList<string> Recent { get { lock (recent) return recent.ToArray(); } }

        public static void ClearRecent() { lock (recent) recent.Clear(); }

        public string Text { get; }
        public ToastDuration Duration { get; }

        Toast(string text, ToastDuration duration) { Text = text; Duration = duration; }

        public static Toast Make(string message, ToastDuration duration = ToastDuration.Short) => new(message, duration);

        public Task Show(CancellationToken token = default)
        {
            lock (recent)
            {
                recent.Add(Text);
                if (recent.Count > Kept) recent.RemoveAt(0);
            }
            Console.WriteLine($"[Toast] {Text}");
            return Task.CompletedTask;
        }
    }
}
