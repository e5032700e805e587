// Replacement for the WPFMessageBox library: an information box shown through System.Windows.MessageBox.
using System.Windows;

namespace WPFMessageBox
{
    public static class MessageBox
    {
        public static MessageBoxResult ShowInformation(string text, string caption, bool showCancel, MessageBoxOptions options)
        {
            return System.Windows.MessageBox.Show(text, caption, showCancel ? MessageBoxButton.OKCancel : MessageBoxButton.OK,
                MessageBoxImage.Information, MessageBoxResult.OK, options);
        }
    }
}
