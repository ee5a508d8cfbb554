/*
 * Comment input dialog control that puts keyboard focus on its text box when created.
 */
using System.Windows;
using System.Windows.Controls;

namespace Renvenia.View
{
    public partial class KommentarEingebenDialog : UserControl
    {
        public KommentarEingebenDialog()
        {
            InitializeComponent();
            EingabeText.Focus();
        }
    }
}
