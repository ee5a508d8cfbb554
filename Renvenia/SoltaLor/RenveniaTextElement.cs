/*
 * Shows a string inside a rectangle element through an embedded TextBlock, which wraps its text
 * and is added as the element's content in the constructor. Text, font size and text colour are
 * dependency properties whose change callbacks copy the new value onto the TextBlock; the font
 * size is first translated from the RenveniaFontSize enum into a numeric size. Freezing through
 * ElementEinfrieren saves the current text and background brushes, paints the freeze brushes over
 * the area named by EingefrorenerBereich, and writes the saved brushes back when unfrozen. While
 * frozen, colour changes arriving through the callbacks are stored as the brushes to restore
 * instead of being shown.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Documents;
using System.Windows.Resources;

namespace Renvenia.SoltaLor
{
        /// <summary>
        /// Dieses RenveniaElement bildet ein Fenster mit einem Text, der als Grafik eingebunden ist. 
        /// Der Text ist horizontal links ausgerichtet und vertikal mittig.
        /// </summary>
        public class RenveniaTextElement : RenveniaRechteckElement, IElementEinfrieren
        {
              

                /// <summary>
                /// Selects which colours ElementEinfrieren replaces; the constructor sets
                /// TextUndHintergrund.
                /// </summary>
                public enum EinfrierBereich
                {
                        Text,         //Alles außer der Hintergrund (!) wird eingefroren
                        Hintergrund,    //Der Hintergrund (!) wird eingefroren
                        TextUndHintergrund  //Text und Hintergrund werde eingefroren
                };

                /// <summary>
                /// Named sizes that RenveniaFontSize2SilverlightFontSize turns into the numbers
                /// actually given to the TextBlock; the constructor starts every element at s16px.
                /// </summary>
                public enum RenveniaFontSize
                {
                        s10px,
                        s12px,
                        s13px,
                        s15px,
                        s16px,
                        s24px,
                        s33px,
                        s37px,
                        s48px,
                        s53px,
                        s64px,
                        s107px,

                };

                /// <summary>
                /// The TextBlock that renders Text; the text, colour, alignment, trimming and font
                /// size members all read or write it.
                /// </summary>
                private TextBlock m_EmbeddetText = new TextBlock();

                /// <summary>
                /// Zero margin applied in the constructor, so the TextBlock gets no margin of its
                /// own.
                /// </summary>
                private Thickness m_TextMargin = new Thickness(0);

                /// <summary>
                /// The freeze state that ElementEinfrieren and IstElementEingefroren work with; it
                /// is kept apart from the ObjektEingefroren dependency property, whose callback
                /// calls ElementEinfrieren only when the two differ.
                /// </summary>
                protected bool m_ObjektEingefroren = false; 
             

                /// <summary>
                /// Brushes captured when freezing and written back on unfreezing; the change
                /// callbacks overwrite them while frozen, so the most recently requested colours
                /// return afterwards.
                /// </summary>
                private Brush m_AlteTextFarbe;
                private Brush m_AlteHintergrundFarbe;


                /// <summary>
                /// Kein starkes Binden, da der Wert im Vorhinein bekannt sein muss.
                /// verändert den eingebetteten Text
                /// </summary>
                public static readonly DependencyProperty TextProperty = DependencyProperty.Register("Text", typeof(string), typeof(RenveniaTextElement),
                            new PropertyMetadata("", RenveniaTextElementTextChanged));
                /// <summary>
                /// Null becomes an empty string and other values are trimmed before storing, so "
                /// Name " is stored and shown as "Name"; the change callback then copies it to the
                /// TextBlock.
                /// </summary>
                public virtual string Text
                {
                        set
                        {
                                SetValue(TextProperty, value == null ? "" : value.Trim());
                        }
                        get { return ((string)GetValue(TextProperty)); }

                }
                /// <summary>
                /// Callback Methode für Die DependencyProperty Text im TextElement. Vererbte Klassen können diese Methode (statisch) neu überschreiben, müssen jedoch die Eigenschaft der Basisklasse noch einmal registrieren
                /// </summary>
                /// <param name="sender"></param>
                /// <param name="e"></param>
                private static void RenveniaTextElementTextChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
                {
                        RenveniaTextElement obj = (RenveniaTextElement)sender;      //sichergehen, dass nur RenveniaTextElement aufgerufen wird
                        string valueStr = (string)e.NewValue;
                        // Only the TextBlock's text changes here; the freeze state does not affect
                        // the text itself.
                        obj.m_EmbeddetText.Text = valueStr;
                }




                /// <summary>
                /// Kein starkes Binden, da der Wert im Vorhinein bekannt sein muss.
                /// verändert die Schriftgröße des eingebetteten Textes
                /// </summary>
                public static readonly DependencyProperty RenveniaSchriftGroesseProperty = DependencyProperty.Register("RenveniaSchriftGroesse", typeof(RenveniaFontSize), typeof(RenveniaTextElement),
                            new PropertyMetadata(RenveniaFontSize.s10px, RenveniaTextElementRenveniaSchriftGroesseChanged));

                /// <summary>
                /// The change callback fires only when the value differs from the current one,
                /// which is why the constructor's s16px assignment, unlike the s10px metadata
                /// default, does apply a font size.
                /// </summary>
                public RenveniaFontSize RenveniaSchriftGroesse
                {
                        set
                        {

                                SetValue(RenveniaSchriftGroesseProperty, value);
                        }
                        get { return ((RenveniaFontSize)GetValue(RenveniaSchriftGroesseProperty)); }
                }
                /// <summary>
                /// Callback Methode für die DependencyProperty RenveniaSchriftGroesse im TextElement. Vererbte Klassen können diese Methode (statisch) neu überschreiben, müssen jedoch die Eigenschaft der Basisklasse noch einmal registrieren
                /// </summary>
                /// <param name="sender"></param>
                /// <param name="e"></param>
                private static void RenveniaTextElementRenveniaSchriftGroesseChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
                {
                        RenveniaTextElement obj = (RenveniaTextElement)sender;
                        RenveniaFontSize valueInt = (RenveniaFontSize)e.NewValue;

                        // Example: s24px becomes 20, and that number is what the TextBlock
                        // receives as FontSize.
                        double neueSchriftGroesse = RenveniaFontSize2SilverlightFontSize(valueInt);
                        obj.m_EmbeddetText.FontSize = neueSchriftGroesse;
                }



               /// <summary>
               /// Kein starkes Binden, da der Wert im Vorhinein bekannt sein muss.
               /// verändert die Füllung des Hintergrundes
               /// </summary>
                new public static readonly DependencyProperty FillProperty = DependencyProperty.Register("Fill", typeof(Brush), typeof(RenveniaTextElement),
                            new PropertyMetadata(null, RenveniaTextElementFillChanged));


                /// <summary>
                /// Handles writes to this class's own FillProperty: while frozen the brush is only
                /// remembered for restoring, otherwise it is passed to the inherited Fill and shows
                /// at once.
                /// </summary>
                private static void RenveniaTextElementFillChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
                {
                        RenveniaTextElement obj = (RenveniaTextElement)sender;
                        Brush valueBrush = (Brush)e.NewValue;

                        if (obj.IstElementEingefroren())
                        {
                                obj.m_AlteHintergrundFarbe = valueBrush;
                        }
                        else
                        {
                                obj.Fill = valueBrush;
                        }
                }
               
                /// <summary>
                /// Kein starkes Binden, da der Wert im Vorhinein bekannt sein muss.
                /// verändert die Textfarbe des eingebetteten Textes
                /// </summary>
                public static readonly DependencyProperty TextColorProperty = DependencyProperty.Register("TextColor", typeof(Brush), typeof(RenveniaTextElement),
                            new PropertyMetadata(new SolidColorBrush(Colors.Black), RenveniaTextElementTextColorChanged));

                /// <summary>
                /// The metadata default is a black brush; new values go through the callback below,
                /// which respects the freeze state.
                /// </summary>
                public virtual Brush TextColor
                {
                        set { SetValue(TextColorProperty, value); }
                        get { return ((Brush)GetValue(TextColorProperty)); }
                }

                private static void RenveniaTextElementTextColorChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
                {
                        RenveniaTextElement obj = (RenveniaTextElement)sender;
                        Brush valueBrush = (Brush)e.NewValue;

                        // While frozen the new brush waits in m_AlteTextFarbe until
                        // ElementEinfrieren(false) writes it back; this holds even when only the
                        // background is frozen, so a new text colour then appears only after
                        // unfreezing.
                        if (obj.m_ObjektEingefroren)
                        {
                                obj.m_AlteTextFarbe = valueBrush;
                        }
                        else
                        {
                                obj.m_EmbeddetText.Foreground = valueBrush;
                        }
                }


                /// <summary>
                /// Bindable form of the freeze state; its default false matches m_ObjektEingefroren
                /// at construction.
                /// </summary>
                public static readonly DependencyProperty ObjektEingefrorenProperty = DependencyProperty.Register("ObjektEingefroren", typeof(bool), typeof(RenveniaTextElement),
                            new PropertyMetadata(false, RenveniaTextElementObjektEingefrorenChanged));
                public bool ObjektEingefroren
                {
                        set
                        {
                                SetValue(ObjektEingefrorenProperty, value);
                        }
                        get { return ((bool)GetValue(ObjektEingefrorenProperty)); }
                }


                private static void RenveniaTextElementObjektEingefrorenChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
                {
                        RenveniaTextElement obj = (RenveniaTextElement)sender;
                        bool valueBool = (bool)e.NewValue;

                        // Only a real change of state reaches ElementEinfrieren.
                        if (obj.IstElementEingefroren() != valueBool) //wenn der Zustand verändert werden soll...
                        {
                                obj.ElementEinfrieren(valueBool);
                        }
                }



                /// <summary>
                /// Read only when freezing starts, so changing it while already frozen has no
                /// effect until the next freeze; unfreezing restores both brushes regardless.
                /// </summary>
                private EinfrierBereich m_EingefrorenerBereich;

                public EinfrierBereich EingefrorenerBereich
                {
                        get { return m_EingefrorenerBereich; }
                        set { m_EingefrorenerBereich = value; }
                }

                /// <summary>
                /// Both alignment properties position the TextBlock inside the element, not the
                /// element within its parent.
                /// </summary>
                public virtual VerticalAlignment VertikaleTextAusrichtung
                {
                        get { return m_EmbeddetText.VerticalAlignment; }
                        set { m_EmbeddetText.VerticalAlignment = value; }
                }
                public virtual HorizontalAlignment HorizontaleTextAusrichtung
                {
                        get { return m_EmbeddetText.HorizontalAlignment; }
                        set { m_EmbeddetText.HorizontalAlignment = value; }
                }
                /// <summary>
                /// Static brushes shared by every frozen text element, taken from
                /// RenveniaRahmenElement: the first for the background, the second for the text.
                /// </summary>
                public static readonly SolidColorBrush TextHintergrundEingefroren = RenveniaRahmenElement.Hellgrau;
                public static readonly SolidColorBrush TextFarbeEingefroren = RenveniaRahmenElement.Blaugrau;

               
                
                /// <summary>
                /// Legt fest, wie Text abgeschnitten wird, der nicht in das Element passt
                /// </summary>
                public TextTrimming TextTrimming
                {
                        set { m_EmbeddetText.TextTrimming = value; }
                        get { return m_EmbeddetText.TextTrimming; }
                }


                public RenveniaTextElement()
                {
                        this.Add(m_EmbeddetText);
                        // Wrapping lets long text break onto further lines within the element's
                        // width instead of running on in one line.
                        m_EmbeddetText.TextWrapping = TextWrapping.Wrap;

                        // Differs from the s10px metadata default, so the callback runs and sets
                        // the TextBlock's FontSize to 13.
                        RenveniaSchriftGroesse = RenveniaFontSize.s16px;
                        m_ObjektEingefroren = false;
                        m_EingefrorenerBereich = EinfrierBereich.TextUndHintergrund;

                        HorizontaleTextAusrichtung = HorizontalAlignment.Left;
                        VertikaleTextAusrichtung = VerticalAlignment.Center;
                        // Applies the zero margin held in m_TextMargin.
                        m_EmbeddetText.Margin = m_TextMargin;
                }


                /// <summary>
                /// Every message goes straight to the base class; the switch handles no message
                /// type of its own.
                /// </summary>
                public override int Message(RenveniaMessage NeueMessage)
                {
                        int ret = 0;

                        switch (NeueMessage.Type)
                        {
                               
                        }

                        ret = base.Message(NeueMessage);
                        return ret;
                }

                /// <summary>
                /// Der Enumerationstyp RenveniaFontSize wird in den Float-Schriftgrößentyp in Silverlight-Einheiten umgewandelt
                /// </summary>
                /// <param name="renveniaFontSize"></param>
                /// <returns></returns>
                public static double RenveniaFontSize2SilverlightFontSize(RenveniaFontSize renveniaFontSize)
                {
                        // Every branch below overwrites this starting value.
                        double ret = 0;
                        switch (renveniaFontSize)
                        {
                                case RenveniaFontSize.s10px:
                                        ret = 9;
                                        break;
                                case RenveniaFontSize.s12px:
                                        ret = 11;
                                        break;
                                case RenveniaFontSize.s13px:
                                        ret = 12;
                                        break;
                                case RenveniaFontSize.s15px:
                                        ret = 14;
                                        break;
                                case RenveniaFontSize.s16px:
                                        ret = 13;
                                        break;
                                case RenveniaFontSize.s24px:
                                        ret = 20;
                                        break;
                                case RenveniaFontSize.s33px:
                                        ret = 28;
                                        break;
                                case RenveniaFontSize.s37px:
                                        ret = 32;
                                        break;
                                case RenveniaFontSize.s48px:
                                        ret = 42;
                                        break;
                                case RenveniaFontSize.s53px:
                                        ret = 49;
                                        break;
                                case RenveniaFontSize.s64px:
                                        ret = 57;
                                        break;
                                case RenveniaFontSize.s107px:
                                        ret = 100;
                                        break;
                                // Any value outside the listed members, for example one cast from
                                // an integer, falls back to 13, the same size as s16px.
                                default:
                                        ret = 13;
                                        break;
                        }

                        return ret;
                }



                /// <summary>
                /// Methode gibt true wieder, wenn das Objekt RenveniaTextElement eingefroren ist
                /// </summary>
                /// <returns></returns>
                public bool IstElementEingefroren()
                {
                        // Reports the field, not the ObjektEingefroren dependency property.
                        return m_ObjektEingefroren;
                }



                /// <summary>
                /// Diese Methode überprüft ob ein neuer Einfrierzustand vorliegt,
                /// Wenn ein neuer Einfrierzustand vorliegt, dann wird die Methode aufgerufen, ansonsten nicht
                /// Falls der neue Einfrierzustand: eingefroren, wird die Methode im Einfrierbereich nach dem EinfrierBereich aufgerufen
                /// Falls der neue Einfrierzustand: nicht eingefroren, werden die alten Farben wiederhergestellt
                /// </summary>
                /// <param name="einfrieren"></param>
                public void ElementEinfrieren(bool einfrieren)
                {
                        // A repeated call with the current state does nothing, so a second freeze
                        // cannot save the freeze brushes as the colours to restore.
                        if (m_ObjektEingefroren != einfrieren)
                        {
                                m_ObjektEingefroren = einfrieren;       //neuen Zustand übernehmen
                                if (m_ObjektEingefroren)
                                {
                                        // die aktuellen Farben merken, damit sie beim Freigeben wiederhergestellt werden können
                                        m_AlteTextFarbe = this.TextColor;
                                        m_AlteHintergrundFarbe = this.Fill;
                                        // Example: with the default TextUndHintergrund both the
                                        // inherited Fill and the TextBlock foreground switch to
                                        // the freeze brushes; with Text only the foreground
                                        // changes and the background stays as it was.
                                        switch (EingefrorenerBereich)
                                        {
                                                case EinfrierBereich.Text:
                                                        m_EmbeddetText.Foreground = TextFarbeEingefroren;
                                                        break;
                                                case EinfrierBereich.Hintergrund:
                                                        base.Fill = TextHintergrundEingefroren;
                                                        break;
                                                case EinfrierBereich.TextUndHintergrund:
                                                        base.Fill = TextHintergrundEingefroren;
                                                        m_EmbeddetText.Foreground = TextFarbeEingefroren;
                                                        break;

                                        }
                                }
                                else // einfrieren ist false... der Hintergrund wird freigegeben
                                {
                                        // Both saved brushes are written back whatever
                                        // EingefrorenerBereich was, so any colour requested
                                        // through the callbacks during the freeze becomes visible
                                        // now.
                                        base.Fill = m_AlteHintergrundFarbe;
                                        m_EmbeddetText.Foreground = m_AlteTextFarbe;
                                }

                        }
                }

        }
}
