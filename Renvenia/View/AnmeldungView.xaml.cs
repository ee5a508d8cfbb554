/*
 * Drives a login form: Enter moves focus from BenutzernameInput to PasswortInput, and Enter in the
 * password box queues the confirm command.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;

namespace Renvenia.View
{
    public partial class AnmeldungView : UserControl
    {
        public AnmeldungView()
        {
            InitializeComponent();

            // Focus is set in Loaded, once the control is part of the visual tree.
            this.Loaded += new RoutedEventHandler(AnmeldungView_Loaded);
        }
        private void AnmeldungView_Loaded(object sender, RoutedEventArgs e)
        {
            BenutzernameInput.Focus();
        }
        private void BenutzernameInput_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Enter)
            {
                PasswortInput.Focus();
            }
        }
        private void PasswortInput_KeyUp(object sender, KeyEventArgs e)
        {
            ((Renvenia.ViewModel.AnmeldungViewModel)PasswortInput.DataContext).EingegebenesPasswort = PasswortInput.Password;
            // The password is copied on every key-up, before this Enter check, so the queued
            // confirm command sees the full text. The DataContext must be an AnmeldungViewModel,
            // or the cast throws.
            if (e.Key == Key.Enter)
            {
                Renvenia.Command.CommandProzessor.Instance.addCommand(ButtonNavigationsLeiste.ConfirmButtonCommand);
            }
        }
    }
}
