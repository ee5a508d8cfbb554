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
    /// VertikalDiagramView
    /// </summary>
    public partial class VertikalDiagramView : System.Windows.Controls.UserControl, Renvenia.View.IFensterTyp {
        
        internal System.Windows.Controls.Grid LayoutRoot;

        internal System.Windows.Controls.Grid AnzeigeBereich;

        internal System.Windows.Controls.Grid Schreiber;

        internal System.Windows.Controls.Image HistoryBitmap;

        internal System.Windows.Shapes.Rectangle TrennlinieBinaeranzeigenUnten;

        internal System.Windows.Shapes.Rectangle RasterlinieLinks;

        internal System.Windows.Shapes.Rectangle RasterlinieRechts;

        internal System.Windows.Controls.Grid VertikaleRasterlinien;

        internal System.Windows.Controls.Border RasterVertikal1;

        internal System.Windows.Controls.Border RasterVertikal2;

        internal System.Windows.Controls.Border RasterVertikal3;

        internal System.Windows.Controls.Border RasterVertikal4;

        internal System.Windows.Controls.Border RasterVertikal5;

        internal System.Windows.Controls.Border RasterVertikal6;

        internal System.Windows.Controls.Border RasterVertikal7;

        internal System.Windows.Controls.Border RasterVertikal8;

        internal System.Windows.Controls.Border RasterVertikal9;

        internal System.Windows.Controls.Grid HorizontaleRasterlinien;

        internal System.Windows.Controls.Border RasterHorizontal1;

        internal System.Windows.Controls.TextBlock ZeitstempelRasterlinie1;

        internal System.Windows.Controls.Border RasterHorizontal2;

        internal System.Windows.Controls.TextBlock ZeitstempelRasterlinie2;

        internal System.Windows.Controls.Border RasterHorizontal3;

        internal System.Windows.Controls.TextBlock ZeitstempelRasterlinie3;

        internal System.Windows.Controls.Border RasterHorizontal4;

        internal System.Windows.Controls.TextBlock ZeitstempelRasterlinie4;

        internal System.Windows.Controls.Border RasterHorizontal5;

        internal System.Windows.Controls.TextBlock ZeitstempelRasterlinie5;

        internal System.Windows.Controls.Border RasterHorizontal6;

        internal System.Windows.Controls.TextBlock ZeitstempelRasterlinie6;

        internal System.Windows.Controls.Grid AnalogSpuren;

        internal System.Windows.Controls.Grid BinaerSpuren;

        internal System.Windows.Controls.Border HistorieSelectedLine;

        internal System.Windows.Controls.Grid Skala_und_Binaericons;

        internal Renvenia.View.DiagrammskalaMitZeigern Skala;

        internal System.Windows.Controls.Grid BinaerKontakte;

        internal System.Windows.Controls.Grid AnalogAnzeigen;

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
            System.Windows.Application.LoadComponent(this, new System.Uri("/Ls600OnlineVisualisierung;component/Renvenia/View/VertikalDiagramView.xaml", System.UriKind.Relative));
            this.LayoutRoot = ((System.Windows.Controls.Grid)(this.FindName("LayoutRoot")));
            this.AnzeigeBereich = ((System.Windows.Controls.Grid)(this.FindName("AnzeigeBereich")));
            this.Schreiber = ((System.Windows.Controls.Grid)(this.FindName("Schreiber")));
            this.HistoryBitmap = ((System.Windows.Controls.Image)(this.FindName("HistoryBitmap")));
            this.TrennlinieBinaeranzeigenUnten = ((System.Windows.Shapes.Rectangle)(this.FindName("TrennlinieBinaeranzeigenUnten")));
            this.RasterlinieLinks = ((System.Windows.Shapes.Rectangle)(this.FindName("RasterlinieLinks")));
            this.RasterlinieRechts = ((System.Windows.Shapes.Rectangle)(this.FindName("RasterlinieRechts")));
            this.VertikaleRasterlinien = ((System.Windows.Controls.Grid)(this.FindName("VertikaleRasterlinien")));
            this.RasterVertikal1 = ((System.Windows.Controls.Border)(this.FindName("RasterVertikal1")));
            this.RasterVertikal2 = ((System.Windows.Controls.Border)(this.FindName("RasterVertikal2")));
            this.RasterVertikal3 = ((System.Windows.Controls.Border)(this.FindName("RasterVertikal3")));
            this.RasterVertikal4 = ((System.Windows.Controls.Border)(this.FindName("RasterVertikal4")));
            this.RasterVertikal5 = ((System.Windows.Controls.Border)(this.FindName("RasterVertikal5")));
            this.RasterVertikal6 = ((System.Windows.Controls.Border)(this.FindName("RasterVertikal6")));
            this.RasterVertikal7 = ((System.Windows.Controls.Border)(this.FindName("RasterVertikal7")));
            this.RasterVertikal8 = ((System.Windows.Controls.Border)(this.FindName("RasterVertikal8")));
            this.RasterVertikal9 = ((System.Windows.Controls.Border)(this.FindName("RasterVertikal9")));
            this.HorizontaleRasterlinien = ((System.Windows.Controls.Grid)(this.FindName("HorizontaleRasterlinien")));
            this.RasterHorizontal1 = ((System.Windows.Controls.Border)(this.FindName("RasterHorizontal1")));
            this.ZeitstempelRasterlinie1 = ((System.Windows.Controls.TextBlock)(this.FindName("ZeitstempelRasterlinie1")));
            this.RasterHorizontal2 = ((System.Windows.Controls.Border)(this.FindName("RasterHorizontal2")));
            this.ZeitstempelRasterlinie2 = ((System.Windows.Controls.TextBlock)(this.FindName("ZeitstempelRasterlinie2")));
            this.RasterHorizontal3 = ((System.Windows.Controls.Border)(this.FindName("RasterHorizontal3")));
            this.ZeitstempelRasterlinie3 = ((System.Windows.Controls.TextBlock)(this.FindName("ZeitstempelRasterlinie3")));
            this.RasterHorizontal4 = ((System.Windows.Controls.Border)(this.FindName("RasterHorizontal4")));
            this.ZeitstempelRasterlinie4 = ((System.Windows.Controls.TextBlock)(this.FindName("ZeitstempelRasterlinie4")));
            this.RasterHorizontal5 = ((System.Windows.Controls.Border)(this.FindName("RasterHorizontal5")));
            this.ZeitstempelRasterlinie5 = ((System.Windows.Controls.TextBlock)(this.FindName("ZeitstempelRasterlinie5")));
            this.RasterHorizontal6 = ((System.Windows.Controls.Border)(this.FindName("RasterHorizontal6")));
            this.ZeitstempelRasterlinie6 = ((System.Windows.Controls.TextBlock)(this.FindName("ZeitstempelRasterlinie6")));
            this.AnalogSpuren = ((System.Windows.Controls.Grid)(this.FindName("AnalogSpuren")));
            this.BinaerSpuren = ((System.Windows.Controls.Grid)(this.FindName("BinaerSpuren")));
            this.HistorieSelectedLine = ((System.Windows.Controls.Border)(this.FindName("HistorieSelectedLine")));
            this.Skala_und_Binaericons = ((System.Windows.Controls.Grid)(this.FindName("Skala_und_Binaericons")));
            this.Skala = ((Renvenia.View.DiagrammskalaMitZeigern)(this.FindName("Skala")));
            this.BinaerKontakte = ((System.Windows.Controls.Grid)(this.FindName("BinaerKontakte")));
            this.AnalogAnzeigen = ((System.Windows.Controls.Grid)(this.FindName("AnalogAnzeigen")));
        }
    }
}

#pragma warning restore 1591
