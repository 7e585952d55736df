// Stand-in for Syncfusion.Maui.Toolkit.TextInputLayout.SfTextInputLayout: the toolkit's copy of the
// text input layout, the same ContentView holding one input as Syncfusion.Maui.Core's stand-in.
namespace Syncfusion.Maui.Toolkit.TextInputLayout;

public class SfTextInputLayout : Syncfusion.Maui.Core.SfTextInputLayout;
