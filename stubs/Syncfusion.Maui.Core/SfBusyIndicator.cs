// Stand-in for Syncfusion.Maui.Core.SfBusyIndicator: a MAUI ActivityIndicator (IsRunning, Color).
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;

namespace Syncfusion.Maui.Core;

public enum AnimationType { CircularMaterial }

public class SfBusyIndicator : ActivityIndicator
{
    public AnimationType AnimationType { get; set; }

    public Color IndicatorColor { get => Color; set => Color = value; }
}
