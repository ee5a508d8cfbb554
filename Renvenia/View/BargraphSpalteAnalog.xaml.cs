/*
 * A display column that shows a channel label, an analog value text and its unit, and passes a
 * command through for a button. The code only registers five dependency properties with their
 * defaults (empty strings, a white brush, a null command) and wraps each one in a CLR property.
 * Layout and display come from the loaded XAML, which binds to these values. WPF bindings, styles
 * and animations write through SetValue directly and skip the CLR setters, so any logic added to a
 * setter here would not run for bound values; a PropertyChangedCallback in the registration would.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;

namespace Renvenia.View
{
    /// <summary>
    /// Kombinatanzeige Text und Analoganzeige 
    /// für die Bargraf-Ansicht
    /// </summary>
    public partial class BargraphSpalteAnalog : UserControl
    {





        #region Dependency Properties
        /// <summary>
        /// Analogwert Property
        /// </summary>
        public static readonly DependencyProperty AnalogWertProperty =
            DependencyProperty.Register(
            "AnalogWert",
            typeof(string),
            typeof(BargraphSpalteAnalog),
            new PropertyMetadata(""));



        /// <summary>
        /// Einheit Analogwert Property
        /// </summary>
        public static readonly DependencyProperty EinheitAnalogWertProperty =
            DependencyProperty.Register(
            "EinheitAnalogWert",
            typeof(string),
            typeof(BargraphSpalteAnalog),
            new PropertyMetadata(""));



        /// <summary>
        /// Bezeichner Analogwert Property
        /// </summary>
        public static readonly DependencyProperty BezeichnerAnalogWertProperty =
            DependencyProperty.Register(
            "BezeichnerAnalogWert",
            typeof(string),
            typeof(BargraphSpalteAnalog),
            new PropertyMetadata(""));




        /// <summary>
        /// Farbe Analogwert Property
        /// </summary>
        public static readonly DependencyProperty FarbeAnalogWertProperty =
            DependencyProperty.Register(
            "FarbeAnalogWert",
            typeof(System.Windows.Media.Brush),
            typeof(BargraphSpalteAnalog),
            new PropertyMetadata(new SolidColorBrush(Colors.White)));



        /// <summary>
        /// Button Command Property
        /// </summary>
        public static readonly DependencyProperty ButtonCommandProperty =
            DependencyProperty.Register(
            "ButtonCommand",
            typeof(System.Windows.Input.ICommand),
            typeof(BargraphSpalteAnalog),
            new PropertyMetadata(null));


        #endregion Dependency Properties





        /// <summary>
        /// Konstruktor
        /// </summary>
        public BargraphSpalteAnalog()
        {
            // Loads the XAML once and fills the named element fields. Those fields are null until
            // this has run, so nothing in the constructor may touch them before it.
            InitializeComponent();
        }






        #region Properties


        /// <summary>
        /// Analogwert
        /// </summary>
        public string AnalogWert
        {
            // Returns the effective value, so an unset property yields the registered default, an
            // empty string; it is null only if null is assigned explicitly.
            get { return (string)GetValue(AnalogWertProperty); }
            set { SetValue(AnalogWertProperty, value); }
        }
        
        
        
        /// <summary>
        /// Einheit Analogwert
        /// </summary>
        public string EinheitAnalogWert
        {
            get { return (string)GetValue(EinheitAnalogWertProperty); }
            set { SetValue(EinheitAnalogWertProperty, value); }
        }
        
        
        
        /// <summary>
        /// Bezeichner Analogwert
        /// </summary>
        public string BezeichnerAnalogWert
        {
            get { return (string)GetValue(BezeichnerAnalogWertProperty); }
            set { SetValue(BezeichnerAnalogWertProperty, value); }
        }




        /// <summary>
        /// Farbe Analogwert
        /// </summary>
        public System.Windows.Media.Brush FarbeAnalogWert
        {
            // The default white brush is created once at registration, so every instance without
            // its own value shares that same brush object.
            get { return (System.Windows.Media.Brush)GetValue(FarbeAnalogWertProperty); }
            set { SetValue(FarbeAnalogWertProperty, value); }
        }


        /// <summary>
        ///  Buttonaktion wirkt auf ViewModel 
        ///  der Gruppe in der sich der Kanal befindet, welcher 
        ///  mit diesem Bargraph dargestellt wird
        /// </summary>
        public System.Windows.Input.ICommand ButtonCommand
        {
            // Returns null until a command is assigned or bound, matching the null default
            // metadata.
            get { return (System.Windows.Input.ICommand)GetValue(ButtonCommandProperty); }
            set { SetValue(ButtonCommandProperty, value); }
        }
        #endregion Properties
    }
}
