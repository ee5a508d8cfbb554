/*
 * Does the same job as the analog diagram view for a DigitalDiagramViewModel found under
 * "DigitalDiagramViewModelDataSource". On load it sets horizontal orientation, and on unload it
 * destroys the model's DiagramModel. Index and Bild expose BildIndex for IFensterTyp, falling back
 * to 0. Whenever the control resizes, Schreiber is clipped to its own current bounds.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System;
using Renvenia.RenveniaBasics;
using Renvenia.ViewModel;

namespace Renvenia.View
{
    public partial class HorizontalDigitalDiagramView : UserControl, IFensterTyp
    {

        public HorizontalDigitalDiagramView()
        {
            InitializeComponent();

            Loaded += (sender, e) =>
            {
                DigitalDiagramViewModel viewModel = Resources["DigitalDiagramViewModelDataSource"] as DigitalDiagramViewModel;
                if (viewModel != null)
                {
                    viewModel.Ausrichtung = DigitalDiagramViewModel.Diagrammausrichtung.horizontal;
                }
                Unloaded += (senderUl, eUl) =>
                {
                    if (viewModel != null)
                    {
                        viewModel.DiagramModel.Destroy();
                    }
                };
            };

            // The trigger is the whole control's SizeChanged, but the clip uses Schreiber's
            // ActualWidth and ActualHeight as they stand at that moment.
            SizeChanged += (sender, e) =>
            {
                setClipping();
            };
        }

        private void setClipping()
        {
            // Each resize replaces the clip with a new rectangle at Schreiber's origin and full
            // actual size. Anything drawn outside that rectangle is cut off.
            RectangleGeometry geometry = new RectangleGeometry();
            geometry.Rect = new Rect(0, 0, Schreiber.ActualWidth, Schreiber.ActualHeight);
            Schreiber.Clip = geometry;
        }

        public Bedienbild Bild
        {
            get
            {
                return new Bedienbild(Bedienbild.OvBedienBild.DigitalDiagrammPicture, this.Index);
            }
        }

        public int Index
        {
            get
            {
                DigitalDiagramViewModel viewModel = Resources["DigitalDiagramViewModelDataSource"] as DigitalDiagramViewModel;
                if (viewModel != null)
                {
                    return viewModel.BildIndex;
                }
                else
                {
                    // A missing view model reports index 0 instead of throwing.
                    return 0;
                }
            }
            set
            {
                DigitalDiagramViewModel viewModel = Resources["DigitalDiagramViewModelDataSource"] as DigitalDiagramViewModel;
                if (viewModel != null)
                {
                    viewModel.BildIndex = value;
                }
            }
        }

    }
}
