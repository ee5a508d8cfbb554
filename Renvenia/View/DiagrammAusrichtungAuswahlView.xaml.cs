/*
 * A view for choosing diagram orientation that takes a picture index and a diagram kind in its
 * constructor. Once loaded, it copies both into the view model found among its resources.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using Renvenia.ViewModel;

namespace Renvenia.View
{
    public partial class DiagrammAusrichtungAuswahlView : UserControl
    {
        public DiagrammAusrichtungAuswahlView(int Index, DiagrammAusrichtungAuswahlViewModel.DiagrammArt diagrammArt)
        {
            InitializeComponent();
            this.Loaded += (sender, e) =>
            {
                DiagrammAusrichtungAuswahlView userControl = sender as DiagrammAusrichtungAuswahlView;
                DiagrammAusrichtungAuswahlViewModel resource = userControl.Resources["DiagrammAusrichtungAuswahlViewModelDataSource"] as DiagrammAusrichtungAuswahlViewModel;
                // If the resource is missing or has another type, both values are silently
                // dropped.
                if (resource != null)
                {
                    resource.DiagrammArtAnzeige = diagrammArt;
                    resource.BildIndex = Index;
                }
            };
        }
    }
}
