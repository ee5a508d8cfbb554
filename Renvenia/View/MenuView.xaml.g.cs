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
    /// MenuView
    /// </summary>
    public partial class MenuView : System.Windows.Controls.UserControl {
        
        internal System.Windows.Controls.UserControl userControl;

        internal System.Windows.Controls.Grid LayoutRoot;

        internal System.Windows.Controls.TextBlock TitleText;

        internal System.Windows.Controls.ListBox MenuEntryList;

        internal System.Windows.Controls.Button BackButton;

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
            System.Windows.Application.LoadComponent(this, new System.Uri("/Ls600OnlineVisualisierung;component/Renvenia/View/MenuView.xaml", System.UriKind.Relative));
            this.userControl = ((System.Windows.Controls.UserControl)(this.FindName("userControl")));
            this.LayoutRoot = ((System.Windows.Controls.Grid)(this.FindName("LayoutRoot")));
            this.TitleText = ((System.Windows.Controls.TextBlock)(this.FindName("TitleText")));
            this.MenuEntryList = ((System.Windows.Controls.ListBox)(this.FindName("MenuEntryList")));
            this.BackButton = ((System.Windows.Controls.Button)(this.FindName("BackButton")));
        }
    }
}

#pragma warning restore 1591
