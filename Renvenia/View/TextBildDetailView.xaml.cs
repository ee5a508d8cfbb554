/*
 * Code-behind for a text picture detail view. It forwards its group and analog channel indices to
 * a view model held in its own resources and hands a back command to its embedded navigation bar.
 * Through IFensterTyp it reports itself as a text picture for the current group.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

using Renvenia.RenveniaBasics;
using Renvenia.ViewModel;

namespace Renvenia.View
{
    public partial class TextBildDetailView : UserControl, IFensterTyp
    {
        #region Properties

        /// <summary>
        /// Defaults to 0, so a host that sets 0 raises no callback and the view model keeps its own
        /// starting group index.
        /// </summary>
        public static readonly DependencyProperty GruppenIndexProperty =
            DependencyProperty.Register("GruppenIndex", typeof(Int32), typeof(TextBildDetailView),
                    new PropertyMetadata(0, GruppenIndexPropertyChanged));

        public static readonly DependencyProperty KanalIndexProperty =
            DependencyProperty.Register("KanalIndex", typeof(Int32), typeof(TextBildDetailView),
                    new PropertyMetadata(0, KanalIndexPropertyChanged));
        #endregion

        #region Constructors

        public TextBildDetailView(ICommand backCommand)
        {
            // Required to initialize variables
            InitializeComponent();

            // Runs on every Loaded event. The lambda captures backCommand, and the navigation bar
            // receives it only once the control has loaded.
            this.Loaded += (sender, e) => { Navigationsleiste.BackButtonCommand = backCommand; }; 
        }

        #endregion

        #region IFensterTyp Implementierung

        /// <summary>
        /// Ruft nur die Gruppennummer ab, Analogkanal und Historie werden nicht gesetzt
        /// </summary>
        public Bedienbild Bild
        {
            get 
            {
                // A new Bedienbild is built on each read from the current GruppenIndex; for
                // example, 3 gives TextPicture with group 3.
                return new Bedienbild(Bedienbild.OvBedienBild.TextPicture, this.GruppenIndex);
            }
        }

        #endregion

        #region Accessors

        public Int32 GruppenIndex
        {
            get { return (Int32)this.GetValue(GruppenIndexProperty); }
            set { this.SetValue(GruppenIndexProperty, value); }
        }

        static void GruppenIndexPropertyChanged(DependencyObject sender,
                DependencyPropertyChangedEventArgs e)
        {
            TextBildDetailView ViewInstanz = sender as TextBildDetailView;
            Int32 Index = (Int32)e.NewValue;

            // If the resource key holds another type, the as-cast yields null and the new index is
            // not forwarded.
            TextBildDetailViewModel ViewModel = ViewInstanz.Resources["TextBildDetailViewModelDataSource"] as TextBildDetailViewModel;
            if (ViewModel != null)
            {
                ViewModel.GruppenIndex = Index;
            }
        }

        public Int32 KanalIndex
        {
            get { return (Int32)this.GetValue(KanalIndexProperty); }
            set { this.SetValue(KanalIndexProperty, value); }
        }

        static void KanalIndexPropertyChanged(DependencyObject sender,
                DependencyPropertyChangedEventArgs e)
        {
            TextBildDetailView ViewInstanz = sender as TextBildDetailView;
            Int32 Index = (Int32)e.NewValue;

            // The view model is looked up again on each change, under the same key that
            // GruppenIndexPropertyChanged uses.
            TextBildDetailViewModel ViewModel = ViewInstanz.Resources["TextBildDetailViewModelDataSource"] as TextBildDetailViewModel;
            if (ViewModel != null)
            {
                // The channel index goes to AnalogkanalIndex on the view model.
                ViewModel.AnalogkanalIndex = Index;
            }
        }

        #endregion
    }
}
