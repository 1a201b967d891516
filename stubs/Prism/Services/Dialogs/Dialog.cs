// Stand-in for Prism's Prism.Services.Dialogs.Dialog: the attached WindowStyle that a dialog view
// sets for the window the host's dialog service shows it in.
using System.Windows;
using System.Windows.Markup;

[assembly: XmlnsDefinition("http://prismlibrary.com/", "Prism.Services.Dialogs")]

namespace Prism.Services.Dialogs
{
    public static class Dialog
    {
        public static readonly DependencyProperty WindowStyleProperty =
            DependencyProperty.RegisterAttached("WindowStyle", typeof(Style), typeof(Dialog), new PropertyMetadata(null));

        public static Style GetWindowStyle(DependencyObject obj) => (Style)obj.GetValue(WindowStyleProperty);

        public static void SetWindowStyle(DependencyObject obj, Style value) => obj.SetValue(WindowStyleProperty, value);
    }
}
