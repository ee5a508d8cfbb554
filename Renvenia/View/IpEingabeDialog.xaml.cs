/*
 * A ChildWindow for entering a value that closes with DialogResult set to true, either from the OK
 * button or when Enter is released in the input box.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;

namespace Renvenia.View
{
  public partial class IpEingabeDialog : ChildWindow
  {
    public IpEingabeDialog()
    {
      InitializeComponent();
    }

    private void OKButton_Click(object sender, RoutedEventArgs e)
    {
      this.DialogResult = true;
    }

    // The ChildWindow is dismissed when the Enter key is released.
    private void ipEingabeBox_KeyUp(object sender, KeyEventArgs e)
    {
      if (e.Key == Key.Enter)
      {
        this.DialogResult = true;
      }
    }
  }
}
