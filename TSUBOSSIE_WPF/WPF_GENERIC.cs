/*
 * Shows an error in a modal WPF message box with an OK button and an error icon.
 */
namespace TSUBOSSIE_WPF.WPF_GENERIC
{
    static public class VOID
    {
        //エラーをメッセージボックスで見せる
        static public void messageErr(string title, string message, bool x)
        {
            System.Windows.MessageBox.Show(message, title, System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Error);
        }
    }
}
