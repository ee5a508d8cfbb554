/*
 * Code-behind for a navigation bar control. It registers dependency properties that a host binds
 * or sets, and each mode flag's change callback rewrites the Visibility or Opacity of named
 * elements declared in the XAML. The command properties are only stored here, while the Boolean
 * and Visibility properties drive the layout through static callbacks. WPF runs these callbacks
 * only when a value actually differs from the previous one. Several mode callbacks write the same
 * elements, so what the bar shows depends on which flag changed last, and only HistorieAktiv has a
 * branch that brings the menu icons back.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;


namespace Renvenia.View
{
    public partial class NavigationsleisteView : UserControl
    {
        #region Properties

        /// <summary>
        /// Held for the host and the XAML; no code in this class reads or invokes the command.
        /// </summary>
        public static readonly DependencyProperty NextGroupButtonCommandProperty =
            DependencyProperty.Register("NextGroupButtonCommand", typeof(System.Windows.Input.ICommand),
                typeof(NavigationsleisteView), new PropertyMetadata(null));

        /// <summary>
        /// The default is true, so the callback doesn't run until a host sets false; until then the
        /// button has whatever Opacity the XAML gives it.
        /// </summary>
        public static readonly DependencyProperty NextGroupButtonActiveProperty =
            DependencyProperty.Register("NextGroupButtonActive", typeof(System.Boolean),
                typeof(NavigationsleisteView), new PropertyMetadata(true, NextGroupButtonActiveChanged));

        /// <summary>
        /// Assigned from outside, for example by TextBildDetailView once it has loaded; this class
        /// only stores it.
        /// </summary>
        public static readonly DependencyProperty BackButtonCommandProperty =
            DependencyProperty.Register("BackButtonCommand", typeof(System.Windows.Input.ICommand),
                typeof(NavigationsleisteView), new PropertyMetadata(null));

        /// <summary>
        /// Defaults to false, so setting true counts as a change and runs BackNavigationChanged,
        /// while setting true a second time runs nothing.
        /// </summary>
        public static readonly DependencyProperty BackNavigationProperty =
            DependencyProperty.Register("BackNavigation", typeof(System.Boolean),
                typeof(NavigationsleisteView), new PropertyMetadata(false, BackNavigationChanged));

        public static readonly DependencyProperty BackRefreshNavigationProperty =
            DependencyProperty.Register("BackRefreshNavigation", typeof(System.Boolean),
                typeof(NavigationsleisteView), new PropertyMetadata(false, BackRefreshNavigationChanged));
 
        public static readonly DependencyProperty RefreshButtonCommandProperty =
            DependencyProperty.Register("RefreshButtonCommand", typeof(System.Windows.Input.ICommand),
                typeof(NavigationsleisteView), new PropertyMetadata(null));

        public static readonly DependencyProperty ConfirmButtonCommandProperty =
            DependencyProperty.Register("ConfirmButtonCommand", typeof(System.Windows.Input.ICommand),
                typeof(NavigationsleisteView), new PropertyMetadata(null));

        public static readonly DependencyProperty ConfirmNavigationProperty =
            DependencyProperty.Register("ConfirmNavigation", typeof(System.Boolean),
                typeof(NavigationsleisteView), new PropertyMetadata(false, ConfirmNavigationChanged));

        /// <summary>
        /// Typed as Visibility rather than Boolean, so the value is passed to DiagrammView
        /// unchanged. Because the default is Collapsed, setting Collapsed first raises no callback.
        /// </summary>
        public static readonly DependencyProperty DiagrammNavigationProperty =
            DependencyProperty.Register("DiagrammNavigation", typeof(System.Windows.Visibility),
                typeof(NavigationsleisteView), new PropertyMetadata(Visibility.Collapsed, DiagrammNavigationPropertyChanged));

        public static readonly DependencyProperty HistoryControlCommandProperty =
            DependencyProperty.Register("HistoryControlCommand", typeof(System.Windows.Input.ICommand),
                typeof(NavigationsleisteView), new PropertyMetadata(null));

        public static readonly DependencyProperty HistorieAktivProperty =
            DependencyProperty.Register("HistorieAktiv", typeof(System.Boolean),
                typeof(NavigationsleisteView), new PropertyMetadata(false, HistorieAktivChanged));

        public static readonly DependencyProperty HorizontaleHistorieProperty =
            DependencyProperty.Register("HorizontaleHistorie", typeof(System.Boolean),
                typeof(NavigationsleisteView), new PropertyMetadata(false, HorizontaleHistorieChanged));
        #endregion

        #region Constructors

        /// <summary>
        /// The callbacks below reach named elements that InitializeComponent assigns, so those
        /// elements are null before this call.
        /// </summary>
        public NavigationsleisteView()
        {
            // Required to initialize variables
            InitializeComponent();
        }

        #endregion

        #region Accessors
        
        public ICommand NextGroupButtonCommand
        {
            get { return (ICommand)this.GetValue(NextGroupButtonCommandProperty); }
            set { this.SetValue(NextGroupButtonCommandProperty, value); }
        }

        public Boolean NextGroupButtonActive
        {
            get { return (Boolean)this.GetValue(NextGroupButtonActiveProperty); }
            set { this.SetValue(NextGroupButtonActiveProperty, value); }
        }

        /// <summary>
        /// Shows or hides the next-group button through Opacity rather than Visibility, so the
        /// button keeps its space in the layout either way.
        /// </summary>
        private static void NextGroupButtonActiveChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            NavigationsleisteView ViewInstanz = sender as NavigationsleisteView;
            Boolean Aktiv = (Boolean)e.NewValue;

            if (Aktiv) 
            {
                // Only Opacity is set here; Command stays as the false branch or the XAML last
                // left it.
                ViewInstanz.WeiterschaltenButton.Opacity = 1.0;
            }
            else
            { 
                // WPF still hit-tests an element with Opacity 0, so the invisible button can still
                // be clicked; clearing Command leaves such a click with nothing to run.
                ViewInstanz.WeiterschaltenButton.Opacity = 0.0;
                ViewInstanz.WeiterschaltenButton.Command = null;
            }
        }

        public ICommand BackButtonCommand
        {
            get { return (ICommand)this.GetValue(BackButtonCommandProperty); }
            set { this.SetValue(BackButtonCommandProperty, value); }
        }

        public Boolean BackNavigation
        {
            get { return (Boolean)this.GetValue(BackNavigationProperty); }
            set { this.SetValue(BackNavigationProperty, value); }
        }

        /// <summary>
        /// Switches to back-only mode: the menu icons, picture navigation keys and both separators
        /// collapse and the back icon appears. RefreshIcon and ConfirmButton are left as they were,
        /// so after BackRefreshNavigation the refresh icon stays visible while Trennstrich1
        /// collapses again.
        /// </summary>
        static void BackNavigationChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            NavigationsleisteView ViewInstanz = sender as NavigationsleisteView;
            Boolean BackNavigation = (Boolean)e.NewValue;

            ViewInstanz.MenueIcons.Visibility = Visibility.Collapsed;
            ViewInstanz.BackIcon.Visibility = Visibility.Visible;
            ViewInstanz.Bildnavigationstasten.Visibility = Visibility.Collapsed;
            ViewInstanz.Trennstrich1.Visibility = Visibility.Collapsed;
            ViewInstanz.Trennstrich2.Visibility = Visibility.Collapsed;
        }

        public Boolean BackRefreshNavigation
        {
            get { return (Boolean)this.GetValue(BackRefreshNavigationProperty); }
            set { this.SetValue(BackRefreshNavigationProperty, value); }
        }

        /// <summary>
        /// Behaves like the back mode but also shows RefreshIcon and the first separator. Setting
        /// this after BackNavigation makes Trennstrich1 visible again.
        /// </summary>
        static void BackRefreshNavigationChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            NavigationsleisteView ViewInstanz = sender as NavigationsleisteView;
            Boolean BackRefreshNavigation = (Boolean)e.NewValue;

            ViewInstanz.MenueIcons.Visibility = Visibility.Collapsed;
            ViewInstanz.BackIcon.Visibility = Visibility.Visible;
            ViewInstanz.Bildnavigationstasten.Visibility = Visibility.Collapsed;
            ViewInstanz.RefreshIcon.Visibility = Visibility.Visible;
            ViewInstanz.Trennstrich1.Visibility = Visibility.Visible;
            ViewInstanz.Trennstrich2.Visibility = Visibility.Collapsed;
        }

        public ICommand RefreshButtonCommand
        {
            get { return (ICommand)this.GetValue(RefreshButtonCommandProperty); }
            set { this.SetValue(RefreshButtonCommandProperty, value); }
        }

        public ICommand ConfirmButtonCommand
        {
            get { return (ICommand)this.GetValue(ConfirmButtonCommandProperty); }
            set { this.SetValue(ConfirmButtonCommandProperty, value); }
        }

        public Boolean ConfirmNavigation
        {
            get { return (Boolean)this.GetValue(ConfirmNavigationProperty); }
            set { this.SetValue(ConfirmNavigationProperty, value); }
        }

        /// <summary>
        /// Confirm mode shows ConfirmButton but leaves BackIcon untouched, so a back mode set
        /// earlier keeps the back icon on screen next to it.
        /// </summary>
        static void ConfirmNavigationChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            NavigationsleisteView ViewInstanz = sender as NavigationsleisteView;
            Boolean ConfirmNavigation = (Boolean)e.NewValue;

            ViewInstanz.MenueIcons.Visibility = Visibility.Collapsed;
            ViewInstanz.ConfirmButton.Visibility = Visibility.Visible;
            ViewInstanz.Bildnavigationstasten.Visibility = Visibility.Collapsed;
            ViewInstanz.Trennstrich1.Visibility = Visibility.Collapsed;
            ViewInstanz.Trennstrich2.Visibility = Visibility.Collapsed;
        }

        public Visibility DiagrammNavigation
        {
            get { return (Visibility)this.GetValue(DiagrammNavigationProperty); }
            set { this.SetValue(DiagrammNavigationProperty, value); }
        }

        /// <summary>
        /// The new Visibility goes straight to DiagrammView, for example Visible shows the diagram
        /// element and Collapsed removes it from layout.
        /// </summary>
        static void DiagrammNavigationPropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            NavigationsleisteView ViewInstanz = sender as NavigationsleisteView;

            ViewInstanz.DiagrammView.Visibility = (Visibility)e.NewValue;
        }

        public ICommand HistoryControlCommand
        {
            get { return (ICommand)this.GetValue(HistoryControlCommandProperty); }
            set { this.SetValue(HistoryControlCommandProperty, value); }
        }

        public Boolean HistorieAktiv
        {
            get { return (Boolean)this.GetValue(HistorieAktivProperty); }
            set { this.SetValue(HistorieAktivProperty, value); }
        }

        /// <summary>
        /// This is the only mode callback that can return to the normal bar: false restores the
        /// menu icons and picture navigation keys and hides BackIcon. It doesn't reset RefreshIcon,
        /// ConfirmButton or the separators, which other modes may have changed.
        /// </summary>
        static void HistorieAktivChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            NavigationsleisteView ViewInstanz = sender as NavigationsleisteView;
            Boolean HistorieAktiv = (Boolean)e.NewValue;

            if (HistorieAktiv) // Wechsel in die Historieansicht
            {
                ViewInstanz.MenueIcons.Visibility = Visibility.Collapsed;
                ViewInstanz.BackIcon.Visibility = Visibility.Visible;
                ViewInstanz.Bildnavigationstasten.Visibility = Visibility.Collapsed;

                // While history is active, the history diagram replaces the button that opens it.
                ViewInstanz.DiagrammHistorieView.Visibility = Visibility.Visible;
                ViewInstanz.EnterHistoryButton.Visibility = Visibility.Collapsed;
            }
            else // Rückkehr in das normale Diagramm
            {
                ViewInstanz.MenueIcons.Visibility = Visibility.Visible;
                ViewInstanz.BackIcon.Visibility = Visibility.Collapsed;
                ViewInstanz.Bildnavigationstasten.Visibility = Visibility.Visible;

                // The reverse swap hides the history diagram and shows the enter button again.
                ViewInstanz.DiagrammHistorieView.Visibility = Visibility.Collapsed;
                ViewInstanz.EnterHistoryButton.Visibility = Visibility.Visible;

            }
        }

        public Boolean HorizontaleHistorie
        {
            get { return (Boolean)this.GetValue(HorizontaleHistorieProperty); }
            set { this.SetValue(HorizontaleHistorieProperty, value); }
        }

        /// <summary>
        /// After any change exactly one of the two history navigation panels is visible. With the
        /// default false, this callback shows the vertical panel only after a change back from
        /// true; before that, the XAML decides.
        /// </summary>
        static void HorizontaleHistorieChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            NavigationsleisteView ViewInstanz = sender as NavigationsleisteView;
            Boolean HorizontaleHistorie = (Boolean)e.NewValue;

            if (HorizontaleHistorie) // Wechsel in die horizontale Historieansicht
            {
                ViewInstanz.HorizontalHistorieNavigation.Visibility = Visibility.Visible;
                ViewInstanz.VertikalHistorieNavigation.Visibility = Visibility.Collapsed;
            }
            else // Wechsel in die vertikale Historieansicht
            {
                ViewInstanz.HorizontalHistorieNavigation.Visibility = Visibility.Collapsed;
                ViewInstanz.VertikalHistorieNavigation.Visibility = Visibility.Visible;           
            }
        }

        #endregion
    }
}
