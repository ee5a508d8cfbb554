/*
 * Takes a DiagramViewModel from the control's own resources under the key
 * "DiagramViewModelDataSource". It sets that model to horizontal orientation when loaded and calls
 * DiagramModel.Destroy when unloaded. In between, it pushes the heights and widths of the
 * AnalogSpuren and Schreiber elements into the model, and turns clicks on Schreiber into a
 * selected-line position. Index and Bild expose the model's BildIndex for IFensterTyp, with 0 when
 * no model is found.
 */
using Renvenia.RenveniaBasics;
using Renvenia.ViewModel;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Renvenia.View
{
    public partial class HorizontalDiagramView : UserControl, IFensterTyp
    {

        public HorizontalDiagramView()
        {
            InitializeComponent();
            // The size handlers and the Unloaded handler are attached inside Loaded. Size changes
            // are only forwarded once the control has loaded.
            Loaded += (sender, e) =>
            {
                DiagramViewModel viewModel = getViewModel();
                if (viewModel != null)
                {
                    viewModel.Ausrichtung = DiagramViewModel.Diagrammausrichtung.horizontal;
                }
                AnalogSpuren.SizeChanged += AnalogSpuren_SizeChanged;
                Schreiber.SizeChanged += Schreiber_SizeChanged;
                // The Unloaded handler uses the viewModel captured at load time, not a fresh
                // resource lookup.
                Unloaded += (senderUl, eUl) =>
                {
                    if (viewModel != null)
                    {
                        viewModel.DiagramModel.Destroy();
                    }
                };
            };
        }

        private DiagramViewModel getViewModel()
        {
            return Resources["DiagramViewModelDataSource"] as DiagramViewModel;
        }

        void AnalogSpuren_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            DiagramViewModel viewModel = getViewModel();
            if (viewModel != null)
            {
                // The height of AnalogSpuren, not its width, is what gets stored in
                // AnalogSpurBreiteWertAchse.
                viewModel.AnalogSpurBreiteWertAchse = e.NewSize.Height;
            }
        }

        private void Schreiber_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            DiagramViewModel viewModel = Resources["DiagramViewModelDataSource"] as DiagramViewModel;
            if (viewModel != null)
            {
                // The sender is taken to be a Grid, and its ActualWidth is used instead of
                // e.NewSize.
                var grid = sender as Grid;
                var actualWidth = grid.ActualWidth;
                // After storing the width, the selection is centred. For a width of 800 the
                // position is 400, which only takes effect if the model holds more than 400 lines.
                viewModel.GroesseSchreiberBereichZeitachse = actualWidth;
                //Mittig
                setPositionSelectedLine(actualWidth / 2.0);
            }
        }

        public RenveniaBasics.Bedienbild Bild
        {
            get
            {
                // A new Bedienbild is built on every read, pairing DiagrammPicture with the
                // current Index.
                return new RenveniaBasics.Bedienbild(Bedienbild.OvBedienBild.DiagrammPicture, this.Index);
            }
        }

        public int Index
        {
            get
            {
                DiagramViewModel viewModel = getViewModel();
                if (viewModel != null)
                {
                    return viewModel.BildIndex;
                }
                else
                {
                    return 0;
                }
            }
            set
            {
                DiagramViewModel viewModel = getViewModel();
                if (viewModel != null)
                {
                    // Without a model in the resources, the assignment is dropped silently.
                    viewModel.BildIndex = value;
                }
            }
        }

        private void Schreiber_MouseLeftButtonUp(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            var point = e.GetPosition(sender as UIElement);
            var grid = sender as Grid;
            var actualWidth = grid.ActualWidth;
            // The click is mirrored, so positions count from the right edge. On a 500-wide grid a
            // click at X = 100 gives 399, and a click at X = 499 gives 0.
            var position = actualWidth - point.X - 1;
            setPositionSelectedLine(position);
        }

        private void setPositionSelectedLine(double position)
        {
            DiagramViewModel viewModel = Resources["DiagramViewModelDataSource"] as DiagramViewModel;
            if (viewModel != null)
            {
                if (position < viewModel.AnzahlZeilenAktuellerBildschirminhalt)
                {
                    viewModel.PositionSelectedLine = (int)position;
                }
            }
        }

    }
}
