// Stand-in for PresentationFramework.dll (WPF), which Mono does not have: System.Windows.MessageBox
// with the one overload the program calls (Classes/DocumentosEletronicos.NFCe.cs,
// System.Windows.MessageBox.Show(string)), shown through the WinForms MessageBox.
namespace System.Windows
{
    public enum MessageBoxResult
    {
        None,
        OK,
        Cancel
    }

    public static class MessageBox
    {
        public static MessageBoxResult Show(string messageBoxText)
        {
            switch (System.Windows.Forms.MessageBox.Show(messageBoxText))
            {
                case System.Windows.Forms.DialogResult.OK:
                    return MessageBoxResult.OK;
                case System.Windows.Forms.DialogResult.Cancel:
                    return MessageBoxResult.Cancel;
                default:
                    return MessageBoxResult.None;
            }
        }
    }
}
