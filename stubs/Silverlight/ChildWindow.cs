// Stand-in für System.Windows.Controls.ChildWindow aus der Silverlight-Laufzeit: ein Fenster, das sich
// schließt, sobald DialogResult gesetzt wird (WPF erlaubt DialogResult nur bei ShowDialog).
namespace System.Windows.Controls
{
    public class ChildWindow : Window
    {
        private bool? m_DialogResult;

        public new bool? DialogResult
        {
            get { return m_DialogResult; }
            set
            {
                m_DialogResult = value;
                Close();
            }
        }
    }
}
