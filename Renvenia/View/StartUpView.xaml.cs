using System.Windows.Controls;

namespace Renvenia.View
{
  /// <summary>
  /// The start-up screen displays application hints.
  /// </summary>
  public partial class StartUpView : UserControl
  {
    /// <summary>
    /// This constructor only loads the markup; the view has no code-behind logic.
    /// </summary>
    public StartUpView()
    {
      InitializeComponent();
    }
  }
}
