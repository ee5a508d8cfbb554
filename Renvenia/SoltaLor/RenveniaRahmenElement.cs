/*
 * Draws one of five border styles around an element's content by filling the one-unit edge cells
 * of an 11×11 grid with solid-colour rectangles. The grid is added to LayoutRoot once, at
 * construction. Each change of the style or of the thin-border colour goes through DrawBorder,
 * which rebuilds the grid from scratch and sets the content margin from RenveniaRahmenDicke, so
 * the margin and the drawn rings stay in step. The removal message takes the grid out of
 * LayoutRoot before the base class handles it. Until one of the two setters runs, the grid has no
 * rows, columns or rectangles.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;

namespace Renvenia.SoltaLor
{
    /// <summary>
    /// Builds on the base class's LayoutRoot, m_Content and Message, and adds a border grid to
    /// LayoutRoot.
    /// </summary>
    public class RenveniaRahmenElement : RenveniaObjektElement
    {

        #region Objektdeklarationen

        /// <summary>
        /// NONE is 0 and the other members follow from 1 in declaration order. RenveniaRahmenDicke
        /// and DrawBorder both switch on these values, so a new member needs a case in each;
        /// otherwise it gets thickness 0 and no rectangles.
        /// </summary>
        public enum RenveniaBorderStyle
        {
            NONE = 0,
            THIN,
            THICK,
            RAISED,
            RECESSED,
            GROUPING
        };

        // Farben
        public static readonly SolidColorBrush Hellgrau = new SolidColorBrush(Color.FromArgb(255, 175, 175, 160));
        /// <summary>
        /// Each static brush is one instance shared by every frame. The bevel styles pair the
        /// lighter brushes (Weiss, Hellgrau) with the darker ones (Blaugrau, Schwarz) on opposite
        /// sides.
        /// </summary>
        public static readonly SolidColorBrush Schwarz = new SolidColorBrush(Colors.Black);
        public static readonly SolidColorBrush Weiss = new SolidColorBrush(Colors.White);
        public static readonly SolidColorBrush Blaugrau = new SolidColorBrush(Color.FromArgb(255, 128, 128, 160));

        /// <summary>
        /// Only the THIN style reads this colour. Setting it rebuilds the whole grid even when
        /// another style is active, and the new colour shows only once the style is THIN.
        /// </summary>
        public SolidColorBrush RahmenFarbeDuennerRahmen
        {
            get { return m_RahmenFarbe; }
            set
            {
                m_RahmenFarbe = value;
                DrawBorder();
            }
        }

        /// <summary>
        /// Created once and kept for the object's lifetime; DrawBorder empties and refills it in
        /// place rather than replacing it.
        /// </summary>
        private Grid m_RahmenElemente = new Grid();
        private RenveniaBorderStyle m_BorderStyle = RenveniaBorderStyle.NONE;
        /// <summary>
        /// Starts as Schwarz, so a THIN border drawn without an explicit colour is black.
        /// </summary>
        private SolidColorBrush m_RahmenFarbe = Schwarz;

        #endregion

        #region Methoden

        /// <summary>
        /// Only attaches the empty grid. No border is drawn and the content margin is left
        /// untouched until RenveniaRahmenArt or RahmenFarbeDuennerRahmen is assigned.
        /// </summary>
        public RenveniaRahmenElement()
        {
            LayoutRoot.Children.Add(m_RahmenElemente);
        }


        // Bearbeiten einer neuen Nachricht
        public override int Message(RenveniaMessage NeueMessage)
        {
            int rc = 0;
            // Only the removal message needs handling here; every message type, including that
            // one, still reaches the base class afterwards.
            switch (NeueMessage.Type)
            {
                // Detaches the border grid from LayoutRoot; the base class's return code for the
                // same message becomes this method's result.
                case (RenveniaMessage.MessageType.Entfernen):
                    LayoutRoot.Children.Remove(m_RahmenElemente);
                    break;
            }
            // alle Messages an die Basisklasse weitergeben
            rc = base.Message(NeueMessage);

            return rc;
        }

        #region Eigenschaften

        /// <summary>
        /// Virtual, so a subclass can intercept style changes. Every assignment, even of the
        /// current value, clears the border and redraws it.
        /// </summary>
        public virtual RenveniaBorderStyle RenveniaRahmenArt
        {
            get { return m_BorderStyle; }
            set
            {
                this.m_BorderStyle = value;
                DrawBorder();
            }

        }

        public double RenveniaRahmenDicke
        {
            // gibt die Dicke zum aktuellen m_BorderStyle zurück

            get
            {
                // Returns how many one-unit rings DrawBorder paints for the style: THIN 1; RAISED,
                // RECESSED and GROUPING 2; THICK 5; NONE and any undefined enum value 0.
                // DrawBorder uses this as the content margin, so changing a number here without
                // changing the drawing would let content cover the border or leave a gap.
                double resultat = 0;
                switch (this.m_BorderStyle)
                {
                    case RenveniaBorderStyle.NONE:
                        resultat = 0;
                        break;
                    case RenveniaBorderStyle.RAISED:
                        resultat = 2;
                        break;
                    case RenveniaBorderStyle.RECESSED:
                        resultat = 2;
                        break;
                    case RenveniaBorderStyle.THICK:
                        resultat = 5;
                        break;
                    case RenveniaBorderStyle.THIN:
                        resultat = 1;
                        break;
                    case RenveniaBorderStyle.GROUPING:
                        resultat = 2;
                        break;
                    default:
                        resultat = 0;
                        break;
                }
                return resultat;
            }
        }

        #endregion

        #region Hilfsmethoden

        /// <summary>
        /// Fixed-width column; DrawBorder gives each border ring a width of 1.
        /// </summary>
        private ColumnDefinition getPixelColumnDefinition(double pixels)
        {
            ColumnDefinition column = new ColumnDefinition();
            column.Width = new GridLength(pixels);
            return column;
        }

        /// <summary>
        /// The star column takes whatever width the ten fixed columns leave, so it shrinks to zero
        /// when the element is 10 units wide or less.
        /// </summary>
        private ColumnDefinition getStarColumnDefinition()
        {
            ColumnDefinition column = new ColumnDefinition();
            column.Width = new GridLength(1, GridUnitType.Star);
            return column;
        }

        private RowDefinition getPixelRowDefinition(double pixels)
        {
            RowDefinition row = new RowDefinition();
            row.Height = new GridLength(pixels);
            return row;
        }

        /// <summary>
        /// Same role as the star column, for the height left over after the ten fixed rows.
        /// </summary>
        private RowDefinition getStarRowDefinition()
        {
            RowDefinition row = new RowDefinition();
            row.Height = new GridLength(1, GridUnitType.Star);
            return row;
        }

        /// <summary>
        /// Each call makes a new Rectangle because a WPF element can have only one parent, so one
        /// rectangle cannot fill two cells or survive into the next redraw.
        /// </summary>
        private Rectangle getColorRectangle(Brush color)
        {
            Rectangle Rechteck = new Rectangle();
            Rechteck.Fill = color;
            return Rechteck;
        }

        #endregion

        /// <summary>
        /// Cell index k from the top or left and index 10 − k from the bottom or right form ring k,
        /// and index 5 is the stretching middle. Spans give most corners to a single edge. For
        /// example, in RAISED the top edge spans columns 0–9 and the right edge spans all 11 rows,
        /// so the top-right corner is black. Where two rectangles share a cell, the one added later
        /// draws over the earlier.
        /// </summary>
        private void DrawBorder()
        {
            // Clearing all three collections keeps repeated calls from stacking: without it, every
            // style or colour change would add another 11 columns, 11 rows and a full set of
            // rectangles.
            m_RahmenElemente.Children.Clear();
            m_RahmenElemente.ColumnDefinitions.Clear();
            m_RahmenElemente.RowDefinitions.Clear();

            // Columns are five fixed units, one star, then five fixed units; the rows below mirror
            // this layout.
            m_RahmenElemente.ColumnDefinitions.Add(getPixelColumnDefinition(1));
            m_RahmenElemente.ColumnDefinitions.Add(getPixelColumnDefinition(1));
            m_RahmenElemente.ColumnDefinitions.Add(getPixelColumnDefinition(1));
            m_RahmenElemente.ColumnDefinitions.Add(getPixelColumnDefinition(1));
            m_RahmenElemente.ColumnDefinitions.Add(getPixelColumnDefinition(1));
            m_RahmenElemente.ColumnDefinitions.Add(getStarColumnDefinition());
            m_RahmenElemente.ColumnDefinitions.Add(getPixelColumnDefinition(1));
            m_RahmenElemente.ColumnDefinitions.Add(getPixelColumnDefinition(1));
            m_RahmenElemente.ColumnDefinitions.Add(getPixelColumnDefinition(1));
            m_RahmenElemente.ColumnDefinitions.Add(getPixelColumnDefinition(1));
            m_RahmenElemente.ColumnDefinitions.Add(getPixelColumnDefinition(1));

            m_RahmenElemente.RowDefinitions.Add(getPixelRowDefinition(1));
            m_RahmenElemente.RowDefinitions.Add(getPixelRowDefinition(1));
            m_RahmenElemente.RowDefinitions.Add(getPixelRowDefinition(1));
            m_RahmenElemente.RowDefinitions.Add(getPixelRowDefinition(1));
            m_RahmenElemente.RowDefinitions.Add(getPixelRowDefinition(1));
            m_RahmenElemente.RowDefinitions.Add(getStarRowDefinition());
            m_RahmenElemente.RowDefinitions.Add(getPixelRowDefinition(1));
            m_RahmenElemente.RowDefinitions.Add(getPixelRowDefinition(1));
            m_RahmenElemente.RowDefinitions.Add(getPixelRowDefinition(1));
            m_RahmenElemente.RowDefinitions.Add(getPixelRowDefinition(1));
            m_RahmenElemente.RowDefinitions.Add(getPixelRowDefinition(1));

            // The margin equals the drawn ring count. For example, THICK gives Thickness(5), so
            // m_Content is inset five units on each side, matching rings 0–4.
            this.m_Content.Margin = new Thickness(this.RenveniaRahmenDicke);
            Rectangle r;
            switch (this.m_BorderStyle)
            {
                // NONE leaves row and column definitions but no rectangles, and a margin of 0.
                case RenveniaBorderStyle.NONE:
                    break;
                // Draws ring 0 only: rows 0 and 10 across all 11 columns, and columns 0 and 10
                // down all 11 rows, all in the thin-border colour. The four corners are each
                // painted twice in the same colour.
                case RenveniaBorderStyle.THIN:
                    r = getColorRectangle(RahmenFarbeDuennerRahmen);
                    Grid.SetRow(r, 0);
                    Grid.SetColumn(r, 0);
                    Grid.SetColumnSpan(r, 11);
                    m_RahmenElemente.Children.Add(r);
                    r = getColorRectangle(RahmenFarbeDuennerRahmen);
                    Grid.SetRow(r, 10);
                    Grid.SetColumn(r, 0);
                    Grid.SetColumnSpan(r, 11);
                    m_RahmenElemente.Children.Add(r);
                    r = getColorRectangle(RahmenFarbeDuennerRahmen);
                    Grid.SetRow(r, 0);
                    Grid.SetColumn(r, 0);
                    Grid.SetRowSpan(r, 11);
                    m_RahmenElemente.Children.Add(r);
                    r = getColorRectangle(RahmenFarbeDuennerRahmen);
                    Grid.SetRow(r, 0);
                    Grid.SetColumn(r, 10);
                    Grid.SetRowSpan(r, 11);
                    m_RahmenElemente.Children.Add(r);
                    break;

                // RAISED and THICK share the outer two rings. Ring 0 is light grey on the top and
                // left and black on the bottom and right. Ring 1 is white on the top and left and
                // blue-grey on the bottom and right, so the lighter edges sit top-left.
                case RenveniaBorderStyle.THICK:
                case RenveniaBorderStyle.RAISED:
                    r = getColorRectangle(Hellgrau);
                    Grid.SetRow(r, 0);
                    Grid.SetColumn(r, 0);
                    Grid.SetColumnSpan(r, 10);
                    m_RahmenElemente.Children.Add(r);
                    r = getColorRectangle(Hellgrau);
                    Grid.SetRow(r, 0);
                    Grid.SetColumn(r, 0);
                    Grid.SetRowSpan(r, 10);
                    m_RahmenElemente.Children.Add(r);
                    r = getColorRectangle(Schwarz);
                    Grid.SetRow(r, 10);
                    Grid.SetColumn(r, 0);
                    Grid.SetColumnSpan(r, 11);
                    m_RahmenElemente.Children.Add(r);
                    r = getColorRectangle(Schwarz);
                    Grid.SetRow(r, 0);
                    Grid.SetColumn(r, 10);
                    Grid.SetRowSpan(r, 11);
                    m_RahmenElemente.Children.Add(r);

                    r = getColorRectangle(Weiss);
                    Grid.SetRow(r, 1);
                    Grid.SetColumn(r, 1);
                    Grid.SetColumnSpan(r, 8);
                    m_RahmenElemente.Children.Add(r);
                    r = getColorRectangle(Weiss);
                    Grid.SetRow(r, 1);
                    Grid.SetColumn(r, 1);
                    Grid.SetRowSpan(r, 8);
                    m_RahmenElemente.Children.Add(r);
                    r = getColorRectangle(Blaugrau);
                    Grid.SetRow(r, 9);
                    Grid.SetColumn(r, 1);
                    Grid.SetColumnSpan(r, 9);
                    m_RahmenElemente.Children.Add(r);
                    r = getColorRectangle(Blaugrau);
                    Grid.SetRow(r, 1);
                    Grid.SetColumn(r, 9);
                    Grid.SetRowSpan(r, 9);
                    m_RahmenElemente.Children.Add(r);
                    // THICK adds rings 2 to 4. Ring 2 is light grey on all four sides. Ring 3 is
                    // light grey on the top and left and white on the bottom and right (row 7,
                    // column 7). Ring 4 is blue-grey on the top and left and light grey on the
                    // bottom and right (row 6, column 6). The inner edge therefore reverses the
                    // outer bevel, with darker colours top-left.
                    if (this.m_BorderStyle == RenveniaBorderStyle.THICK)
                    {
                        r = getColorRectangle(Hellgrau);
                        Grid.SetRow(r, 2);
                        Grid.SetColumn(r, 2);
                        Grid.SetColumnSpan(r, 7);
                        m_RahmenElemente.Children.Add(r);
                        r = getColorRectangle(Hellgrau);
                        Grid.SetRow(r, 2);
                        Grid.SetColumn(r, 2);
                        Grid.SetRowSpan(r, 7);
                        m_RahmenElemente.Children.Add(r);
                        r = getColorRectangle(Hellgrau);
                        Grid.SetRow(r, 3);
                        Grid.SetColumn(r, 3);
                        Grid.SetColumnSpan(r, 6);
                        m_RahmenElemente.Children.Add(r);
                        r = getColorRectangle(Hellgrau);
                        Grid.SetRow(r, 3);
                        Grid.SetColumn(r, 3);
                        Grid.SetRowSpan(r, 6);
                        m_RahmenElemente.Children.Add(r);
                        r = getColorRectangle(Hellgrau);
                        Grid.SetRow(r, 8);
                        Grid.SetColumn(r, 4);
                        Grid.SetColumnSpan(r, 5);
                        m_RahmenElemente.Children.Add(r);
                        r = getColorRectangle(Hellgrau);
                        Grid.SetRow(r, 4);
                        Grid.SetColumn(r, 8);
                        Grid.SetRowSpan(r, 5);
                        m_RahmenElemente.Children.Add(r);
                        r = getColorRectangle(Hellgrau);
                        Grid.SetRow(r, 6);
                        Grid.SetColumn(r, 5);
                        Grid.SetColumnSpan(r, 2);
                        m_RahmenElemente.Children.Add(r);
                        r = getColorRectangle(Hellgrau);
                        Grid.SetRow(r, 4);
                        Grid.SetColumn(r, 6);
                        Grid.SetRowSpan(r, 3);
                        m_RahmenElemente.Children.Add(r);
                        // Ring 4's blue-grey top covers columns 4–5 and its left covers rows 4–6.
                        // The light grey bottom starts at column 5, so the corner at row 6, column
                        // 4 stays blue-grey.
                        r = getColorRectangle(Blaugrau);
                        Grid.SetRow(r, 4);
                        Grid.SetColumn(r, 4);
                        Grid.SetColumnSpan(r, 2);
                        m_RahmenElemente.Children.Add(r);
                        r = getColorRectangle(Blaugrau);
                        Grid.SetRow(r, 4);
                        Grid.SetColumn(r, 4);
                        Grid.SetRowSpan(r, 3);
                        m_RahmenElemente.Children.Add(r);
                        r = getColorRectangle(Weiss);
                        Grid.SetRow(r, 7);
                        Grid.SetColumn(r, 4);
                        Grid.SetColumnSpan(r, 4);
                        m_RahmenElemente.Children.Add(r);
                        r = getColorRectangle(Weiss);
                        Grid.SetRow(r, 4);
                        Grid.SetColumn(r, 7);
                        Grid.SetRowSpan(r, 3);
                        m_RahmenElemente.Children.Add(r);
                    }
                    break;
                // The colours are reversed from RAISED. Ring 0 is blue-grey on the top and left
                // and white on the bottom and right. Ring 1 is black on the top and left and light
                // grey on the bottom and right, so the darker edges sit top-left.
                case RenveniaBorderStyle.RECESSED:
                    r = getColorRectangle(Blaugrau);
                    Grid.SetRow(r, 0);
                    Grid.SetColumn(r, 0);
                    Grid.SetColumnSpan(r, 11);
                    m_RahmenElemente.Children.Add(r);
                    r = getColorRectangle(Blaugrau);
                    Grid.SetRow(r, 0);
                    Grid.SetColumn(r, 0);
                    Grid.SetRowSpan(r, 11);
                    m_RahmenElemente.Children.Add(r);
                    // The white bottom and right edges start at index 1, leaving both off-diagonal
                    // corners to the full-length blue-grey edges.
                    r = getColorRectangle(Weiss);
                    Grid.SetRow(r, 10);
                    Grid.SetColumn(r, 1);
                    Grid.SetColumnSpan(r, 10);
                    m_RahmenElemente.Children.Add(r);
                    r = getColorRectangle(Weiss);
                    Grid.SetRow(r, 1);
                    Grid.SetColumn(r, 10);
                    Grid.SetRowSpan(r, 10);
                    m_RahmenElemente.Children.Add(r);
                    r = getColorRectangle(Schwarz);
                    Grid.SetRow(r, 1);
                    Grid.SetColumn(r, 1);
                    Grid.SetColumnSpan(r, 8);
                    m_RahmenElemente.Children.Add(r);
                    r = getColorRectangle(Schwarz);
                    Grid.SetRow(r, 1);
                    Grid.SetColumn(r, 1);
                    Grid.SetRowSpan(r, 8);
                    m_RahmenElemente.Children.Add(r);
                    r = getColorRectangle(Hellgrau);
                    Grid.SetRow(r, 9);
                    Grid.SetColumn(r, 1);
                    Grid.SetColumnSpan(r, 9);
                    m_RahmenElemente.Children.Add(r);
                    r = getColorRectangle(Hellgrau);
                    Grid.SetRow(r, 1);
                    Grid.SetColumn(r, 9);
                    Grid.SetRowSpan(r, 9);
                    m_RahmenElemente.Children.Add(r);
                    break;

                // Both rings use only blue-grey and white, with the sides swapped. Ring 0 is
                // blue-grey on the top and left and white on the bottom and right. Ring 1 is white
                // on the top and left and blue-grey on the bottom and right, giving a two-tone
                // line.
                case RenveniaBorderStyle.GROUPING:
                    r = getColorRectangle(Blaugrau);
                    Grid.SetRow(r, 0);
                    Grid.SetColumn(r, 0);
                    Grid.SetColumnSpan(r, 10);
                    m_RahmenElemente.Children.Add(r);
                    r = getColorRectangle(Blaugrau);
                    Grid.SetRow(r, 0);
                    Grid.SetColumn(r, 0);
                    Grid.SetRowSpan(r, 10);
                    m_RahmenElemente.Children.Add(r);
                    r = getColorRectangle(Blaugrau);
                    Grid.SetRow(r, 9);
                    Grid.SetColumn(r, 2);
                    Grid.SetColumnSpan(r, 7);
                    m_RahmenElemente.Children.Add(r);
                    r = getColorRectangle(Blaugrau);
                    Grid.SetRow(r, 1);
                    Grid.SetColumn(r, 9);
                    Grid.SetRowSpan(r, 9);
                    m_RahmenElemente.Children.Add(r);
                    r = getColorRectangle(Weiss);
                    Grid.SetRow(r, 1);
                    Grid.SetColumn(r, 1);
                    Grid.SetColumnSpan(r, 8);
                    m_RahmenElemente.Children.Add(r);
                    // Ring 1's white left edge spans rows 1–10, so it runs down into ring 0's
                    // white bottom row.
                    r = getColorRectangle(Weiss);
                    Grid.SetRow(r, 1);
                    Grid.SetColumn(r, 1);
                    Grid.SetRowSpan(r, 10);
                    m_RahmenElemente.Children.Add(r);
                    r = getColorRectangle(Weiss);
                    Grid.SetRow(r, 10);
                    Grid.SetColumn(r, 0);
                    Grid.SetColumnSpan(r, 11);
                    m_RahmenElemente.Children.Add(r);
                    r = getColorRectangle(Weiss);
                    Grid.SetRow(r, 0);
                    Grid.SetColumn(r, 10);
                    Grid.SetRowSpan(r, 11);
                    m_RahmenElemente.Children.Add(r);
                    break;
            }
        }

        #endregion
    }
}
