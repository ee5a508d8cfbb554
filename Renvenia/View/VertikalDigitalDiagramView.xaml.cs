/*
 * Shows a vertically oriented digital diagram screen whose state lives in the view model stored as
 * the DigitalDiagramViewModelDataSource resource. Index reads and writes that model's BildIndex,
 * and Bild packages that index to identify the screen. Loading fixes the diagram orientation, and
 * unloading destroys the diagram model.
 */
using System.Windows;
using Renvenia.ViewModel;
using System.Windows.Controls;
using Renvenia.RenveniaBasics;

namespace Renvenia.View
{
    public partial class VertikalDigitalDiagramView : UserControl, IFensterTyp
    {
        #region Public properties

        public Bedienbild Bild
        {
            // Bild is rebuilt on every read, so it always carries the view model's current index.
            get { return new Bedienbild(Bedienbild.OvBedienBild.DigitalDiagrammPicture, Index); }
        }

        public int Index
        {
            get
            {
                var diagramModel = Resources["DigitalDiagramViewModelDataSource"] 
                    as DigitalDiagramViewModel;
                //if the view model is not available return 0
                if (diagramModel != null)
                    return diagramModel.BildIndex;
                return 0;
            }

            set
            {
                var diagramModel = Resources["DigitalDiagramViewModelDataSource"] 
                    as DigitalDiagramViewModel;
                //view model is available set the bildindex
                if (diagramModel != null)
                    diagramModel.BildIndex = value;

            }
        }

        #endregion

        public VertikalDigitalDiagramView()
        {
            InitializeComponent();
            // The resource is looked up only once the control has loaded. The Unloaded handler is
            // registered inside, so it captures that same view model instance.
            Loaded += (sender, e) =>
            {
                var viewModel = Resources["DigitalDiagramViewModelDataSource"] as DigitalDiagramViewModel;
                if (viewModel != null) 
                    viewModel.Ausrichtung = DigitalDiagramViewModel.Diagrammausrichtung.vertikal;

                this.Unloaded += (senderUl, eUl) =>
                    {
                        if (viewModel!= null) viewModel.DiagramModel.Destroy(); 
                    };

            };
        }
           
    }
}
