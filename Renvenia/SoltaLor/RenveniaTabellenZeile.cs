using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Resources;

namespace Renvenia.SoltaLor
{
        /// <summary>
        /// Dieses RenveniaElement bildet eine Tabellenzeile, in die auch RenveniaElemente, wie RenveniaTextElement, eingefügt werden können
        /// Spalten kommen von links nach rechst in die Tabellenzelle
        /// </summary>
        public class RenveniaTabellenZeile : RenveniaButtonElement
        {

                /// <summary>
                /// Rows start 25 high. Each column takes the row height at the moment it is added.
                /// </summary>
                private const double m_DefaultZeilenHoehe = 25;

                /// <summary>
                /// Gap between columns, counted into the row width.
                /// </summary>
                private const double m_SpaltenAbstand = 1;

                private Canvas m_SpaltenElementeCanvas = new Canvas();

                /// <summary>
                /// Running sums that give the left position of the next column.
                /// </summary>
                private double m_AktuelleBreiteAllerSpalten = 0;

                private int m_AktuelleAnzahlSpalten = 0;

                /// <summary>
                /// Definiert die Farbe die auf allen Spaltenelementen im Hintergrund dargestellt wird
                /// </summary>
                private Brush m_ZeilenHintergrundFarbe;
                /// <summary>
                /// Setting this re-colours all existing columns, and columns added later take the
                /// current value. Until it is first set it is null, so columns get no background.
                /// </summary>
                public Brush ZeilenHintergrundFarbe
                {
                        get
                        {
                                return m_ZeilenHintergrundFarbe;
                        }
                        set
                        {
                                m_ZeilenHintergrundFarbe = value;
                                SpaltenFarbenAnpassen();
                        }
                }

                public RenveniaTabellenZeile()
                {
                        // Added to LayoutRoot after the content grid, so the columns draw above
                        // the button face.
                        LayoutRoot.Children.Add(m_SpaltenElementeCanvas);
                        this.Height = m_DefaultZeilenHoehe;
                        // Width grows with every column added.
                        this.Width = 0; // am Anfang hat kein Inhalt vorhanden

                        this.Fill = new SolidColorBrush(Colors.Transparent);
                        // No frame. The press offset shifts only the button's content grid, not
                        // this column canvas.
                        this.RenveniaRahmenArt = RenveniaRahmenElement.RenveniaBorderStyle.NONE;

                }

               

                public override int Message(RenveniaMessage NeueMessage)
                {
                        int ret = 0;

                        switch (NeueMessage.Type)
                        {

                                case RenveniaMessage.MessageType.Neuzeichnen:
                                        InitObject();
                                        break;
                                case RenveniaMessage.MessageType.Entfernen:
                                        // The columns are removed before the base tears down the
                                        // rest.
                                        LayoutRoot.Children.Remove(m_SpaltenElementeCanvas);
                                        break;
                        }

                        ret = base.Message(NeueMessage);
                        return ret;
                }



                /// <summary>
                /// Damit ein foreach auf die Elemente der TabellenZeile möglich ist
                /// </summary>
                /// <returns></returns>
                public IEnumerator<UIElement> GetEnumerator()
                {
                        // A public GetEnumerator is enough for foreach without implementing an
                        // interface. Columns come back in the order they were added.
                        return m_SpaltenElementeCanvas.Children.Cast<UIElement>().GetEnumerator();
                }



                /// <summary>
                /// Wird aufgrufen, wenn die Tabellenzeile, mit allen ihren Inhalten gezeichnet wird
                /// </summary>
                private void InitObject()
                {
                        //verändert die Höhe der Zelleninhalte
                        foreach (RenveniaObjektElement spalte in m_SpaltenElementeCanvas.Children)
                        {
                                // A changed row height reaches existing columns only on
                                // Neuzeichnen.
                                spalte.Height = this.Height;
                        }
                }



                /// <summary>
                /// fügt eine neue Spalte in die Tabellenzeile mit einem Text ein
                /// Text horizontal links ausgerichtet, vertikal mittig
                /// </summary>
                /// <param name="breite"></param>
                /// <param name="spaltenInhalt"></param>
                public void AddSpalte(double breite, string spaltenInhalt)
                {
                        RenveniaTextElement neuerInhalt = new RenveniaTextElement();
                        neuerInhalt.Text = spaltenInhalt;
                        NeueSpalteInsCanvas(neuerInhalt, breite);

                }



                /// <summary>
                /// Fügt eine neue Spalte mit einem Bild in die Tabellenzeile ein
                /// Grafik horizontal und vertikal mittig
                /// </summary>
                /// <param name="breite"></param>
                /// <param name="xamlGrafik"></param>
                public void AddSpalte(double breite, FrameworkElement xamlGrafik)
                {
                        // The graphic is wrapped in a bitmap element, so it gets the same size and
                        // fill handling as the other columns.
                        RenveniaBitmapElement neuerInhalt = new RenveniaBitmapElement();
                        neuerInhalt.Add(xamlGrafik);
                        NeueSpalteInsCanvas(neuerInhalt, breite);
                }



                /// <summary>
                /// Fügt eine neue, gefüllte Spalte in die Tabellenzeile ein
                /// Behält dabei die SpaltenHintergrundFarbe, sodass sie ohne Farbunterschied erscheint, bis eine neue Farbe gesetzt wird
                /// </summary>
                /// <param name="breite"></param>
                public void AddSpalte(double breite)
                {
                        // Column without content that shows only the row background.
                        RenveniaRechteckElement neuerRechteckInhalt = new RenveniaRechteckElement();

                        NeueSpalteInsCanvas(neuerRechteckInhalt, breite);
                }



                /// <summary>
                /// Hilfsmethode mit übergebenem Rechteck Element, fügt das Rechteck Element in den Canvas ein und fügt es als neue Spalte ein
                /// und verändert alle neuen Werte, wie Breite, Position, Farbe etc
                /// </summary>
                /// <param name="spalte"></param>
                /// <param name="breite"></param>
                private void NeueSpalteInsCanvas(RenveniaRechteckElement spalte, double breite)
                {
                        spalte.Width = breite;
                        spalte.Height = this.Height;
                        spalte.RenveniaRahmenArt = RenveniaRahmenElement.RenveniaBorderStyle.NONE; //keine Rahmen
                        spalte.Fill = this.ZeilenHintergrundFarbe; //Hintergrund ist immmer HintergrundFarbe

                        // Left is the width of all earlier columns plus one gap each. Widths of
                        // 100 and 50 put the third column at 150 + 2 = 152.
                        double NeueLeftPos = m_AktuelleBreiteAllerSpalten + m_SpaltenAbstand * m_AktuelleAnzahlSpalten;
                        Canvas.SetLeft(spalte, NeueLeftPos);
                        m_SpaltenElementeCanvas.Children.Add(spalte);

                        m_AktuelleBreiteAllerSpalten += spalte.Width;
                        m_AktuelleAnzahlSpalten++;

                        // After n columns, Width is the sum of their widths plus n.
                        this.Width += spalte.Width + m_SpaltenAbstand;     //Breite der Tabellenzeile ändert sich mit jeder neuen Spalte

                }



                /// <summary>
                /// Die Farben aller Spalten in der Tabellenzeile wird angepasst. Das passiert, wenn eine neue Farbe im Hintergrund hinterlegt wird
                /// </summary>
                private void SpaltenFarbenAnpassen()
                {
                        // Every child comes from NeueSpalteInsCanvas, so the cast to
                        // RenveniaRechteckElement holds.
                        foreach (RenveniaRechteckElement element in m_SpaltenElementeCanvas.Children)
                        {

                                element.Fill = this.ZeilenHintergrundFarbe;
                        }
                }



                /// <summary>
                /// Alle TextElemente in der Tabellenzeile bekommen die vorgegebene Farbe 
                /// </summary>
                public void TextFarbenAnpassen(Brush textFarbe)
                {
                        // Exact type match, so subclasses of RenveniaTextElement are skipped. Only
                        // existing columns change; text columns added later keep their own colour.
                        foreach (RenveniaRechteckElement element in m_SpaltenElementeCanvas.Children)
                        {

                                if (element.GetType() == typeof(RenveniaTextElement))
                                {
                                        ((RenveniaTextElement)element).TextColor = textFarbe;
                                }
                        }
                }

                

                /// <summary>
                /// Alle TextElemente in der Tabellenzeile bekommen die vorgegebene Schriftgröße 
                /// </summary>
                public void TextGroesseAnpassen(RenveniaTextElement.RenveniaFontSize fontSize)
                {
                        // Same exact type match. Columns added later keep their own size.
                        foreach (RenveniaRechteckElement element in m_SpaltenElementeCanvas.Children)
                        {

                                if (element.GetType() == typeof(RenveniaTextElement))
                                {
                                        ((RenveniaTextElement)element).RenveniaSchriftGroesse = fontSize;
                                }
                        }
                }
        }
}
