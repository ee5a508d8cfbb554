using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Media.Imaging;

namespace Renvenia.View
{
    /// <summary>
    /// Ein Listenelement des Menüs  - meist aufrufbar
    /// </summary>
    public partial class MenuEntry : UserControl
    {





        #region Dependency Properties
        /// <summary>
        /// Bezeichnung Property
        /// </summary>
        public static readonly DependencyProperty BezeichnungsTextProperty =
            DependencyProperty.Register(
            "BezeichnungsText",
            typeof(string),
            typeof(MenuEntry),
            new PropertyMetadata(""));



        /// <summary>
        /// Icon Property
        /// </summary>
        public static readonly DependencyProperty BitmapSourceProperty =
            DependencyProperty.Register(
            "BitmapSource",
            typeof(ImageSource),
            typeof(MenuEntry),
            new PropertyMetadata(null, new PropertyChangedCallback(BitmapSourceChanged)));



        /// <summary>
        /// Button-Aktion
        /// </summary>
        public static readonly DependencyProperty ButtonCommandProperty =
            DependencyProperty.Register(
            "ButtonCommand",
            typeof(System.Windows.Input.ICommand),
            typeof(MenuEntry),
            new PropertyMetadata(null));
        #endregion Dependency Properties





        /// <summary>
        /// Konstruktor
        /// </summary>
        public MenuEntry()
        {
            // InitializeComponent fills the Icon field that BitmapSourceChanged writes to. It has
            // to stay ahead of any assignment to BitmapSource.
            InitializeComponent();
        }






        #region Properties
        /// <summary>
        /// Bezeichnung
        /// </summary>
        public string BezeichnungsText
        {
            get { return (string)GetValue(BezeichnungsTextProperty); }
            set { SetValue(BezeichnungsTextProperty, value); }
        }





        /// <summary>
        /// Icon
        /// </summary>
        public ImageSource BitmapSource
        {
            // The default null never runs BitmapSourceChanged, so an entry that never gets an icon
            // keeps the icon visibility set in XAML.
            get { return (ImageSource)GetValue(BitmapSourceProperty); }
            set { SetValue(BitmapSourceProperty, value); }
        }





        /// <summary>
        /// Callback für Änderung des Icons
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private static void BitmapSourceChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            // hier die Anzeige des Icons steuern:
            // ist im ViewModel eine Icon vorgesehen
            // wird das Icon (ein Menüpunkt kann auch ein einfaches Label sein)
            // angezeigt, ansonsten nicht
            MenuEntry menuEntry = sender as MenuEntry;
            // Only a non-null ImageSource counts as an icon. Resetting to null hides the icon
            // again.
            ImageSource imageSource=e.NewValue as ImageSource;
            
            if (imageSource!=null)
            {
                menuEntry.Icon.Visibility = System.Windows.Visibility.Visible;
            }
            else
            {
                // Collapsed rather than Hidden, so an entry without an icon reserves no space for
                // it and shows only the label.
                menuEntry.Icon.Visibility = System.Windows.Visibility.Collapsed;
            }
        }





        /// <summary>
        /// Button-Aktion
        /// </summary>
        public ICommand ButtonCommand
        {
            get { return (System.Windows.Input.ICommand)GetValue(ButtonCommandProperty); }
            set { SetValue(ButtonCommandProperty, value); }
        }
        #endregion Properties





        /// <summary>
        ///   ToString-Überschreibung
        /// </summary>
        public override string ToString()
        {
            // Returns the base UserControl text, not BezeichnungsText.
            return base.ToString();
        }
    }
}
