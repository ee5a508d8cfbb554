using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Data;

namespace Renvenia.SoltaLor
{
    public partial class RenveniaBargraphAlarmgrenzenElement : UserControl , IElementEinfrieren
    {
        #region Konstruktor 

        /**
        * Konstruktor der Klasse RenveniaBargraphAlarmgrenzenElement.
        */
        public RenveniaBargraphAlarmgrenzenElement()
        {
            this.InitializeComponent();

            // The callbacks are queued on the dispatcher and attached only after the constructor
            // has returned. Foreground or Height values set before that point are not forwarded by
            // them. Height is registered twice, once for each arrow pair, because the arrow
            // positions scale with Height.
            this.Dispatcher.BeginInvoke(() => {
                RegisterForNotification("Foreground", this, ForegroundPropertyChanged);
                RegisterForNotification("Height", this, Alarm1PfeilpositionBerechnen);
                RegisterForNotification("Height", this, Alarm2PfeilpositionBerechnen);
            });
        }

        #endregion

        #region Properties 

        /// <summary>
        /// Diese Property beschreibt die Füllfarbe des Bargraph-Elementes.
        /// </summary> 
        public Brush Fill
        {
            get
            {
                return (Brush)GetValue(FillProperty);
            }
            set
            {
                SetValue(FillProperty, value);
            }
        }

        /// <summary>
        /// Diese Property beschreibt die Füllfarbe des Bargraph-Elementes.
        /// </summary> 
        public static readonly DependencyProperty FillProperty =
            DependencyProperty.Register("Fill", typeof(Brush), typeof(RenveniaBargraphAlarmgrenzenElement),new PropertyMetadata(null,FillPropertyChanged));

        /// <summary>
        /// Diese Methode setzt die Füllfarbe des Bargraph-Elementes.
        /// </summary>
        /// <param name="sender">Renvenia.SoltaLor.RenveniaBargraphAlarmgrenzenElement</param>
        /// <param name="args">System.Windows.DependencyPropertyChangedEventArgs</param>
        private static void FillPropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            RenveniaBargraphAlarmgrenzenElement bagraphAlarmgrenzenElement = sender as RenveniaBargraphAlarmgrenzenElement;
            Brush neueFuellfarbe = (Brush)e.NewValue;
            // The null default never reaches Bargraph, because this callback only runs on a
            // change. Setting Fill to null afterwards does pass null on.
            bagraphAlarmgrenzenElement.Bargraph.Fill = neueFuellfarbe;
        }

        /// <summary>
        /// Diese Methode setzt die Text-Farbe des Bargraph-Elementes.
        /// </summary> 
        private static void ForegroundPropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs args)
        {
            RenveniaBargraphAlarmgrenzenElement bagraphAlarmgrenzenElement = sender as RenveniaBargraphAlarmgrenzenElement;
            Brush neueFuellfarbe = (Brush)args.NewValue;
            // This is reached only through the notification registered in the constructor, not
            // through property metadata.
            bagraphAlarmgrenzenElement.Bargraph.Foreground = neueFuellfarbe;
        }     

        /// <summary>
        /// Diese Property beschreibt die Art des Rahmens eines Renvenia.GrafikBibliothek.RenveniaBargraphElements.
        /// <para>
        /// Die Varriante kann aus der Enumeration 'Renvenia.SoltaLor.RenveniaRahmenElement.RenveniaBorderStyle'
        /// ausgesucht werden.
        /// </para>
        /// </summary> 
        public RenveniaRahmenElement.RenveniaBorderStyle Rahmen
        {
            get
            {
                return (RenveniaRahmenElement.RenveniaBorderStyle)GetValue(RahmenProperty);
            }
            set
            {
                SetValue(RahmenProperty, value);
            }
        }

        /// <summary>
        /// Diese Property setzt die Art des Rahmens eines Renvenia.GrafikBibliothek.RenveniaBargraphElements.
        /// </summary> 
        public static readonly DependencyProperty RahmenProperty =
            DependencyProperty.Register("Rahmen", typeof(RenveniaRahmenElement.RenveniaBorderStyle), typeof(RenveniaBargraphAlarmgrenzenElement),
                new PropertyMetadata(RenveniaRahmenElement.RenveniaBorderStyle.RECESSED, RahmenPropertyChanged));

        /// <summary>
        /// Diese Methode setzt die Art des Rahmens eines Renvenia.GrafikBibliothek.RenveniaBargraphElements.
        /// </summary>
        /// <param name="sender">Renvenia.SoltaLor.RenveniaBargraphAlarmgrenzenElement</param>
        /// <param name="args">System.Windows.DependencyPropertyChangedEventArgs</param>
        private static void RahmenPropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            RenveniaBargraphAlarmgrenzenElement bargraphAlarmgrenzenElement = sender as RenveniaBargraphAlarmgrenzenElement;
            RenveniaRahmenElement.RenveniaBorderStyle rahmenart = (RenveniaRahmenElement.RenveniaBorderStyle)e.NewValue;
            // A dependency property's change callback does not run for its default value. RECESSED
            // is therefore never pushed here, and Bargraph keeps its own frame style until Rahmen
            // is set.
            bargraphAlarmgrenzenElement.Bargraph.RenveniaRahmenArt = rahmenart;
        }
        



        /// <summary>
        /// Diese Property beschreibt die minmimale Skalierung des Bargraph-Elementes.
        /// </summary> 
        public double SkalierungMin
        {
            get
            {
                return (double)GetValue(SkalierungMinProperty);
            }
            set
            {
                SetValue(SkalierungMinProperty, value);
            }
        }

        /// <summary>
        /// Diese Property beschreibt die minmimale Skalierung des Bargraph-Elementes.
        /// </summary> 
        public static readonly DependencyProperty SkalierungMinProperty =
            DependencyProperty.Register("SkalierungMin", typeof(double), typeof(RenveniaBargraphAlarmgrenzenElement), new PropertyMetadata((double)0,SkalierungMinPropertyChanged));

        /// <summary>
        /// Diese Methode setzt die minmimale Skalierung des Bargraph-Elementes.
        /// </summary>
        /// <param name="sender">Renvenia.SoltaLor.RenveniaBargraphAlarmgrenzenElement</param>
        /// <param name="args">System.Windows.DependencyPropertyChangedEventArgs</param>
        private static void SkalierungMinPropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            RenveniaBargraphAlarmgrenzenElement bargraphAlarmgrenzenElement = sender as RenveniaBargraphAlarmgrenzenElement;
            double skalierungsAnfang = (double)e.NewValue;
            bargraphAlarmgrenzenElement.Bargraph.SkalierungsAnfang = skalierungsAnfang;
            // Both arrow pairs are recomputed because their positions depend on the scale. Both
            // scale ends default to 0. Until they are set, any limit at or below 0 lands at 1 and
            // any limit above 0 lands at the top.
            RenveniaBargraphAlarmgrenzenElement.Alarm1PfeilpositionBerechnen(sender, e);
            RenveniaBargraphAlarmgrenzenElement.Alarm2PfeilpositionBerechnen(sender, e);
        }


        /// <summary>
        /// Diese Property beschreibt die maximale Skalierung des Bargraph-Elementes.
        /// </summary> 
        public double SkalierungMax
        {
            get
            {
                return (double)GetValue(SkalierungMaxProperty);
            }
            set
            {
                SetValue(SkalierungMaxProperty, value);
            }
        }

        /// <summary>
        /// Diese Property beschreibt die maximale Skalierung des Bargraph-Elementes.
        /// </summary> 
        public static readonly DependencyProperty SkalierungMaxProperty =
            DependencyProperty.Register("SkalierungMax", typeof(double), typeof(RenveniaBargraphAlarmgrenzenElement),
                new PropertyMetadata((double)0, SkalierungMaxPropertyChanged));

        /// <summary>
        /// Diese Methode setzt die maximale Skalierung des Bargraph-Elementes.
        /// </summary>
        /// <param name="sender">Renvenia.SoltaLor.RenveniaBargraphAlarmgrenzenElement</param>
        /// <param name="args">System.Windows.DependencyPropertyChangedEventArgs</param>
        private static void SkalierungMaxPropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            RenveniaBargraphAlarmgrenzenElement bargraphAlarmgrenzenElement = sender as RenveniaBargraphAlarmgrenzenElement;
            double skalierungsEnde = (double)e.NewValue;
            bargraphAlarmgrenzenElement.Bargraph.SkalierungsEnde = skalierungsEnde;
            // Bargraph receives the new end first. The recomputation reads SkalierungMax from this
            // element, which already holds the new value.
            RenveniaBargraphAlarmgrenzenElement.Alarm1PfeilpositionBerechnen(sender, e);
            RenveniaBargraphAlarmgrenzenElement.Alarm2PfeilpositionBerechnen(sender, e);
        }

        /// <summary>
        /// Diese Property beschreibt den Text der unteren Skalierungsgrenze des Bargraph-Elementes.
        /// </summary> 
        public string SkalierungMinString
        {
            get
            {
                return (string)GetValue(SkalierungMinStringProperty);
            }
            set
            {
                SetValue(SkalierungMinStringProperty, value);
            }
        }

        /// <summary>
        /// Diese Property beschreibt den Text der unteren Skalierungsgrenze des Bargraph-Elementes.
        /// </summary> 
        public static readonly DependencyProperty SkalierungMinStringProperty =
        DependencyProperty.Register("SkalierungMinString", typeof(string), typeof(RenveniaBargraphAlarmgrenzenElement),
            new PropertyMetadata("0.0", SkalierungMinStringPropertyChanged));

        /// <summary>
        /// Diese Methode setzt den Text der unteren Skalierungsgrenze des Bargraph-Elementes.
        /// </summary>
        /// <param name="sender">Renvenia.SoltaLor.RenveniaBargraphAlarmgrenzenElement</param>
        /// <param name="args">System.Windows.DependencyPropertyChangedEventArgs</param>
        private static void SkalierungMinStringPropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            RenveniaBargraphAlarmgrenzenElement bargraphAlarmgrenzenElement = sender as RenveniaBargraphAlarmgrenzenElement;
            String skalierungsAnfangString = (String)e.NewValue;
            // The "0.0" default is not written into SkalierungAnfang. The label keeps its initial
            // text until SkalierungMinString is set.
            bargraphAlarmgrenzenElement.SkalierungAnfang.Text = skalierungsAnfangString;
        }

        /// <summary>
        /// Diese Property beschreibt den Text der oberen Skalierungsgrenze des Bargraph-Elementes.
        /// </summary> 
        public string SkalierungMaxString
        {
            get
            {
                return (string)GetValue(SkalierungMaxStringProperty);
            }
            set
            {
                SetValue(SkalierungMaxStringProperty, value);
            }
        }

        /// <summary>
        /// Diese Property beschreibt den Text der oberen Skalierungsgrenze des Bargraph-Elementes.
        /// </summary> 
        public static readonly DependencyProperty SkalierungMaxStringProperty =
        DependencyProperty.Register("SkalierungMaxString", typeof(string), typeof(RenveniaBargraphAlarmgrenzenElement),
            new PropertyMetadata("0.0", SkalierungMaxStringPropertyChanged));

        /// <summary>
        /// Diese Methode setzt den Text der oberen Skalierungsgrenze des Bargraph-Elementes.
        /// </summary>
        /// <param name="sender">Renvenia.SoltaLor.RenveniaBargraphAlarmgrenzenElement</param>
        /// <param name="args">System.Windows.DependencyPropertyChangedEventArgs</param>
        private static void SkalierungMaxStringPropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            RenveniaBargraphAlarmgrenzenElement bargraphAlarmgrenzenElement = sender as RenveniaBargraphAlarmgrenzenElement;
            String skalierungsEndeString = (String)e.NewValue;
            // The "0.0" default is not written into SkalierungEnde. The label keeps its initial
            // text until SkalierungMaxString is set.
            bargraphAlarmgrenzenElement.SkalierungEnde.Text = skalierungsEndeString;
        }

        /// <summary>
        /// Diese Property beschreibt die Textfarbe der Skalierung des Bargraph-Elementes.
        /// </summary> 
        public SolidColorBrush SkalierungTextFarbe
        {
            get
            {
                return (SolidColorBrush)GetValue(SkalierungTextFarbeProperty);
            }
            set
            {
                SetValue(SkalierungTextFarbeProperty, value);
            }
        }

        /// <summary>
        /// Diese Property beschreibt die Textfarbe der Skalierung des Bargraph-Elementes.
        /// </summary> 
        public static readonly DependencyProperty SkalierungTextFarbeProperty =
            DependencyProperty.Register("SkalierungTextFarbe", typeof(SolidColorBrush), typeof(RenveniaBargraphAlarmgrenzenElement),
                new PropertyMetadata(null, SkalierungTextFarbePropertyChanged));

        /// <summary>
        /// Diese Methode setzt die Textfarbe der Skalierung des Bargraph-Elementes.
        /// </summary>
        /// <param name="sender">Renvenia.SoltaLor.RenveniaBargraphAlarmgrenzenElement</param>
        /// <param name="args">System.Windows.DependencyPropertyChangedEventArgs</param>
        private static void SkalierungTextFarbePropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            RenveniaBargraphAlarmgrenzenElement bargraphAlarmgrenzenElement = sender as RenveniaBargraphAlarmgrenzenElement;
            Brush neueTextFarbe = (Brush)e.NewValue;
            // Both scale labels receive the same brush. A null value is passed on unchanged.
            bargraphAlarmgrenzenElement.SkalierungEnde.TextColor = neueTextFarbe;
            bargraphAlarmgrenzenElement.SkalierungAnfang.TextColor = neueTextFarbe;
        }

        /// <summary>
        /// Diese Property beschreibt den Istwert des Bargraph-Elementes.
        /// </summary> 
        public double Istwert
        {
            get
            {
                return (double)GetValue(IstwertProperty);
            }
            set
            {
                SetValue(IstwertProperty, value);
            }
        }

        /// <summary>
        /// Diese Property beschreibt den Istwert des Bargraph-Elementes.
        /// </summary> 
        public static readonly DependencyProperty IstwertProperty =
            DependencyProperty.Register("Istwert", typeof(double), typeof(RenveniaBargraphAlarmgrenzenElement), new PropertyMetadata((double)0,IstwertPropertyChanged));

        /// <summary>
        /// Diese Methode setzt den Istwert des Bargraph-Elementes.
        /// </summary>
        /// <param name="sender">Renvenia.SoltaLor.RenveniaBargraphAlarmgrenzenElement</param>
        /// <param name="args">System.Windows.DependencyPropertyChangedEventArgs</param>
        private static void IstwertPropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            RenveniaBargraphAlarmgrenzenElement bargraphAlarmgrenzenElement = sender as RenveniaBargraphAlarmgrenzenElement;
            double neuerIstwert = (double)e.NewValue;        
            // The value goes to Bargraph as it is; no clamping to SkalierungMin or SkalierungMax
            // happens here.
            bargraphAlarmgrenzenElement.Bargraph.Istwert = neuerIstwert;
        }

        
        /// <summary>
        /// Liste der möglichen Alarmtypen des DependencyProperties Renvenia.SoltaLor.RenveniaBargraphAlarmgrenzenElement.Alarm1Alarmtyp
        /// </summary>
        public enum Alarmtyp
        {
            /// <summary>
            /// benötigt keine Grenzwerte
            /// </summary>
            KEIN_ALARM,
            /// <summary>
            /// benötigt Alarmgrenze 1
            /// </summary>
            MIN_ALARM,
            /// <summary>
            /// benötigt Alarmgrenze 2
            /// </summary>
            MAX_ALARM,

            /// <summary>
            /// benötigt Alarmgrenze 1 und 2
            /// </summary>
            ALARMFENSTER,
            /// <summary>
            /// benötigt Alarmgrenze 1 und 2
            /// </summary>
            ALARMFENSTER_INVERS,

            /// <summary>
            /// benötigt Alarmgrenze 2
            /// </summary>
            GEREINIGTES_WASSER,
            /// <summary>
            /// benötigt Alarmgrenze 1 und 2, 
            /// <para>        Bedeutung der Alarmgrenzen. 
            /// Alarmgrenze 1 =&gt; Untergrenze vom unteren Alarm
            /// Alarmgrenze 2 =&gt; Obergrenze vom unteren Alarm 
            /// + Untergrenze vom oberen Alarm</para>
            /// </summary>
            GEREINIGTES_WASSER_VORALARM,
            /// <summary>
            /// benötigt Alarmgrenze 2
            /// </summary>
            USP,
            /// <summary>
            /// benötigt  Alarmgrenze 1 und Alarmgrenze 2
            /// </summary>
            USP_VORALARM
        }

        /// <summary>
        /// Diese Property beschreibt den Alarmtyp des Alarmgrenzenwertes 1 des Bargraph-Elementes.
        /// </summary> 
        public virtual Alarmtyp Alarm1Alarmtyp
        {
            get
            {
                return (Alarmtyp)GetValue(Alarm1AlarmtypProperty);
            }
            set
            {
                SetValue(Alarm1AlarmtypProperty, value);
            }
        }

        /// <summary>
        /// Diese Property beschreibt den Alarmtyp des Alarmgrenzenwertes 1 des Bargraph-Elementes.
        /// </summary> 
        public static readonly DependencyProperty Alarm1AlarmtypProperty =
            DependencyProperty.Register("Alarm1Alarmtyp", typeof(Alarmtyp), typeof(RenveniaBargraphAlarmgrenzenElement),
                new PropertyMetadata(Alarmtyp.KEIN_ALARM, Alarm1AlarmtypPropertyChanged));

        /// <summary>
        /// Diese Methode setzt den Alarmtyp des Alarmgrenzenwertes 1 des Bargraph-Elementes.
        /// </summary>
        /// <param name="sender">Renvenia.SoltaLor.RenveniaBargraphAlarmgrenzenElement</param>
        /// <param name="args">System.Windows.DependencyPropertyChangedEventArgs</param>
        private static void Alarm1AlarmtypPropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            RenveniaBargraphAlarmgrenzenElement bargraphAlarmgrenzenElement = sender as RenveniaBargraphAlarmgrenzenElement;
            // Alarm1Alarmtyp switches only the left arrows; Alarm2Alarmtyp switches only the right
            // ones. The water and USP types show just the max arrow. A value outside the enum
            // leaves the visibility unchanged, and the arrow positions are still recomputed
            // afterwards.
            switch ((Alarmtyp)e.NewValue)
            {
                case Alarmtyp.KEIN_ALARM: // benötigt: keine Grenzwerte
                    bargraphAlarmgrenzenElement.AlarmpfeilMinLinks.Visibility = Visibility.Collapsed;
                    bargraphAlarmgrenzenElement.AlarmpfeilMaxLinks.Visibility = Visibility.Collapsed;
                    break;
                case Alarmtyp.MIN_ALARM: // benötigt: Alarmgrenze 1
                    bargraphAlarmgrenzenElement.AlarmpfeilMinLinks.Visibility = Visibility.Visible;
                    bargraphAlarmgrenzenElement.AlarmpfeilMaxLinks.Visibility = Visibility.Collapsed;
                    break;
                case Alarmtyp.MAX_ALARM: // benötigt: Alarmgrenze 2
                    bargraphAlarmgrenzenElement.AlarmpfeilMinLinks.Visibility = Visibility.Collapsed;
                    bargraphAlarmgrenzenElement.AlarmpfeilMaxLinks.Visibility = Visibility.Visible;
                    break;
                case Alarmtyp.ALARMFENSTER: // benötigt: Alarmgrenze 1 und 2
                case Alarmtyp.ALARMFENSTER_INVERS: // benötigt: Alarmgrenze 1 und 2
                    bargraphAlarmgrenzenElement.AlarmpfeilMinLinks.Visibility = Visibility.Visible;
                    bargraphAlarmgrenzenElement.AlarmpfeilMaxLinks.Visibility = Visibility.Visible;
                    break;
                case Alarmtyp.GEREINIGTES_WASSER: // benötigt: Alarmgrenze 2
                case Alarmtyp.GEREINIGTES_WASSER_VORALARM:
                case Alarmtyp.USP: // benötigt: Alarmgrenze 2
                case Alarmtyp.USP_VORALARM:
                    bargraphAlarmgrenzenElement.AlarmpfeilMinLinks.Visibility = Visibility.Collapsed;
                    bargraphAlarmgrenzenElement.AlarmpfeilMaxLinks.Visibility = Visibility.Visible;
                    break;
                default:
                    break;
            }
            // Pfeile anpassen
            RenveniaBargraphAlarmgrenzenElement.Alarm1PfeilpositionBerechnen(sender, e);
        }

        /// <summary>
        /// Diese Property beschreibt den Alarmgrenzenwert 1 des Bargraph-Elementes.
        /// <para>Im Besonderen stellt diese Property den Untere-Alarmgrenze (UAG) dar.</para>
        /// </summary> 
        public virtual double Alarm1Grenzwert
        {
            get
            {
                return (double)GetValue(Alarm1GrenzwertProperty);
            }
            set
            {
                SetValue(Alarm1GrenzwertProperty, value);
            }
        }

        /// <summary>
        /// Diese Property beschreibt den Alarmgrenzenwert 1 des Bargraph-Elementes.
        /// <para>Im Besonderen stellt diese Property den Untere-Alarmgrenze (UAG) dar.</para>
        /// </summary> 
        public static readonly DependencyProperty Alarm1GrenzwertProperty =
            DependencyProperty.Register("Alarm1Grenzwert", typeof(double), typeof(RenveniaBargraphAlarmgrenzenElement), new PropertyMetadata((double)0,Alarm1PfeilpositionBerechnen));


        
        /// <summary>
        /// Diese Property beschreibt die Fensterbreite des Alarmgrenzenwert 1 des Bargraph-Elementes.
        /// <para>Im Besonderen stellt diese Property die Fensterbreite des unteren Alarms dar.</para>
        /// </summary> 
        public double Alarm1Fensterbreite
        {
            get
            {
                return (double)GetValue(Alarm1FensterbreiteProperty);
            }
            set
            {
                SetValue(Alarm1FensterbreiteProperty, value);
            }
        }

        /// <summary>
        /// Diese Property beschreibt die Fensterbreite des Alarmgrenzenwert 1 des Bargraph-Elementes.
        /// <para>Im Besonderen stellt diese Property die Fensterbreite des unteren Alarms dar.</para>
        /// </summary> 
        public static readonly DependencyProperty Alarm1FensterbreiteProperty =
            DependencyProperty.Register("Alarm1Fensterbreite", typeof(double), typeof(RenveniaBargraphAlarmgrenzenElement), new PropertyMetadata((double)0,Alarm1PfeilpositionBerechnen));

        /// <summary>
        /// Recomputes the left arrow pair from Alarm1Grenzwert, Alarm1Fensterbreite and the scale.
        /// It is the change callback of Alarm1Grenzwert and Alarm1Fensterbreite. It is also called
        /// after changes to SkalierungMin, SkalierungMax, Alarm1Alarmtyp and Height, so every input
        /// change moves the arrows. The branch is chosen through the virtual Alarm1Alarmtyp getter,
        /// so an override decides which arrows are positioned.
        /// </summary>
        private static void Alarm1PfeilpositionBerechnen(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            RenveniaBargraphAlarmgrenzenElement bargraphAlarmgrenzenElement = sender as RenveniaBargraphAlarmgrenzenElement;
            double alarm1Fensterbreite = bargraphAlarmgrenzenElement.Alarm1Fensterbreite;
            double alarm1Grenzwert = bargraphAlarmgrenzenElement.Alarm1Grenzwert;
            double skalierungMin = bargraphAlarmgrenzenElement.SkalierungMin;
            double skalierungMax = bargraphAlarmgrenzenElement.SkalierungMax;
            double ctalarmmarkeTranslateY = bargraphAlarmgrenzenElement.getAlarmmarkePosition(alarm1Grenzwert,skalierungMin,skalierungMax);
            // The Y axis points down, so the distance is negated to move an arrow up. At the same
            // value, the min arrow sits 7 lower than the max arrow. For example, a distance of 50
            // gives min arrow Y -43 and max arrow Y -50.
            switch (bargraphAlarmgrenzenElement.Alarm1Alarmtyp)
            {
                // Both positions are left as they were; this type collapses both arrows.
                case Alarmtyp.KEIN_ALARM:
                    break;
                case Alarmtyp.MIN_ALARM:
                    bargraphAlarmgrenzenElement.AlarmpfeilMinLinksPosition.Y = 7 - ctalarmmarkeTranslateY;
                    break;
                // These types position only the max arrow. Alarm1Fensterbreite is ignored.
                case Alarmtyp.MAX_ALARM:
                case Alarmtyp.GEREINIGTES_WASSER:
                case Alarmtyp.GEREINIGTES_WASSER_VORALARM:
                case Alarmtyp.USP:
                case Alarmtyp.USP_VORALARM:
                    bargraphAlarmgrenzenElement.AlarmpfeilMaxLinksPosition.Y = -1 * ctalarmmarkeTranslateY;
                    break;
                // The window is centred on Alarm1Grenzwert with edges at Grenzwert ± Fensterbreite
                // / 2. For example, 50 and 20 give edges at 40 and 60. Here the min arrow marks
                // the upper edge and the max arrow the lower edge.
                case Alarmtyp.ALARMFENSTER:
                    double obereLimitOben = bargraphAlarmgrenzenElement.getAlarmmarkePosition(alarm1Grenzwert + alarm1Fensterbreite / 2, skalierungMin, skalierungMax);
                    double untereLimitUnten = bargraphAlarmgrenzenElement.getAlarmmarkePosition(alarm1Grenzwert - alarm1Fensterbreite / 2, skalierungMin, skalierungMax);
                    bargraphAlarmgrenzenElement.AlarmpfeilMinLinksPosition.Y = 7 - obereLimitOben;
                    bargraphAlarmgrenzenElement.AlarmpfeilMaxLinksPosition.Y = -1 * untereLimitUnten;
            
                    break;
                // The inverse window uses the same two edges with the arrows swapped: the min
                // arrow marks the lower edge and the max arrow the upper edge.
                case Alarmtyp.ALARMFENSTER_INVERS:
                    double obereLimitUnten = bargraphAlarmgrenzenElement.getAlarmmarkePosition(alarm1Grenzwert - alarm1Fensterbreite / 2, skalierungMin, skalierungMax);
                    double untereLimitOben = bargraphAlarmgrenzenElement.getAlarmmarkePosition(alarm1Grenzwert + alarm1Fensterbreite / 2, skalierungMin, skalierungMax);
                    bargraphAlarmgrenzenElement.AlarmpfeilMinLinksPosition.Y = 7 - obereLimitUnten;
                    bargraphAlarmgrenzenElement.AlarmpfeilMaxLinksPosition.Y = -1 * untereLimitOben;
              
                    break;
                default:
                    break;
            }
        }



 






        /// <summary>
        /// Diese Property beschreibt den Alarmtyp des Alarmgrenzenwertes 2 des Bargraph-Elementes.
        /// </summary> 
        public virtual Alarmtyp Alarm2Alarmtyp
        {
            get
            {
                return (Alarmtyp)GetValue(Alarm2AlarmtypProperty);
            }
            set
            {
                SetValue(Alarm2AlarmtypProperty, value);
            }
        }

        /// <summary>
        /// Diese Property beschreibt den Alarmtyp des Alarmgrenzenwertes 2 des Bargraph-Elementes.
        /// </summary> 
        public static readonly DependencyProperty Alarm2AlarmtypProperty =
            DependencyProperty.Register("Alarm2Alarmtyp", typeof(Alarmtyp), typeof(RenveniaBargraphAlarmgrenzenElement),
                new PropertyMetadata(Alarmtyp.KEIN_ALARM, Alarm2AlarmtypPropertyChanged));

        /// <summary>
        /// Diese Methode setzt den Alarmtyp des Alarmgrenzenwertes 2 des Bargraph-Elementes.
        /// </summary>
        /// <param name="sender">Renvenia.SoltaLor.RenveniaBargraphAlarmgrenzenElement</param>
        /// <param name="args">System.Windows.DependencyPropertyChangedEventArgs</param>
        private static void Alarm2AlarmtypPropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            RenveniaBargraphAlarmgrenzenElement bargraphAlarmgrenzenElement = sender as RenveniaBargraphAlarmgrenzenElement;
            // These are the same visibility rules as for Alarm1Alarmtyp, applied to the right
            // arrow pair.
            switch ((Alarmtyp)e.NewValue)
            {
                case Alarmtyp.KEIN_ALARM: // benötigt: keine Grenzwerte
                    bargraphAlarmgrenzenElement.AlarmpfeilMinRechts.Visibility = Visibility.Collapsed;
                    bargraphAlarmgrenzenElement.AlarmpfeilMaxRechts.Visibility = Visibility.Collapsed;
                    break;
                case Alarmtyp.MIN_ALARM: // benötigt: Alarmgrenze 1
                    bargraphAlarmgrenzenElement.AlarmpfeilMinRechts.Visibility = Visibility.Visible;
                    bargraphAlarmgrenzenElement.AlarmpfeilMaxRechts.Visibility = Visibility.Collapsed;
                    break;
                case Alarmtyp.MAX_ALARM: // benötigt: Alarmgrenze 2
                    bargraphAlarmgrenzenElement.AlarmpfeilMinRechts.Visibility = Visibility.Collapsed;
                    bargraphAlarmgrenzenElement.AlarmpfeilMaxRechts.Visibility = Visibility.Visible;
                    break;
                case Alarmtyp.ALARMFENSTER: // benötigt: Alarmgrenze 1 und 2
                case Alarmtyp.ALARMFENSTER_INVERS: // benötigt: Alarmgrenze 1 und 2
                    bargraphAlarmgrenzenElement.AlarmpfeilMinRechts.Visibility = Visibility.Visible;
                    bargraphAlarmgrenzenElement.AlarmpfeilMaxRechts.Visibility = Visibility.Visible;
                    break;
                case Alarmtyp.GEREINIGTES_WASSER: // benötigt: Alarmgrenze 2
                case Alarmtyp.GEREINIGTES_WASSER_VORALARM:
                case Alarmtyp.USP: // benötigt: Alarmgrenze 2
                case Alarmtyp.USP_VORALARM:
                    bargraphAlarmgrenzenElement.AlarmpfeilMinRechts.Visibility = Visibility.Collapsed;
                    bargraphAlarmgrenzenElement.AlarmpfeilMaxRechts.Visibility = Visibility.Visible;
                    break;
                default:
                    break;
            }
            // Pfeile anpassen
            RenveniaBargraphAlarmgrenzenElement.Alarm2PfeilpositionBerechnen(sender, e);
        }

        /// <summary>
        /// Diese Property beschreibt den Alarmgrenzenwert 2 des Bargraph-Elementes.
        /// </summary> 
        public virtual double Alarm2Grenzwert
        {
            get
            {
                return (double)GetValue(Alarm2GrenzwertProperty);
            }
            set
            {
                SetValue(Alarm2GrenzwertProperty, value);
            }
        }

        /// <summary>
        /// Diese Property beschreibt den Alarmgrenzenwert 2 des Bargraph-Elementes.
        /// </summary> 
        public static readonly DependencyProperty Alarm2GrenzwertProperty =
            DependencyProperty.Register("Alarm2Grenzwert", typeof(double), typeof(RenveniaBargraphAlarmgrenzenElement), new PropertyMetadata((double)0,Alarm2PfeilpositionBerechnen));


        /// <summary>
        /// Diese Property beschreibt die Fensterbreite des Alarmgrenzenwert 2 des Bargraph-Elementes.
        /// </summary> 
        public double Alarm2Fensterbreite
        {
            get
            {
                return (double)GetValue(Alarm2FensterbreiteProperty);
            }
            set
            {
                SetValue(Alarm2FensterbreiteProperty, value);
            }
        }

        /// <summary>
        /// Diese Property beschreibt die Fensterbreite des Alarmgrenzenwert 2 des Bargraph-Elementes.
        /// </summary> 
        public static readonly DependencyProperty Alarm2FensterbreiteProperty =
            DependencyProperty.Register("Alarm2Fensterbreite", typeof(double), typeof(RenveniaBargraphAlarmgrenzenElement), new PropertyMetadata((double)0,Alarm2PfeilpositionBerechnen));
        #endregion

        #region Methoden 

        /// <summary>
        /// This follows the same rules as Alarm1PfeilpositionBerechnen, but uses the Alarm2 values
        /// and moves only the right arrow pair. The branch is chosen through the virtual
        /// Alarm2Alarmtyp getter.
        /// </summary>
        private static void Alarm2PfeilpositionBerechnen(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            RenveniaBargraphAlarmgrenzenElement bargraphAlarmgrenzenElement = sender as RenveniaBargraphAlarmgrenzenElement;
            double alarm2Fensterbreite = bargraphAlarmgrenzenElement.Alarm2Fensterbreite;
            double alarm2Grenzwert = bargraphAlarmgrenzenElement.Alarm2Grenzwert;
            double skalierungMin = bargraphAlarmgrenzenElement.SkalierungMin;
            double skalierungMax = bargraphAlarmgrenzenElement.SkalierungMax;
            double ctalarmmarkeTranslateY = bargraphAlarmgrenzenElement.getAlarmmarkePosition(alarm2Grenzwert,skalierungMin,skalierungMax);
            
            switch (bargraphAlarmgrenzenElement.Alarm2Alarmtyp)
            {
                case Alarmtyp.KEIN_ALARM:
                    break;
                case Alarmtyp.MIN_ALARM:
                    bargraphAlarmgrenzenElement.AlarmpfeilMinRechtsPosition.Y = 7 - ctalarmmarkeTranslateY;
                    break;
                case Alarmtyp.MAX_ALARM:
                case Alarmtyp.GEREINIGTES_WASSER:
                case Alarmtyp.GEREINIGTES_WASSER_VORALARM:
                case Alarmtyp.USP:
                case Alarmtyp.USP_VORALARM:
                    bargraphAlarmgrenzenElement.AlarmpfeilMaxRechtsPosition.Y = -1 * ctalarmmarkeTranslateY;
                    break;
                case Alarmtyp.ALARMFENSTER:
                    double obereLimitOben = bargraphAlarmgrenzenElement.getAlarmmarkePosition(alarm2Grenzwert + alarm2Fensterbreite / 2, skalierungMin, skalierungMax);
                    double untereLimitUnten = bargraphAlarmgrenzenElement.getAlarmmarkePosition(alarm2Grenzwert - alarm2Fensterbreite / 2, skalierungMin, skalierungMax);
                    bargraphAlarmgrenzenElement.AlarmpfeilMinRechtsPosition.Y = 7 - obereLimitOben;
                    bargraphAlarmgrenzenElement.AlarmpfeilMaxRechtsPosition.Y = -1 * untereLimitUnten;
                    break;
                case Alarmtyp.ALARMFENSTER_INVERS:
                    double obereLimitUnten = bargraphAlarmgrenzenElement.getAlarmmarkePosition(alarm2Grenzwert - alarm2Fensterbreite / 2, skalierungMin, skalierungMax);
                    double untereLimitOben = bargraphAlarmgrenzenElement.getAlarmmarkePosition(alarm2Grenzwert + alarm2Fensterbreite / 2, skalierungMin, skalierungMax);
                    bargraphAlarmgrenzenElement.AlarmpfeilMinRechtsPosition.Y = 7 - obereLimitUnten;
                    bargraphAlarmgrenzenElement.AlarmpfeilMaxRechtsPosition.Y = -1 * untereLimitOben;
                    break;
                default:
                    break;
            }
        }







        /// <summary>
        /// Diese Methode prüft, ob das Element eingefroren ist oder nicht.
        /// </summary>
        /// <returns>falls das Element eingefroren ist, true, sonst false.</returns>
        public bool IstElementEingefroren()
        {
            // The frozen state lives only in the inner Bargraph; this element keeps none of its
            // own.
            return this.Bargraph.IstElementEingefroren();
        }

        /// <summary>
        /// Diese Methode friert das Element ein, falls der angegebene Wert 'true' ist. Anderenfalls wird
        /// das Element "aufgetaut", und ist ansprechbereit.
        /// </summary>
        /// <param name="einfrieren">true : Element einfrieren, sonst wird das Element aufgetaut</param>
        public void ElementEinfrieren(bool einfrieren)
        {
            // Only Bargraph is frozen or thawed. The arrows and scale labels of this element are
            // not touched.
            this.Bargraph.ElementEinfrieren(einfrieren);
        }





        /// <summary>
        /// Bindet an das Property und initialisiert ggf. statische Methoden.
        /// </summary>
        /// <param name="propertyName">Überwachtes Property.</param>
        /// <param name="element">Element der Property.</param>
        /// <param name="callback">Methode, die den Trigger empfängt.</param>
        public void RegisterForNotification(string propertyName, FrameworkElement element, PropertyChangedCallback callback)
        {
            RenveniaObjektElement.RegisterForNotification(propertyName, element, callback);
        }



        /// <summary>
        /// Diese Methode berechnet aus den Eingangsparameter das Translate-Property der Alarmpfeile;
        /// siehe 'RenveniaBargraphAlarmgrenzenElement.Alarm1PfeilpositionBerechnen'
        /// und 'RenveniaBargraphAlarmgrenzenElement.Alarm2PfeilpositionBerechnen'
        /// </summary>
        /// <param name="grenzwert">quasi die Alarmgrenze 1</param>
        /// <param name="skalierungMin">minmimale Skalierung</param>
        /// <param name="skalierungMax">maximale Skalierung</param>
        /// <returns></returns>
        private double getAlarmmarkePosition(double grenzwert, double skalierungMin, double skalierungMax)
        {
            // Converts a value on the scale into a pixel distance along the bar, which the callers
            // negate into a TranslateY. NaN and both infinities map to Bargraph.ActualHeight.
            // Values at or below SkalierungMin map to 1, and values at or above SkalierungMax map
            // to Bargraph.ActualHeight. A value in between gives (grenzwert - SkalierungMin) *
            // Height / (SkalierungMax - SkalierungMin). For example, min 0, max 100, Height 200
            // and grenzwert 25 give 50.
            double rueckgabewert = 0;
            if (  double.IsNaN(grenzwert) ||
                  double.IsNegativeInfinity(grenzwert) || 
                  double.IsPositiveInfinity(grenzwert))
            {
                rueckgabewert = this.Bargraph.ActualHeight;
            }
            else
            {
                if (grenzwert <= skalierungMin)
                {
                    rueckgabewert = 1;
                }
                else if (grenzwert >= skalierungMax)
                {
                    rueckgabewert = this.Bargraph.ActualHeight;
                }
                else
                {
                    // This branch scales by this control's Height, not by Bargraph.ActualHeight.
                    // While Height is unset (NaN), the result is NaN.
                    double skalierungsbreite = skalierungMax - skalierungMin;
                    double skalaVersatz = -1 * skalierungMin;
                    if (skalierungsbreite != 0)
                    {
                        rueckgabewert = (grenzwert + skalaVersatz) * (this.Height) / skalierungsbreite;
                    }
                    else
                    {
                        rueckgabewert = 0;
                    }
                }

            } 
            return rueckgabewert;
        }

        #endregion
    }
}
