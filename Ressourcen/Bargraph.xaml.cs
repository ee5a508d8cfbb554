/*
 * Shows an analog value as a vertical bar with up to two alarm markers in a WPF user control. Most
 * inputs are dependency properties whose change callbacks funnel into the static routine
 * Bargraphhintergundaktualisierung. That routine clamps the value, computes a rounded percentage,
 * picks the bar and text brushes, and writes output properties such as AnalogWertProzent,
 * BargraphVordergrundHoehe, Alarm1 and Alarm2. Writing Alarm1 or Alarm2 cascades into further
 * callbacks that set bottom margins on named elements of the control's markup. The min and max
 * labels are formatted separately through a converter held in the control's resources, and are
 * refreshed whenever the format, separator, min or max changes.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media;
using System.Windows.Media.Animation;
using Extern.KonfigSystemIO;

namespace Ressourcen
{
    public partial class Bargraph : UserControl
    {

        /// <summary>
        /// InitializeComponent loads the markup and fills the named element fields (MinGrenze,
        /// Alarm1Min, Alarm1Line and so on). Every change callback below dereferences those fields,
        /// so they only work after this has run. Default metadata values do not raise callbacks, so
        /// nothing is drawn or labelled until a property is actually set.
        /// </summary>
        public Bargraph()
        {
            InitializeComponent();
        }

        #region AnalogWertKommaformat

        /// <summary>
        /// Number of decimal places for the min and max labels. The default is 0. The callback
        /// copies it into the converter resource and reformats both labels.
        /// </summary>
        public static readonly DependencyProperty AnalogWertKommaformatProperty =
            DependencyProperty.Register("AnalogWertKommaformat", typeof(int), typeof(Bargraph),
                new PropertyMetadata(default(int), AnalogWertKommaformatPropertyChange));

        public int AnalogWertKommaformat
        {

            get { return (Int32)GetValue(AnalogWertKommaformatProperty); }
            set { SetValue(AnalogWertKommaformatProperty, value); }
        }

        /// <summary>
        /// Fetches the converter stored under the key Double2FormatedStringConverterMinMaxWert in
        /// this control's Resources and changes it in place. The label texts are assigned
        /// imperatively, not through a binding, so they are rebuilt right away or they would keep
        /// the old format.
        /// </summary>
        private static void AnalogWertKommaformatPropertyChange(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            Bargraph BargraphControl = sender as Bargraph;
            Renvenia.Converter.Double2FormatedStringConverter Double2FormatedStringConverter = BargraphControl.Resources["Double2FormatedStringConverterMinMaxWert"] as Renvenia.Converter.Double2FormatedStringConverter;
            Double2FormatedStringConverter.Nachkommastellen = (Int32)e.NewValue;
            BargraphControl.MinMaxGrenzenAktualisieren();
        }

        #endregion

        #region AnalogWertDezimalTrennzeichen
        /// <summary>
        /// Decimal separator passed to the same converter as AnalogWertKommaformat. Its callback
        /// follows the same path: update the converter, then rewrite the labels.
        /// </summary>
        public static readonly DependencyProperty AnalogWertDezimalTrennzeichenProperty =
            DependencyProperty.Register("AnalogWertDezimalTrennzeichen", typeof(String), typeof(Bargraph),
                new PropertyMetadata("", AnalogWertDezimalTrennzeichenPropertyChange));

        public String AnalogWertDezimalTrennzeichen
        {
            get { return (String)GetValue(AnalogWertDezimalTrennzeichenProperty); }
            set { SetValue(AnalogWertDezimalTrennzeichenProperty, value); }
        }

        /// <summary>
        /// Mirrors AnalogWertKommaformatPropertyChange, but sets the separator on the shared
        /// converter instead of the digit count.
        /// </summary>
        private static void AnalogWertDezimalTrennzeichenPropertyChange(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            Bargraph BargraphControl = sender as Bargraph;
            Renvenia.Converter.Double2FormatedStringConverter Double2FormatedStringConverter = BargraphControl.Resources["Double2FormatedStringConverterMinMaxWert"] as Renvenia.Converter.Double2FormatedStringConverter;
            Double2FormatedStringConverter.DezimalTrennzeichen = (String)e.NewValue;
            BargraphControl.MinMaxGrenzenAktualisieren();
        }
        #endregion

        /// <summary>
        /// Calls the converter's Convert directly with only the value, passing null for target
        /// type, parameter and culture. The results are written into the MinGrenze and MaxGrenze
        /// text elements. It is called from the format, separator, min and max callbacks.
        /// </summary>
        private void MinMaxGrenzenAktualisieren()
        {
            Renvenia.Converter.Double2FormatedStringConverter Double2FormatedStringConverter = Resources["Double2FormatedStringConverterMinMaxWert"] as Renvenia.Converter.Double2FormatedStringConverter;
            MinGrenze.Text = (String)Double2FormatedStringConverter.Convert(AnalogWertMin, null, null, null);
            MaxGrenze.Text = (String)Double2FormatedStringConverter.Convert(AnalogWertMax, null, null, null);
        }

        #region AnalogKanalFarbe
        /// <summary>
        /// Base brush of the bar. It is registered with AnalogWertPropertyChange, so a new colour
        /// triggers a full recompute of background, text and alarm-line colours.
        /// </summary>
        public static readonly DependencyProperty AnalogKanalFarbeProperty =
            DependencyProperty.Register("AnalogKanalFarbe", typeof(Brush), typeof(Bargraph),
                new PropertyMetadata(null, AnalogWertPropertyChange));



        public Brush AnalogKanalFarbe
        {
            get { return (Brush)GetValue(AnalogKanalFarbeProperty); }
            set { SetValue(AnalogKanalFarbeProperty, value); }
        }
        #endregion
        #region AnalogWertMax
        /// <summary>
        /// Upper end of the value range. The default 0.0 equals the default minimum, so until one
        /// of them changes the range is empty and the percentage stays 0.
        /// </summary>
        public static readonly DependencyProperty AnalogWertMaxProperty =
            DependencyProperty.Register("AnalogWertMax", typeof(Double), typeof(Bargraph),
                new PropertyMetadata(0.0,AnaloWertMaxChanged ));

        
        public Double AnalogWertMax
        {
            get { return (Double)GetValue(AnalogWertMaxProperty); }
            set { SetValue(AnalogWertMaxProperty, value); }
        }
        /// <summary>
        /// Refreshes the labels first, then recomputes the bar, because the percentage and the
        /// alarm offsets both depend on the range.
        /// </summary>
        private static void AnaloWertMaxChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            Bargraph Bargraphsender = sender as Bargraph;
            Bargraphsender.MinMaxGrenzenAktualisieren();
            Bargraphhintergundaktualisierung(sender);
        }
        #endregion



        #region AnalogWertMin
        /// <summary>
        /// Lower end of the value range. A NaN or negative-infinity AnalogWert is drawn at this
        /// value.
        /// </summary>
        public static readonly DependencyProperty AnalogWertMinProperty =
            DependencyProperty.Register("AnalogWertMin", typeof(Double), typeof(Bargraph),
                new PropertyMetadata(0.0, AnaloWertMinChanged));

        public Double AnalogWertMin
        {
            get { return (Double)GetValue(AnalogWertMinProperty); }
            set { SetValue(AnalogWertMinProperty, value); }
        }
        /// <summary>
        /// Same sequence as AnaloWertMaxChanged: reformat the labels, then recompute the bar
        /// geometry.
        /// </summary>
        private static void AnaloWertMinChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            Bargraph Bargraphsender = sender as Bargraph;
            Bargraphsender.MinMaxGrenzenAktualisieren();
            Bargraphhintergundaktualisierung(sender);
        }
        #endregion
        #region AnzahlAnalogWerteAktiv
        /// <summary>
        /// Registered without a change callback, so setting it never causes a redraw.
        /// </summary>
        public static readonly DependencyProperty AnzahlAnalogwertAktivProperty =
            DependencyProperty.Register("AnzahlAnalogwertAktiv", typeof(Int32), typeof(Bargraph),
                new PropertyMetadata(default(Int32)));

        public Int32 AnzahlAnalogwertAktiv
        {
            get { return (Int32)GetValue(AnzahlAnalogwertAktivProperty); }
            set { SetValue(AnzahlAnalogwertAktivProperty, value); }
        }
        #endregion
        #region AnalogWertProzent
        /// <summary>
        /// Output written by the recompute routine: the rounded percentage as text, for example
        /// "25".
        /// </summary>
        public static readonly DependencyProperty AnalogWertProzentProperty =
            DependencyProperty.Register("AnalogWertProzent", typeof(String), typeof(Bargraph),
                new PropertyMetadata(""));



        public String AnalogWertProzent
        {
            get { return (String)GetValue(AnalogWertProzentProperty); }
            set { SetValue(AnalogWertProzentProperty, value); }
        }
        #endregion
        #region AnalogWert
        /// <summary>
        /// The measured value to display. Out-of-range, NaN and infinite inputs are clamped only
        /// inside the recompute routine; the stored property keeps the raw value.
        /// </summary>
        public static readonly DependencyProperty AnalogWertProperty =
            DependencyProperty.Register("AnalogWert", typeof(Double), typeof(Bargraph),
                new PropertyMetadata(0.0, AnalogWertPropertyChange));



        public Double AnalogWert
        {
            get { return (Double)GetValue(AnalogWertProperty); }
            set { SetValue(AnalogWertProperty, value); }
        }

        /// <summary>
        /// Shared callback for AnalogWert, AnalogKanalFarbe and BargraphHintergrundHoehe. The old
        /// and new values are ignored, and the whole display is rebuilt from current property
        /// values.
        /// </summary>
        private static void AnalogWertPropertyChange(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            Bargraphhintergundaktualisierung(sender);
        }

        /// <summary>
        /// Central recompute routine, called from many change callbacks, which reads all current
        /// inputs from the control. Order matters: clamp, percent, bar brush, rounding, text brush,
        /// then geometry and alarm lines. Later steps reuse the clamped value and the rounded
        /// percent.
        /// </summary>
        private static void Bargraphhintergundaktualisierung(DependencyObject sender)
        {

            Bargraph Bar = sender as Bargraph;
            //Werte auslesen
            Double AnalogWert = Bar.AnalogWert;
            // Stays 0 when min and max are equal, which avoids dividing by zero.
            Double AnalogWertProzent = 0.0;
            Double AnalogWertminvalue = Bar.AnalogWertMin;
            Double AnalogWertmaxvalue = Bar.AnalogWertMax;

            #region Fehler ausschließen
            // A NaN value is drawn as an empty bar at the minimum.
            if (Double.IsNaN(AnalogWert))
            {
                AnalogWert = AnalogWertminvalue;
            }
            else if (double.IsNegativeInfinity(AnalogWert))
            {
                // Negative infinity is drawn at the minimum.
                AnalogWert = AnalogWertminvalue;
            }
            else if (double.IsPositiveInfinity(AnalogWert))
            {
                // Positive infinity is drawn at the maximum.
                AnalogWert = AnalogWertmaxvalue;
            }
            else if (AnalogWert >= AnalogWertmaxvalue)//Wenn Analogwert größer als der Maximal Wert wird Maximalwert auf Maximales Level angezeigt
            {             
                // Checked before the minimum, so with an inverted range the maximum test wins. For
                // example, min 100, max 0 and value 50 becomes 0, giving (0-100)*100/(0-100) = 100
                // percent.
                AnalogWert = AnalogWertmaxvalue;
            }
            else if (AnalogWert <= AnalogWertminvalue)//Wenn Analogwert kleiner als der Minimale Wert wird Minimalwert auf Minimales Level angezeigt
            {                
                // Anything at or below the minimum is pinned to it, so a normal range yields 0 to
                // 100 percent.
                AnalogWert = AnalogWertminvalue;
            }
            #endregion
            // With min 0, max 200 and value 50 the result is (50-0)*100/200 = 25. An empty range
            // gives 0 rather than NaN or infinity.
            if (AnalogWertmaxvalue != AnalogWertminvalue)
            {
                AnalogWertProzent = ((AnalogWert - AnalogWertminvalue) * 100) / (AnalogWertmaxvalue - AnalogWertminvalue);
            }
            else
            {
                AnalogWertProzent = 0;
            }
              
            // The channel brush is the starting point. The two alarm checks below may replace it.
            Brush analogkanalfarbe = Bar.AnalogKanalFarbe;
            

            // Alarm 1 recolours the bar only when its flag is set and its type is exactly
            // _alarm_list. Any other type, including the default _alarm_off, leaves the channel
            // colour.
            if (Bar.Alarm1ProzesswertAnalogwert && Bar.Alarm1ArtAnalogwert ==SystemIO.TAlarmArt._alarm_list)
            {
                analogkanalfarbe = Bar.Alarm1Farbe;
            }
            // Evaluated after alarm 1, so when both alarms are active the alarm 2 colour wins.
            if (Bar.Alarm2ProzesswertAnalogwert && Bar.Alarm2ArtAnalogwert == SystemIO.TAlarmArt._alarm_list)
            {
                analogkanalfarbe = Bar.Alarm2Farbe;
            }
            
            // Math.Round without a mode rounds halves to even: 12.5 becomes 12 and 13.5 becomes
            // 14. Everything below uses this whole-number percent.
            AnalogWertProzent = Math.Round(AnalogWertProzent);
            // The value is already a whole number, so the string has no decimal part.
            Bar.AnalogWertProzent = Convert.ToString(AnalogWertProzent);

            Brush AnalogWertProzentFarbe = null;
            // Below 50 percent the text uses the bar brush; at 50 or above it uses the
            // application-level resource Weiß-Schrift. The switch is based on the rounded value,
            // so 49.6 rounds to 50 and already takes the second brush.
            if (AnalogWertProzent < 50.0)
            {
                AnalogWertProzentFarbe = analogkanalfarbe;
            }
            else
            {
                AnalogWertProzentFarbe = (Brush)Application.Current.Resources["Weiß-Schrift"];
            }
            #region Farbe
            // The control's own background carries the channel or alarm brush.
            Bar.Background = analogkanalfarbe;
            // Assigned here, before the alarm-line blocks reuse the local variable. Those later
            // reassignments therefore do not change the percent text brush.
            Bar.AnalogWertProzentFarbe = AnalogWertProzentFarbe;
            #endregion

            // The four alarm markers always take the plain channel brush, never the alarm
            // override.
            Bar.Alarm1Min.Fill = Bar.AnalogKanalFarbe;
            Bar.Alarm1Max.Fill = Bar.AnalogKanalFarbe;
            Bar.Alarm2Min.Fill = Bar.AnalogKanalFarbe;
            Bar.Alarm2Max.Fill = Bar.AnalogKanalFarbe;

            // The foreground height is the rounded percent of the background height, so it moves
            // in 1 percent steps. For example, 25 percent of 200 gives 50.
            Bar.BargraphVordergrundHoehe = (AnalogWertProzent * Bar.BargraphHintergrundHoehe) / 100;
            Double alarm1wert = Bar.Alarm1Wert;
            Double alarm2wert = Bar.Alarm2Wert;
            Double AlarmLine1;
            Double AlarmLine2;
            // The line position and colour are computed for any positive mode, including values
            // above 2 that collapse all alarm 1 elements.
            if (Bar.Alarm1Visible > 0)
            {
                if (AnalogWertmaxvalue != AnalogWertminvalue)
                {
                    // Maps the alarm value onto the same scale as the bar, without clamping. With
                    // min 0, max 200, height 300 and alarm 150 the offset is 225. An alarm value
                    // outside the range gives an offset below 0 or above the height.
                    AlarmLine1 = ((alarm1wert - AnalogWertminvalue) * Bar.BargraphHintergrundHoehe) / (AnalogWertmaxvalue - AnalogWertminvalue);
                }
                else
                {
                    AlarmLine1 = 0;
                }
                // Setting Alarm1 raises Alarm1PropertyChange, which moves the markers, labels and
                // line. This only happens when the computed offset differs from the stored one.
                Bar.Alarm1 = AlarmLine1;
                // Compares the clamped value with the raw alarm value. A value below the threshold
                // draws the line in the bar brush; a value at or above it draws the line in the
                // white resource brush.
                if (AnalogWert < alarm1wert)
                {                   
                    AnalogWertProzentFarbe = analogkanalfarbe;
                }
                else
                {
                    AnalogWertProzentFarbe = (Brush)Application.Current.Resources["Weiß-Schrift"];
                }
                Bar.Alarm1LineFarbe = AnalogWertProzentFarbe;
            }
            // Same handling as alarm 1, driven by Alarm2Visible, Alarm2Wert and the Alarm2 offset.
            if (Bar.Alarm2Visible > 0)
            {
                if (AnalogWertmaxvalue != AnalogWertminvalue)
                {
                    // Uses the same scaling as AlarmLine1 and the same zero-range guard.
                    AlarmLine2 = ((alarm2wert - AnalogWertminvalue) * Bar.BargraphHintergrundHoehe) / (AnalogWertmaxvalue - AnalogWertminvalue);
                }
                else
                {
                    AlarmLine2 = 0;
                }
                Bar.Alarm2 = AlarmLine2;

                // Only Alarm2LineFarbe is affected. The percent text brush was fixed earlier.
                if (AnalogWert < alarm2wert)
                {                  
                    AnalogWertProzentFarbe = analogkanalfarbe;
                }
                else
                {
                    AnalogWertProzentFarbe = (Brush)Application.Current.Resources["Weiß-Schrift"];
                }
                Bar.Alarm2LineFarbe = AnalogWertProzentFarbe;
            }
        }
        #endregion
        #region AnalogWertProzentFarbe
        /// <summary>
        /// Output brush for the percentage text, written only by the recompute routine.
        /// </summary>
        public static readonly DependencyProperty AnalogWertProzentFarbeProperty =
            DependencyProperty.Register("AnalogWertProzentFarbe", typeof(Brush), typeof(Bargraph),
                new PropertyMetadata(null));



        public Brush AnalogWertProzentFarbe
        {
            get { return (Brush)GetValue(AnalogWertProzentFarbeProperty); }
            set
            {
                SetValue(AnalogWertProzentFarbeProperty, value);
            }
        }
        #endregion

        #region BargraphVordergrundHoehe
        /// <summary>
        /// Output height of the filled part of the bar, in the same units as
        /// BargraphHintergrundHoehe.
        /// </summary>
        public static readonly DependencyProperty BargraphVordergrundHoeheProperty =
            DependencyProperty.Register("BargraphVordergrundHoehe", typeof(double), typeof(Bargraph),
                new PropertyMetadata(0.0));



        public double BargraphVordergrundHoehe
        {
            get { return (double)GetValue(BargraphVordergrundHoeheProperty); }
            set { SetValue(BargraphVordergrundHoeheProperty, value); }
        }
        #endregion

        #region BargraphHintergrundHoehe
        /// <summary>
        /// Full bar height used as the scale for the fill and the alarm offsets. At the default 0,
        /// the fill and every offset are 0. A change triggers a full recompute.
        /// </summary>
        public static readonly DependencyProperty BargraphHintergrundHoeheProperty =
            DependencyProperty.Register("BargraphHintergrundHoehe", typeof(double), typeof(Bargraph),
                new PropertyMetadata(0.0, AnalogWertPropertyChange));



        public double BargraphHintergrundHoehe
        {
            get { return (double)GetValue(BargraphHintergrundHoeheProperty); }
            set { SetValue(BargraphHintergrundHoeheProperty, value); }
        }
        #endregion


        #region Alarm1Wert
        /// <summary>
        /// Alarm 1 threshold in value units. It sets both the line position and the line colour.
        /// </summary>
        public static readonly DependencyProperty Alarm1WertProperty =
            DependencyProperty.Register("Alarm1Wert", typeof(Double), typeof(Bargraph),
                new PropertyMetadata(0.0, Alarm1WertPropertyChange));



        public Double Alarm1Wert
        {
            get { return (Double)GetValue(Alarm1WertProperty); }
            set { SetValue(Alarm1WertProperty, value); }
        }

        /// <summary>
        /// The marker positions depend on this threshold, so any change recomputes everything.
        /// </summary>
        private static void Alarm1WertPropertyChange(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            Bargraphhintergundaktualisierung(sender);

        }
        #endregion

        #region Alarm1GrenzWertMin
        /// <summary>
        /// Stored text only. Having no callback, setting it does not redraw or move anything.
        /// </summary>
        public static readonly DependencyProperty Alarm1GrenzWertMinProperty =
            DependencyProperty.Register("Alarm1GrenzWertMin", typeof(String), typeof(Bargraph),
                new PropertyMetadata(""));



        public String Alarm1GrenzWertMin
        {
            get { return (String)GetValue(Alarm1GrenzWertMinProperty); }
            set { SetValue(Alarm1GrenzWertMinProperty, value); }
        }
        #endregion

        #region Alarm1GrenzWertMax
        /// <summary>
        /// Stored text only, with no change callback.
        /// </summary>
        public static readonly DependencyProperty Alarm1GrenzWertMaxProperty =
            DependencyProperty.Register("Alarm1GrenzWertMax", typeof(String), typeof(Bargraph),
                new PropertyMetadata(""));



        public String Alarm1GrenzWertMax
        {
            get { return (String)GetValue(Alarm1GrenzWertMaxProperty); }
            set { SetValue(Alarm1GrenzWertMaxProperty, value); }
        }
        #endregion

        #region Alarm2Wert
        /// <summary>
        /// Alarm 2 threshold in value units, handled like Alarm1Wert.
        /// </summary>
        public static readonly DependencyProperty Alarm2WertProperty =
            DependencyProperty.Register("Alarm2Wert", typeof(Double), typeof(Bargraph),
                new PropertyMetadata(0.0, Alarm2WertPropertyChange));



        public Double Alarm2Wert
        {
            get { return (Double)GetValue(Alarm2WertProperty); }
            set { SetValue(Alarm2WertProperty, value); }
        }

        private static void Alarm2WertPropertyChange(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            Bargraphhintergundaktualisierung(sender);

        }
        #endregion

        #region Alarm2GrenzWertMin
        /// <summary>
        /// Stored text only, with no change callback.
        /// </summary>
        public static readonly DependencyProperty Alarm2GrenzWertMinProperty =
            DependencyProperty.Register("Alarm2GrenzWertMin", typeof(String), typeof(Bargraph),
                new PropertyMetadata(""));



        public String Alarm2GrenzWertMin
        {
            get { return (String)GetValue(Alarm2GrenzWertMinProperty); }
            set { SetValue(Alarm2GrenzWertMinProperty, value); }
        }
        #endregion

        #region Alarm2GrenzWertMax
        /// <summary>
        /// Stored text only, with no change callback.
        /// </summary>
        public static readonly DependencyProperty Alarm2GrenzWertMaxProperty =
            DependencyProperty.Register("Alarm2GrenzWertMax", typeof(String), typeof(Bargraph),
                new PropertyMetadata(""));



        public String Alarm2GrenzWertMax
        {
            get { return (String)GetValue(Alarm2GrenzWertMaxProperty); }
            set { SetValue(Alarm2GrenzWertMaxProperty, value); }
        }
        #endregion

        #region Alarm1GrenzwertMinPosition
        /// <summary>
        /// Bottom offset for the Alarm1GrenzwertMin element. Alarm1PropertyChange sets it to the
        /// raw alarm offset, and the callback adds the spacing.
        /// </summary>
        public static readonly DependencyProperty Alarm1GrenzwertMinPositionProperty =
            DependencyProperty.Register("Alarm1GrenzwertMinPosition", typeof(double), typeof(Bargraph),
                new PropertyMetadata(0.0, Alarm1GrenzwertMinPositionPropertyChange));



        public double Alarm1GrenzwertMinPosition
        {
            get { return (double)GetValue(Alarm1GrenzwertMinPositionProperty); }
            set { SetValue(Alarm1GrenzwertMinPositionProperty, value); }
        }
        /// <summary>
        /// Builds a fresh Thickness with only Bottom set, replacing any margin from markup. A
        /// position of 225 places the element at a bottom margin of 235.
        /// </summary>
        private static void Alarm1GrenzwertMinPositionPropertyChange(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            Bargraph Bargraphsender = sender as Bargraph;
            double Position = (double)e.NewValue;
            Thickness margin = new Thickness();
            Double Abstand = 10;
            margin.Bottom = Position + Abstand;

            Bargraphsender.Alarm1GrenzwertMin.Margin = margin;
        }
        #endregion

        #region Alarm1GrenzwertMaxPosition
        /// <summary>
        /// Bottom offset for the Alarm1GrenzwertMax element, fed from Alarm1PropertyChange like the
        /// min position.
        /// </summary>
        public static readonly DependencyProperty Alarm1GrenzwertMaxPositionProperty =
            DependencyProperty.Register("Alarm1GrenzwertMaxPosition", typeof(double), typeof(Bargraph),
                new PropertyMetadata(0.0, Alarm1GrenzwertMaxPositionPropertyChange));



        public double Alarm1GrenzwertMaxPosition
        {
            get { return (double)GetValue(Alarm1GrenzwertMaxPositionProperty); }
            set { SetValue(Alarm1GrenzwertMaxPositionProperty, value); }
        }
        /// <summary>
        /// Uses a spacing of 20 instead of 10, so the max element sits 10 units above the min
        /// element for the same offset.
        /// </summary>
        private static void Alarm1GrenzwertMaxPositionPropertyChange(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            Bargraph Bargraphsender = sender as Bargraph;
            double Position = (double)e.NewValue;
            Thickness margin = new Thickness();
            Double Abstand = 20;
            margin.Bottom = Position + Abstand;

            Bargraphsender.Alarm1GrenzwertMax.Margin = margin;
        }
        #endregion

        #region Alarm2GrenzwertMinPosition
        /// <summary>
        /// Bottom offset for the Alarm2GrenzwertMin element, fed from Alarm2PropertyChange.
        /// </summary>
        public static readonly DependencyProperty Alarm2GrenzwertMinPositionProperty =
            DependencyProperty.Register("Alarm2GrenzwertMinPosition", typeof(double), typeof(Bargraph),
                new PropertyMetadata(0.0, Alarm2GrenzwertMinPositionPropertyChange));



        public double Alarm2GrenzwertMinPosition
        {
            get { return (double)GetValue(Alarm2GrenzwertMinPositionProperty); }
            set { SetValue(Alarm2GrenzwertMinPositionProperty, value); }
        }
        /// <summary>
        /// Same placement as the alarm 1 min element: the offset plus 10, with other margins
        /// cleared.
        /// </summary>
        private static void Alarm2GrenzwertMinPositionPropertyChange(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            Bargraph Bargraphsender = sender as Bargraph;
            double Position = (double)e.NewValue;
            Thickness margin = new Thickness();
            Double Abstand = 10;
            margin.Bottom = Position + Abstand;

            Bargraphsender.Alarm2GrenzwertMin.Margin = margin;
        }
        #endregion

        #region Alarm2GrenzwertMaxPosition
        /// <summary>
        /// Bottom offset for the Alarm2GrenzwertMax element.
        /// </summary>
        public static readonly DependencyProperty Alarm2GrenzwertMaxPositionProperty =
            DependencyProperty.Register("Alarm2GrenzwertMaxPosition", typeof(double), typeof(Bargraph),
                new PropertyMetadata(0.0, Alarm2GrenzwertMaxPositionPropertyChange));



        public double Alarm2GrenzwertMaxPosition
        {
            get { return (double)GetValue(Alarm2GrenzwertMaxPositionProperty); }
            set { SetValue(Alarm2GrenzwertMaxPositionProperty, value); }
        }
        /// <summary>
        /// The offset plus 20, matching the alarm 1 max element.
        /// </summary>
        private static void Alarm2GrenzwertMaxPositionPropertyChange(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            Bargraph Bargraphsender = sender as Bargraph;
            double Position = (double)e.NewValue;
            Thickness margin = new Thickness();
            Double Abstand = 20;
            margin.Bottom = Position + Abstand;

            Bargraphsender.Alarm2GrenzwertMax.Margin = margin;
        }
        #endregion

        #region Alarm1
        /// <summary>
        /// Computed bottom offset of alarm 1 along the bar, written by the recompute routine. Its
        /// callback positions every alarm 1 element.
        /// </summary>
        public static readonly DependencyProperty Alarm1Property =
            DependencyProperty.Register("Alarm1", typeof(double), typeof(Bargraph),
                new PropertyMetadata(0.0, Alarm1PropertyChange));



        public double Alarm1
        {
            get { return (double)GetValue(Alarm1Property); }
            set { SetValue(Alarm1Property, value); }
        }
        private static void Alarm1PropertyChange(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            Bargraph Bargraphsender = sender as Bargraph;
            double Position = (double)e.NewValue;
            Thickness margin = new Thickness();
            Double Abstand = 10;
            margin.Bottom = Position + Abstand;

            Bargraphsender.Alarm1Min.Margin = margin;
            // Its callback places the label at the offset plus 10. The callback runs only if the
            // stored position actually changes.
            Bargraphsender.Alarm1GrenzwertMinPosition = Position;

            Double Abstandmax = 20;
            margin.Bottom = Position + Abstandmax;

            Bargraphsender.Alarm1Max.Margin = margin;
            // Its callback places the max label at the offset plus 20.
            Bargraphsender.Alarm1GrenzwertMaxPosition = Position;

            // The line itself sits exactly at the computed offset.
            margin.Bottom = Position;

            Bargraphsender.Alarm1Line.Margin = margin;

        }
        #endregion

        #region Alarm2
        /// <summary>
        /// Computed bottom offset of alarm 2, written by the recompute routine.
        /// </summary>
        public static readonly DependencyProperty Alarm2Property =
            DependencyProperty.Register("Alarm2", typeof(double), typeof(Bargraph),
                new PropertyMetadata(0.0, Alarm2PropertyChange));



        public double Alarm2
        {
            get { return (double)GetValue(Alarm2Property); }
            set { SetValue(Alarm2Property, value); }
        }
        /// <summary>
        /// Same layout as Alarm1PropertyChange, applied to the alarm 2 markers, labels and line.
        /// </summary>
        private static void Alarm2PropertyChange(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            Bargraph Bargraphsender = sender as Bargraph;
            double Position = (double)e.NewValue;
            Thickness margin = new Thickness();
            Double Abstand = 10;
            margin.Bottom = Position + Abstand;

            Bargraphsender.Alarm2Min.Margin = margin;
            Bargraphsender.Alarm2GrenzwertMinPosition = Position;

            Double Abstandmax = 20;
            margin.Bottom = Position + Abstandmax;

            Bargraphsender.Alarm2Max.Margin = margin;
            Bargraphsender.Alarm2GrenzwertMaxPosition = Position;

            margin.Bottom = Position;

            Bargraphsender.Alarm2Line.Margin = margin;
        }
        #endregion

        #region Alarm1LineFarbe
        /// <summary>
        /// Output brush for the alarm 1 line. It switches between the bar brush and the white
        /// resource depending on whether the value has reached the threshold.
        /// </summary>
        public static readonly DependencyProperty Alarm1LineFarbeProperty =
            DependencyProperty.Register("Alarm1LineFarbe", typeof(Brush), typeof(Bargraph),
                new PropertyMetadata(null));



        public Brush Alarm1LineFarbe
        {
            get { return (Brush)GetValue(Alarm1LineFarbeProperty); }
            set { SetValue(Alarm1LineFarbeProperty, value); }
        }
        #endregion

        #region Alarm2LineFarbe
        /// <summary>
        /// Output brush for the alarm 2 line, chosen the same way as for alarm 1.
        /// </summary>
        public static readonly DependencyProperty Alarm2LineFarbeProperty =
            DependencyProperty.Register("Alarm2LineFarbe", typeof(Brush), typeof(Bargraph),
                new PropertyMetadata(null));



        public Brush Alarm2LineFarbe
        {
            get { return (Brush)GetValue(Alarm2LineFarbeProperty); }
            set { SetValue(Alarm2LineFarbeProperty, value); }
        }
        #endregion
        #region Alarm1Visible
        /// <summary>
        /// Display mode for alarm 1: 0 hides everything, 1 shows the min marker and label, 2 shows
        /// the max marker and label. Modes 1 and 2 also show the line.
        /// </summary>
        public static readonly DependencyProperty Alarm1VisibleProperty =
            DependencyProperty.Register("Alarm1Visible", typeof(Int32), typeof(Bargraph),
                new PropertyMetadata(0, Alarm1VisibleChange));

        public Int32 Alarm1Visible
        {
            get { return (Int32)GetValue(Alarm1VisibleProperty); }
            set { SetValue(Alarm1VisibleProperty, value); }
        }



        /// <summary>
        /// After changing visibility it recomputes the display. While the mode was 0 the offset and
        /// line colour were not being updated, so they may be stale when the elements appear.
        /// </summary>
        private static void Alarm1VisibleChange(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            Bargraph Bargraphsender = sender as Bargraph;
            switch ((Int32)e.NewValue)
            {
                case 0: Bargraphsender.Alarm1Min.Visibility = Visibility.Collapsed;
                    Bargraphsender.Alarm1Max.Visibility = Visibility.Collapsed;
                    Bargraphsender.Alarm1GrenzwertMin.Visibility = Visibility.Collapsed;
                    Bargraphsender.Alarm1GrenzwertMax.Visibility = Visibility.Collapsed;
                    Bargraphsender.Alarm1Line.Visibility = Visibility.Collapsed;
                    break;
                case 1: Bargraphsender.Alarm1Min.Visibility = Visibility.Visible;
                    Bargraphsender.Alarm1Max.Visibility = Visibility.Collapsed;
                    Bargraphsender.Alarm1GrenzwertMin.Visibility = Visibility.Visible;
                    Bargraphsender.Alarm1GrenzwertMax.Visibility = Visibility.Collapsed;
                    Bargraphsender.Alarm1Line.Visibility = Visibility.Visible;
                    break;
                case 2: Bargraphsender.Alarm1Min.Visibility = Visibility.Collapsed;
                    Bargraphsender.Alarm1Max.Visibility = Visibility.Visible;
                    Bargraphsender.Alarm1GrenzwertMin.Visibility = Visibility.Collapsed;
                    Bargraphsender.Alarm1GrenzwertMax.Visibility = Visibility.Visible;
                    Bargraphsender.Alarm1Line.Visibility = Visibility.Visible;
                    break;
                // Any value other than 0, 1 or 2, including negatives, collapses all five alarm 1
                // elements.
                default: Bargraphsender.Alarm1Min.Visibility = Visibility.Collapsed;
                    Bargraphsender.Alarm1Max.Visibility = Visibility.Collapsed;
                    Bargraphsender.Alarm1GrenzwertMin.Visibility = Visibility.Collapsed;
                    Bargraphsender.Alarm1GrenzwertMax.Visibility = Visibility.Collapsed;
                    Bargraphsender.Alarm1Line.Visibility = Visibility.Collapsed;
                    break;
            }
            Bargraphhintergundaktualisierung(sender);
        }
        #endregion
        #region Alarm2Visible
        /// <summary>
        /// Display mode for alarm 2, with the same meaning as Alarm1Visible.
        /// </summary>
        public static readonly DependencyProperty Alarm2VisibleProperty =
            DependencyProperty.Register("Alarm2Visible", typeof(Int32), typeof(Bargraph),
                new PropertyMetadata(0, Alarm2VisibleChange));

        public Int32 Alarm2Visible
        {
            get { return (Int32)GetValue(Alarm2VisibleProperty); }
            set { SetValue(Alarm2VisibleProperty, value); }
        }



        /// <summary>
        /// Same mode switch as Alarm1VisibleChange, followed by a recompute so the revealed line is
        /// placed and coloured.
        /// </summary>
        private static void Alarm2VisibleChange(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            Bargraph Bargraphsender = sender as Bargraph;
            switch ((Int32)e.NewValue)
            {
                case 0: Bargraphsender.Alarm2Min.Visibility = Visibility.Collapsed;
                    Bargraphsender.Alarm2Max.Visibility = Visibility.Collapsed;
                    Bargraphsender.Alarm2GrenzwertMin.Visibility = Visibility.Collapsed;
                    Bargraphsender.Alarm2GrenzwertMax.Visibility = Visibility.Collapsed;
                    Bargraphsender.Alarm2Line.Visibility = Visibility.Collapsed;
                    break;
                case 1: Bargraphsender.Alarm2Min.Visibility = Visibility.Visible;
                    Bargraphsender.Alarm2Max.Visibility = Visibility.Collapsed;
                    Bargraphsender.Alarm2GrenzwertMin.Visibility = Visibility.Visible;
                    Bargraphsender.Alarm2GrenzwertMax.Visibility = Visibility.Collapsed;
                    Bargraphsender.Alarm2Line.Visibility = Visibility.Visible;
                    break;
                case 2: Bargraphsender.Alarm2Min.Visibility = Visibility.Collapsed;
                    Bargraphsender.Alarm2Max.Visibility = Visibility.Visible;
                    Bargraphsender.Alarm2GrenzwertMin.Visibility = Visibility.Collapsed;
                    Bargraphsender.Alarm2GrenzwertMax.Visibility = Visibility.Visible;
                    Bargraphsender.Alarm2Line.Visibility = Visibility.Visible;
                    break;
                default: Bargraphsender.Alarm2Min.Visibility = Visibility.Collapsed;
                    Bargraphsender.Alarm2Max.Visibility = Visibility.Collapsed;
                    Bargraphsender.Alarm2GrenzwertMin.Visibility = Visibility.Collapsed;
                    Bargraphsender.Alarm2GrenzwertMax.Visibility = Visibility.Collapsed;
                    Bargraphsender.Alarm2Line.Visibility = Visibility.Collapsed;
                    break;
            }
            Bargraphhintergundaktualisierung(sender);
        }
        #endregion

        #region Alarm1Farbe
        /// <summary>
        /// Bar brush used while alarm 1 is active as a list alarm. Having no callback, a new brush
        /// shows only at the next recompute.
        /// </summary>
        public static readonly DependencyProperty Alarm1FarbeProperty =
            DependencyProperty.Register("Alarm1Farbe", typeof(Brush), typeof(Bargraph),
                new PropertyMetadata(null));



        public Brush Alarm1Farbe
        {
            get { return (Brush)GetValue(Alarm1FarbeProperty); }
            set { SetValue(Alarm1FarbeProperty, value); }
        }
        #endregion
        #region Alarm2Farbe
        /// <summary>
        /// Bar brush used while alarm 2 is active as a list alarm. It overrides Alarm1Farbe when
        /// both are active. It also has no callback.
        /// </summary>
        public static readonly DependencyProperty Alarm2FarbeProperty =
            DependencyProperty.Register("Alarm2Farbe", typeof(Brush), typeof(Bargraph),
                new PropertyMetadata(null));



        public Brush Alarm2Farbe
        {
            get { return (Brush)GetValue(Alarm2FarbeProperty); }
            set { SetValue(Alarm2FarbeProperty, value); }
        }
        #endregion

        #region Alarm1ProzesswertAnalogwert
        /// <summary>
        /// Flag that must be true, together with Alarm1ArtAnalogwert being _alarm_list, for the
        /// alarm 1 colour to apply.
        /// </summary>
        public static readonly DependencyProperty Alarm1ProzesswertAnalogwertProperty =
            DependencyProperty.Register("Alarm1ProzesswertAnalogwert", typeof(Boolean), typeof(Bargraph),
                new PropertyMetadata(false, Alarm1ProzesswertAnalogwertPropertyChange));



        public Boolean Alarm1ProzesswertAnalogwert
        {
            get { return (Boolean)GetValue(Alarm1ProzesswertAnalogwertProperty); }
            set { SetValue(Alarm1ProzesswertAnalogwertProperty, value); }
        }
        private static void Alarm1ProzesswertAnalogwertPropertyChange(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            Bargraphhintergundaktualisierung(sender);
        }
        #endregion
        #region Alarm2ProzesswertAnalogwert
        /// <summary>
        /// Flag for alarm 2, with the same role as Alarm1ProzesswertAnalogwert.
        /// </summary>
        public static readonly DependencyProperty Alarm2ProzesswertAnalogwertProperty =
            DependencyProperty.Register("Alarm2ProzesswertAnalogwert", typeof(Boolean), typeof(Bargraph),
                new PropertyMetadata(false, Alarm2ProzesswertAnalogwertPropertyChange));



        public Boolean Alarm2ProzesswertAnalogwert
        {
            get { return (Boolean)GetValue(Alarm2ProzesswertAnalogwertProperty); }
            set { SetValue(Alarm2ProzesswertAnalogwertProperty, value); }
        }
        private static void Alarm2ProzesswertAnalogwertPropertyChange(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            Bargraphhintergundaktualisierung(sender);
        }
        #endregion
        #region Alarm1ArtAnalogwert
        /// <summary>
        /// Alarm type. Only _alarm_list switches the bar colour. The default _alarm_off keeps the
        /// channel colour.
        /// </summary>
        public static readonly DependencyProperty Alarm1ArtAnalogwertProperty =
            DependencyProperty.Register("Alarm1ArtAnalogwert", typeof(SystemIO.TAlarmArt), typeof(Bargraph),
                new PropertyMetadata(SystemIO.TAlarmArt._alarm_off, Alarm1ArtAnalogwertPropertyChange));



        public SystemIO.TAlarmArt Alarm1ArtAnalogwert
        {
            get { return (SystemIO.TAlarmArt)GetValue(Alarm1ArtAnalogwertProperty); }
            set { SetValue(Alarm1ArtAnalogwertProperty, value); }
        }
        private static void Alarm1ArtAnalogwertPropertyChange(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            Bargraphhintergundaktualisierung(sender);
        }
        #endregion
        #region Alarm2ArtAnalogwert
        /// <summary>
        /// Alarm type for alarm 2. As with alarm 1, only _alarm_list changes the bar brush.
        /// </summary>
        public static readonly DependencyProperty Alarm2ArtAnalogwertProperty =
            DependencyProperty.Register("Alarm2ArtAnalogwert", typeof(SystemIO.TAlarmArt), typeof(Bargraph),
                new PropertyMetadata(SystemIO.TAlarmArt._alarm_off, Alarm2ArtAnalogwertPropertyChange));



        public SystemIO.TAlarmArt Alarm2ArtAnalogwert
        {
            get { return (SystemIO.TAlarmArt)GetValue(Alarm2ArtAnalogwertProperty); }
            set { SetValue(Alarm2ArtAnalogwertProperty, value); }
        }
        private static void Alarm2ArtAnalogwertPropertyChange(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            Bargraphhintergundaktualisierung(sender);
        }
        #endregion
    }
}
