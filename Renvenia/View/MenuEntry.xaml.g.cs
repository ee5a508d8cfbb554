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
    
    
    /// <summary>
    /// MenuEntry
    /// </summary>
    public partial class MenuEntry : System.Windows.Controls.UserControl {
        
        internal System.Windows.Controls.UserControl userControl;

        internal System.Windows.Controls.Grid LayoutRoot;

        internal System.Windows.Controls.Grid Inhalt;

        internal System.Windows.Controls.Image Icon;

        internal System.Windows.Controls.TextBlock Bezeichnung;

        internal System.Windows.Controls.Button ClickBereich;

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
            System.Windows.Application.LoadComponent(this, new System.Uri("/Ls600OnlineVisualisierung;component/Renvenia/View/MenuEntry.xaml", System.UriKind.Relative));
            this.userControl = ((System.Windows.Controls.UserControl)(this.FindName("userControl")));
            this.LayoutRoot = ((System.Windows.Controls.Grid)(this.FindName("LayoutRoot")));
            this.Inhalt = ((System.Windows.Controls.Grid)(this.FindName("Inhalt")));
            this.Icon = ((System.Windows.Controls.Image)(this.FindName("Icon")));
            this.Bezeichnung = ((System.Windows.Controls.TextBlock)(this.FindName("Bezeichnung")));
            this.ClickBereich = ((System.Windows.Controls.Button)(this.FindName("ClickBereich")));
        }
    }
}

#pragma warning restore 1591
