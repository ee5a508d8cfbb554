/*
 * Vertical recorder diagram whose state lives entirely in the view model stored in its resources
 * under DiagramViewModelDataSource. On load it switches that view model to vertical orientation,
 * starts forwarding size changes of the analog track and recorder areas, and arranges for the
 * diagram model to be destroyed on unload. Mouse clicks and recorder resizes both go through
 * setPositionSelectedLine, which moves the selected history row only when the position lies within
 * the visible row count. Index is not a dependency property here; it reads and writes BildIndex on
 * the view model.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using Renvenia.RenveniaBasics;
using Renvenia.ViewModel;

namespace Renvenia.View
{
    /// <summary>
    /// Diagramm Bedienbild link
    /// </summary>
    public partial class VertikalDiagramView : UserControl,Renvenia.View.IFensterTyp
    {
        /*
         * Constructor
         */
        /// <summary>
        /// Konstruktor
        /// </summary>
        public VertikalDiagramView()
        {
            // The Loaded handler is attached before InitializeComponent but runs only later, once
            // the XAML is loaded and the named grids exist.
            this.Loaded += new RoutedEventHandler(delegate(object sender, RoutedEventArgs e) 
            {
                DiagramViewModel viewModel= this.Resources["DiagramViewModelDataSource"] as DiagramViewModel;
                if (viewModel!=null)
                {
                    viewModel.Ausrichtung = DiagramViewModel.Diagrammausrichtung.vertikal;
                }
                AnalogSpuren.SizeChanged += new SizeChangedEventHandler(AnalogSpuren_SizeChanged);
                Schreiber.SizeChanged += new SizeChangedEventHandler(Schreiber_SizeChanged);
                // The Unloaded handler captures the view model found at load time, so it destroys
                // the diagram model of that same instance.
                this.Unloaded += new RoutedEventHandler(delegate(object senderUl, RoutedEventArgs e2) 
                {
                    if (viewModel!=null)
                    {
                        viewModel.DiagramModel.Destroy();
                    }
                }
                    );
           }
                );
            
            this.InitializeComponent();
        }






        /*
         * Handlers and Callbacks
         */
        #region Handlers and callbacks
        private void AnalogSpuren_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            /* 
             * hier wird die Breite der Analogspur 
             * an das ViewModel 
             * weitergegeben
             */
            DiagramViewModel viewModel= this.Resources["DiagramViewModelDataSource"] as DiagramViewModel;
            if (viewModel!=null)
            {
                viewModel.AnalogSpurBreiteWertAchse = e.NewSize.Width;
            }
        }
        
        
        
        private void Schreiber_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            /* 
             * hier wird ermittelt wie groß der 
             * anzuzeigende "Zeitrahmen" ist
             * also dessen Größe 
             * und diese Größe
             * wird in das ViewModel weitergegeben
             */
            DiagramViewModel viewModel = this.Resources["DiagramViewModelDataSource"] as DiagramViewModel;
            if (viewModel != null)
            {
                // The handler is only attached to the Schreiber grid, so the cast to Grid holds.
                double height = (sender as Grid).ActualHeight;
                // The selected line is then reset to half this height. At 400 pixels it goes to
                // row 200, if the view model currently shows more than 200 rows.
                viewModel.GroesseSchreiberBereichZeitachse = height;

                // die ausgewählte (Historien-)Zeile muss neu positioniert werden, 
                // da sonst bei Größenänderung der 
                // Diagrammauflösung die 
                // ausgewählte Zeile die falsche Zeitposition markiert
                setPositionSelectedLine(height/2);
            }
        }
        #endregion Handlers and callbacks




        #region IFensterTyp-Implementierung
        public RenveniaBasics.Bedienbild Bild
        {
            get
            {
                return new Bedienbild(Bedienbild.OvBedienBild.DiagrammPicture, this.Index);
            }
        }
        
        
        
        public int Index
        {
            get
            {
                DiagramViewModel viewModel = this.Resources["DiagramViewModelDataSource"] as DiagramViewModel;
                if (viewModel != null)
                {
                    return viewModel.BildIndex;
                }
                else
                {
                    // Without a view model the index reads as 0, and a value that is set is
                    // dropped.
                    return 0;
                }
            }
            set
            {
                DiagramViewModel viewModel = this.Resources["DiagramViewModelDataSource"] as DiagramViewModel;
                if (viewModel != null)
                {
                    viewModel.BildIndex = value;
                }
            }
        }
        #endregion IFensterTyp-Implementierung



        #region Eingabeaktionen
        private void Schreiber_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Y is measured from the top edge of the clicked element and serves directly as the
            // row position.
            Point mousePosition = e.GetPosition(sender as UIElement);
            this.setPositionSelectedLine(mousePosition.Y);
        }
        #endregion Eingabeaktionen





        #region Privat
        private void setPositionSelectedLine(double position)
        {
            DiagramViewModel viewModel = this.Resources["DiagramViewModelDataSource"] as DiagramViewModel;
            if (viewModel != null)
            {
                // A position at or beyond the visible row count is ignored and the previous
                // selection stays. With 300 rows, y = 312.7 changes nothing.
                if (position < viewModel.AnzahlZeilenAktuellerBildschirminhalt)
                {
                    // The cast truncates toward zero, so y = 120.6 selects row 120.
                    viewModel.PositionSelectedLine = (int)position;
                }
            }
        }
        #endregion Privat
    }
}
