/*
 * A status bar control that holds display values (active group name, date and time text, zoom
 * text, group status) and the group's operating mode as dependency properties. Its button opens
 * and closes a detail drop-down menu, but only while DetailDownMenusAusklappbar is true, and
 * turning that flag off also collapses the menu. A change of GruppenBetriebsart is turned into
 * three recorder icon visibilities on the StatusleisteViewModel resource, so that at most one of
 * the icons shows.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using static Extern.KonfigSystemIO.SystemIO;

namespace Renvenia.View
{
    public partial class StatusleisteHistorieView : UserControl
    {
        public StatusleisteHistorieView()
        {
            InitializeComponent();
        }

        public bool DetailDownMenusAusklappbar
        {
            get { return (bool)GetValue(DetailDownMenusAusklappbarProperty); }
            set { SetValue(DetailDownMenusAusklappbarProperty, value); }
        }
        /// <summary>
        /// Defaults to true, so the menu can be opened until a binding or setter turns this off.
        /// </summary>
        public static readonly DependencyProperty DetailDownMenusAusklappbarProperty =
             DependencyProperty.Register("DetailDownMenusAusklappbar", typeof(bool), typeof(StatusleisteHistorieView), new PropertyMetadata(true, DetailDownMenusAusklappbarChanged));
        private static void DetailDownMenusAusklappbarChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            StatusleisteHistorieView usc = sender as StatusleisteHistorieView;
            bool wert = (bool)e.NewValue;
            // Only false acts here: the menu is collapsed, and setting true again does not reopen
            // it.
            if (!wert)
                usc.StatusDetailDownMenu.Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// While drop-downs are allowed, a visible menu is collapsed and a hidden one is shown;
        /// opening any menu other than StatusDetailDownMenu also collapses StatusDetailDownMenu, so
        /// the two are not open together.
        /// </summary>
        private void toggleDetailDownMenuVisibility(UIElement downMenu)
        {
            if (DetailDownMenusAusklappbar)
            {
                if(downMenu.Visibility == Visibility.Visible)
                    downMenu.Visibility = Visibility.Collapsed;
                else 
                {
                    downMenu.Visibility = Visibility.Visible;
                    if (!downMenu.Equals(StatusDetailDownMenu))
                        StatusDetailDownMenu.Visibility = Visibility.Collapsed;
                }
            }
        }

        private void StatusanzeigeButton_Click(object sender, RoutedEventArgs e)
        {
            toggleDetailDownMenuVisibility(StatusDetailDownMenu);
        }
        
        public string NameAktiveGruppe
        {
            get { return (string)GetValue(NameAktiveGruppeProperty); }
            set { SetValue(NameAktiveGruppeProperty, value); }
        }
        /// <summary>
        /// The text properties default to an empty string, so bindings that have not delivered a
        /// value show nothing.
        /// </summary>
        public static readonly DependencyProperty NameAktiveGruppeProperty =
             DependencyProperty.Register("NameAktiveGruppe", typeof(string), typeof(StatusleisteHistorieView), new PropertyMetadata(""));

        public string DatumUhrzeitText
        {
            get { return (string)GetValue(DatumUhrzeitTextProperty); }
            set { SetValue(DatumUhrzeitTextProperty, value); }
        }
        public static readonly DependencyProperty DatumUhrzeitTextProperty =
             DependencyProperty.Register("DatumUhrzeitText", typeof(string), typeof(StatusleisteHistorieView), new PropertyMetadata(""));

        public string ZoomText
        {
            get { return (string)GetValue(ZoomTextProperty); }
            set { SetValue(ZoomTextProperty, value); }
        }
        public static readonly DependencyProperty ZoomTextProperty =
             DependencyProperty.Register("ZoomText", typeof(string), typeof(StatusleisteHistorieView), new PropertyMetadata(""));

        public string GruppenStatus
        {
            get { return (string)GetValue(GruppenStatusProperty); }
            set { SetValue(GruppenStatusProperty, value); }
        }
        public static readonly DependencyProperty GruppenStatusProperty =
             DependencyProperty.Register("GruppenStatus", typeof(string), typeof(StatusleisteHistorieView), new PropertyMetadata(""));

        public TBetrArt GruppenBetriebsart
        {
            get { return (TBetrArt)GetValue(GruppenBetriebsartProperty); }
            set { SetValue(GruppenBetriebsartProperty, value); }
        }
        /// <summary>
        /// The callback runs only when the value changes, so until the first change away from
        /// _keinbtr the icons keep the view model's own initial visibilities.
        /// </summary>
        public static readonly DependencyProperty GruppenBetriebsartProperty =
             DependencyProperty.Register("GruppenBetriebsart", typeof(TBetrArt), typeof(StatusleisteHistorieView), new PropertyMetadata(TBetrArt._keinbtr, GruppenBetriebsartPropertyChanged));

        
        private static void GruppenBetriebsartPropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            StatusleisteHistorieView usc = sender as StatusleisteHistorieView;
            // With no view model resource of the expected type, the change is ignored.
            Renvenia.ViewModel.StatusleisteViewModel vm = usc.Resources["StatusleisteViewModelDataSource"] as Renvenia.ViewModel.StatusleisteViewModel;
            if (vm != null)
            {
                // Each known mode shows exactly its own icon and hides the other two; for example
                // _zeitbtr shows only the time icon.
                switch ((TBetrArt)e.NewValue)
                {
                    case TBetrArt._normalbtr:
                        vm.RecorderNormalIconVisibility = Visibility.Visible;
                        vm.RecorderTimeIconVisibility = Visibility.Collapsed;
                        vm.RecorderEventIconVisibility = Visibility.Collapsed;
                        break;
                    case TBetrArt._zeitbtr:
                        vm.RecorderNormalIconVisibility = Visibility.Collapsed;
                        vm.RecorderTimeIconVisibility = Visibility.Visible;
                        vm.RecorderEventIconVisibility = Visibility.Collapsed;
                        break;
                    case TBetrArt._ereignisbtr:
                        vm.RecorderNormalIconVisibility = Visibility.Collapsed;
                        vm.RecorderTimeIconVisibility = Visibility.Collapsed;
                        vm.RecorderEventIconVisibility = Visibility.Visible;
                        break;
                    default:
                        // _keinbtr and any other value hide all three icons.
                        vm.RecorderNormalIconVisibility = Visibility.Collapsed;
                        vm.RecorderTimeIconVisibility = Visibility.Collapsed;
                        vm.RecorderEventIconVisibility = Visibility.Collapsed;
                        break;
                }
            }
        }

    }
}
