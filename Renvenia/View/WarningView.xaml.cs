/*
 * A warning user control that only loads its markup and has no logic of its own.
 */
using System.Windows;
using System.Windows.Controls;

namespace Renvenia.View
{
  public partial class WarningView : UserControl
  {
    public WarningView()
    {
      InitializeComponent();
    }
  }
}
