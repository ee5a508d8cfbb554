using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using Renvenia.ViewModel;
using Renvenia.RenveniaBasics;


namespace Renvenia.View
{
    public partial class ZaehlerBildDetailView : UserControl, IFensterTyp
    {
        #region Public properties

        public Bedienbild Bild
        {
            // Unlike ZaehlerBildView, this picture reports its own Index, so each counter detail
            // is distinguishable.
            get { return new Bedienbild(Bedienbild.OvBedienBild.ZaehlerPicture, Index); }
        }

        // property for current index
        // we use this property to assign the selected index to the datacontext
        public static readonly DependencyProperty IndexProperty =
            DependencyProperty.Register("Index", typeof(int), typeof(ZaehlerBildDetailView),new PropertyMetadata(0, new PropertyChangedCallback(IndexChanged))); 

        /// <summary>
        /// Index is a dependency property so that it can be bound. Every change reaches the view
        /// model through IndexChanged.
        /// </summary>
        public int Index
        {
            
            get { return (int)GetValue(IndexProperty); }
            set { SetValue(IndexProperty, value); }
        }
        #endregion

        /// <summary>
        /// statische Funktion Wird bei Aenderung es Property Index aufgerufen.
        /// </summary>
        /// <param name="sender">Referenz auf die View</param>
        /// <param name="e">Daten der Aenderung</param>
        private static void IndexChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            ZaehlerBildDetailView view = sender as ZaehlerBildDetailView;
            // The callback fires only when the effective value changes, so re-assigning the same
            // index does not reach the view model again.
            int index = (int)e.NewValue;

            //Aufruf des Datensource unseres DetailModels
            ZaehlerBildDetailViewModel detail =
                    view.Resources["ZaehlerBildDetailViewModelDataSource"] as ZaehlerBildDetailViewModel;
            //Ob  auch vorhanden ist
            if (null != detail)
            {
                //Zugriff auf unser Property -> Index des jeweiligen Zaehlers.
                detail.ZIIndex = index;
            }
        }


        private ICommand m_BackCommand = null;
        public ZaehlerBildDetailView(ICommand backCommand)
        {
            InitializeComponent();
            m_BackCommand = backCommand;
            this.Loaded += new RoutedEventHandler(ZaehlerBildDetailView_Loaded);
        }

        private void ZaehlerBildDetailView_Loaded(object sender, RoutedEventArgs e)
        {
            // Runs on every Loaded event, so the navigation bar receives the constructor's command
            // again each time the view is shown.
            this.Navigationsleiste.BackButtonCommand = m_BackCommand;                 
        }
    }
}
