using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using Renvenia.Command;

namespace Renvenia.View
{
    /// <summary>
    /// Navigationsmenü, das beim Klick auf Menü-Button einblendet.
    /// Ist in der Mitte des Fensters plaziert.
    /// </summary>
    public partial class MenuView : UserControl
    {
        /// <summary>
        /// Titeltext Dependency Property
        /// </summary>
        public static readonly DependencyProperty TitelTextProperty =
            DependencyProperty.Register(
            "TitelText",
            typeof(string),
            typeof(MenuView),
            new PropertyMetadata(""));



        /// <summary>
        /// Listeneinträge Dependency Property
        /// </summary>
        public static readonly DependencyProperty ListItemsProperty =
            DependencyProperty.Register(
            "ListItems",
            typeof(System.Collections.IEnumerable),
            typeof(MenuView),
            new PropertyMetadata(null));



        /// <summary>
        /// MenuCovered Dependency Property
        /// </summary>
        public static readonly DependencyProperty MenuCoveredProperty =
             DependencyProperty.Register(
            "MenuCovered",
            typeof(bool),
            typeof(MenuView),
            new PropertyMetadata(false,new PropertyChangedCallback(MenuCoveredChanged)));





        /// <summary>
        ///  Konstruktor
        /// </summary>
        public MenuView()
        {
            InitializeComponent();
        }





        #region Properties
        /// <summary>
        /// Titeltext 
        /// </summary>
        public string TitelText
        {
            get { return (string)GetValue(TitelTextProperty); }
            set { SetValue(TitelTextProperty, value); }
        }




        /// <summary>
        /// Liste der Menüpunkte (mit Icons)
        /// </summary>
        public System.Collections.IEnumerable ListItems
        {
            get { return (System.Collections.IEnumerable)GetValue(ListItemsProperty); }
            set { SetValue(ListItemsProperty, value); }
        }





        /// <summary>
        /// Flag, ob direkt tieferliegendes Diagramm verdeckt ist
        /// </summary>
        public bool MenuCovered
        {
            get { return (bool)GetValue(MenuCoveredProperty); }
            set { SetValue(MenuCoveredProperty, value); }
        }
        
        
        /// <summary>
        /// Property Change Callback für MenuCovered
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private static void MenuCoveredChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            /*
             * Menü blendet ein
             */
            MenuView view = sender as MenuView;
            // The property is registered as bool, so NewValue is never null here.
            bool isCovered = (bool)e.NewValue;
            SolidColorBrush activeBrush;

            // A covered menu gets the darker brush and turns off hit testing on its list. Clicks
            // then cannot reach the entries of a menu that has another menu over it. Uncovering
            // reverses both.
            if (isCovered)
            {
                // The brush is looked up with "as". If the key is missing, activeBrush is null and
                // the background is cleared.
                activeBrush = Application.Current.Resources["Renvenia_Dunkelblau"]    as SolidColorBrush;
                view.MenuEntryList.IsHitTestVisible = false;
            }
            else
            {
                activeBrush = Application.Current.Resources["Renvenia_Blau"] as SolidColorBrush;
                view.MenuEntryList.IsHitTestVisible = true;
            }
            
            view.LayoutRoot.Background = activeBrush;
        }





        /// <summary>
        /// Button-Aktion, von der MenuViewModel-Schnittstelle vorgegeben
        /// </summary>
        public ICommand BackCommand
        {
            // Each read returns a new CloseTopMenuCommand.
            get { return new CloseTopMenuCommand(); }
        }
        #endregion Properties
    }
}
