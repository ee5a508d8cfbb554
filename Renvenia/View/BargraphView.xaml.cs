using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using Renvenia.RenveniaBasics;
using Renvenia.ViewModel;

namespace Renvenia.View
{
    /// <summary>
    /// Bargraf
    /// 
    /// </summary>
    public partial class BargraphView : UserControl, IFensterTyp
    {


        /// <summary>
        /// Kanalindex Dependency Property
        /// </summary>
        public static readonly DependencyProperty IndexProperty =
            DependencyProperty.Register(
            "Index",
            typeof(int),
            typeof(BargraphView),
            new PropertyMetadata(0, new PropertyChangedCallback(IndexChanged)));


        
        
        /// <summary>
        ///  Konstruktor
        /// </summary>
        public BargraphView()
        {
            InitializeComponent();
       }


        #region IFensterTyp-Implementierung
        /// <summary>
        /// Betriebsbild, das zu dieser View gehört
        /// </summary>
        public Bedienbild Bild
        {
            get
            {
                // Builds a new Bedienbild on every read, from the bar graph picture type and the
                // current Index.
                return new Bedienbild(Bedienbild.OvBedienBild.BargraphPicture, this.Index);
            }
        }
        
        
        
        /// <summary>
        /// Kanalindex
        /// </summary>
        public int Index
        {
            get
            {
                // Backed by IndexProperty with default 0. Changing the value runs IndexChanged.
                return (int)GetValue(IndexProperty);
            }
            set
            {
                // Only a different value triggers IndexChanged. Setting the same index again
                // forwards nothing to the view model.
                SetValue(IndexProperty, value);
            }
        }
        #endregion IFensterTyp-Implementierung





        /// <summary>
        /// Property Changed-Callback für Kanalindex
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private static void IndexChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            /* 
             * wird aufgerufen immer wenn Kanalindex verändert wird
             * hier: hole das BargraphViewModel aus den statischen Resourcen und 
             * teile dem dort ebenfalls den geänderten Kanalindex 
             */

            BargraphView view = sender as BargraphView;
            int newIndex = (int)e.NewValue;

            // The view model is taken from this control's own resources. The default 0 never runs
            // the callback, so the view model keeps its own BildIndex until Index first changes.
            BargraphViewModel viewModel = view.Resources["BargraphViewModelDataSource"] as BargraphViewModel;
            // If the resource is missing or of another type, the new index is not forwarded and
            // only the view keeps it.
            if (viewModel != null)
            {
                viewModel.BildIndex = newIndex;
            }
        }
    }
}
