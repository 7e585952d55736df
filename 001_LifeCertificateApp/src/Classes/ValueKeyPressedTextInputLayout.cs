using Syncfusion.Maui.Toolkit.TextInputLayout;

namespace LifeCertificateApp.Classes
{
    /// <summary>
    /// A change of a text input's text: the text before and after it. Cancel puts the text before
    /// back.
    /// </summary>
    public class TextInputValueKeyPressedEventArgs : EventArgs
    {
        public string NewTextValue { get; init; }
        public string OldTextValue { get; init; }
        public bool Cancel { get; set; }
    }

    /// <summary>
    /// A text input layout that reports each change of its input's text, so that a handler can
    /// refuse it.
    /// </summary>
    public class ValueKeyPressedTextInputLayout : SfTextInputLayout
    {
        public event EventHandler<TextInputValueKeyPressedEventArgs> ValueKeyPressedEventHandler;

        protected override void OnPropertyChanged(string propertyName = null)
        {
            base.OnPropertyChanged(propertyName);
            if (propertyName == nameof(Content) && Content is InputView input)
                input.TextChanged += (s, e) =>
                {
                    var args = new TextInputValueKeyPressedEventArgs { NewTextValue = e.NewTextValue, OldTextValue = e.OldTextValue };
                    ValueKeyPressedEventHandler?.Invoke(this, args);
                    if (args.Cancel)
                        input.Text = e.OldTextValue;
                };
        }
    }
}
