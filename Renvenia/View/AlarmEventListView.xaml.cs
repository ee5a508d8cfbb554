/*
 * A list control whose DatenQuelle dependency property is passed on to the AlarmEventViewModel in
 * its own resources under the key AlarmViewModelDataSource, so hosting XAML picks the data source
 * by setting one property.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using Renvenia.ViewModel;
using Renvenia.Model;
using Renvenia.RenveniaBasics;

namespace Renvenia.View
{
    public partial class AlarmEventListView : UserControl
    {
        public AlarmEventListView()
        {
            InitializeComponent();
        }

        public AlarmEventViewModel.DatenQuellenBeschreibung DatenQuelle
        {
            get { return (AlarmEventViewModel.DatenQuellenBeschreibung)GetValue(DatenQuelleProperty); }
            set { SetValue(DatenQuelleProperty, value); }
        }

        /// <summary>
        /// The callback runs only when the value changes, so leaving the default AlarmListe never
        /// writes to the view model.
        /// </summary>
        public static readonly DependencyProperty DatenQuelleProperty =
            DependencyProperty.Register("DatenQuelle", typeof(AlarmEventViewModel.DatenQuellenBeschreibung), typeof(AlarmEventListView), 
            new PropertyMetadata(AlarmEventViewModel.DatenQuellenBeschreibung.AlarmListe, DatenQuellePropertyChanged));


        private static void DatenQuellePropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            AlarmEventListView eventListView = sender as AlarmEventListView;
            AlarmEventViewModel.DatenQuellenBeschreibung datenQuellenBeschreibung = (AlarmEventViewModel.DatenQuellenBeschreibung)e.NewValue;

            // Only this control's own ResourceDictionary is searched. If the entry is not an
            // AlarmEventViewModel, the as-cast yields null and the change is dropped.
            AlarmEventViewModel alarmEventViewModel = eventListView.Resources["AlarmViewModelDataSource"] as AlarmEventViewModel;
            if (null != alarmEventViewModel)
            {
                alarmEventViewModel.DatenQuelle = datenQuellenBeschreibung;
            }
        }
    }

}
