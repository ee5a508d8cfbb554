#pragma warning disable 1591

namespace Renvenia.View {
    using System;
    using System.Windows;
    using System.Windows.Automation;
    using System.Windows.Automation.Peers;
    using System.Windows.Automation.Provider;
    using System.Windows.Controls;
    using System.Windows.Controls.Primitives;
    using System.Windows.Interop;
    using System.Windows.Markup;
    using System.Windows.Media.Animation;
    using System.Windows.Resources;
    using System.Windows.Shapes;
    
    
    /// <summary>
    /// BargraphView
    /// </summary>
    public partial class BargraphView : System.Windows.Controls.UserControl {
        
        internal System.Windows.Controls.Grid LayoutRoot;

        internal System.Windows.Controls.Grid BargraphKopf;

        internal System.Windows.Shapes.Path TrennlinieAnalog1;

        internal System.Windows.Shapes.Path TrennlinieAnalog2;

        internal System.Windows.Shapes.Path TrennlinieAnalog3;

        internal System.Windows.Shapes.Path TrennlinieAnalog4;

        internal System.Windows.Shapes.Path TrennlinieAnalog5;

        internal System.Windows.Controls.Grid Grid_Digitalanzeige;

        internal System.Windows.Controls.Grid Binaerwerte;

        internal System.Windows.Shapes.Path Trennlinie1;

        internal System.Windows.Shapes.Path Trennlinie2;

        internal System.Windows.Shapes.Path Trennlinie3;

        internal System.Windows.Shapes.Path Trennlinie4;

        internal System.Windows.Shapes.Path Trennlinie5;

        private bool _contentLoaded;

        /// <summary>
        /// InitializeComponent
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void InitializeComponent() {
            if (_contentLoaded) {
                return;
            }
            _contentLoaded = true;
            System.Windows.Application.LoadComponent(this, new System.Uri("/Ls600OnlineVisualisierung;component/Renvenia/View/BargraphView.xaml", System.UriKind.Relative));
            this.LayoutRoot = ((System.Windows.Controls.Grid)(this.FindName("LayoutRoot")));
            this.BargraphKopf = ((System.Windows.Controls.Grid)(this.FindName("BargraphKopf")));
            this.TrennlinieAnalog1 = ((System.Windows.Shapes.Path)(this.FindName("TrennlinieAnalog1")));
            this.TrennlinieAnalog2 = ((System.Windows.Shapes.Path)(this.FindName("TrennlinieAnalog2")));
            this.TrennlinieAnalog3 = ((System.Windows.Shapes.Path)(this.FindName("TrennlinieAnalog3")));
            this.TrennlinieAnalog4 = ((System.Windows.Shapes.Path)(this.FindName("TrennlinieAnalog4")));
            this.TrennlinieAnalog5 = ((System.Windows.Shapes.Path)(this.FindName("TrennlinieAnalog5")));
            this.Grid_Digitalanzeige = ((System.Windows.Controls.Grid)(this.FindName("Grid_Digitalanzeige")));
            this.Binaerwerte = ((System.Windows.Controls.Grid)(this.FindName("Binaerwerte")));
            this.Trennlinie1 = ((System.Windows.Shapes.Path)(this.FindName("Trennlinie1")));
            this.Trennlinie2 = ((System.Windows.Shapes.Path)(this.FindName("Trennlinie2")));
            this.Trennlinie3 = ((System.Windows.Shapes.Path)(this.FindName("Trennlinie3")));
            this.Trennlinie4 = ((System.Windows.Shapes.Path)(this.FindName("Trennlinie4")));
            this.Trennlinie5 = ((System.Windows.Shapes.Path)(this.FindName("Trennlinie5")));
        }
    }
}

#pragma warning restore 1591
