/*
 * A table that stacks RenveniaTabellenZeile rows top to bottom on an inner Canvas. AddZeile places
 * each new row below the previous ones with a 1-unit gap. It also widens the table to the widest
 * row, adds the row's height plus the gap to the table height, and subscribes to the row's click.
 * A click marks that row with a dark blue background and resets the previously marked row to
 * white. An Entfernen message detaches the inner canvas before the base class handles it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Media;
using System.Windows.Controls;

namespace Renvenia.SoltaLor
{
    public class RenveniaTabellenElement : RenveniaRechteckElement
    {
        //#########################
        //|     öffentliche Felder |
        //#########################
        public RenveniaTabellenZeile MarkierteZeile 
        {
            get
            {
                return m_MarkierteZeile;
            }
            private set
            {
                m_MarkierteZeile = value;
            }
        }
        /// <summary>
        /// Returns −1 when no row is marked; otherwise the row's position among the canvas
        /// children, which equals its order of addition because only AddZeile adds children.
        /// </summary>
        public int IndexMarkierteZeile 
        {
            get
            {
                int index = -1;
                if (MarkierteZeile != null)
                {
                    index = m_TabellenElementeCanvas.Children.IndexOf(MarkierteZeile);
                }
                return index;
            }
        }

        //**
        // Abhängigkeitseigenschaften
        //**

        //**
        // normale Eigenschaften
        //**

        //#########################
        //|     Konstruktoren     |
        //#########################
        public RenveniaTabellenElement()
            : base()
        {
            LayoutRoot.Children.Add(m_TabellenElementeCanvas);

            // Starts at 0×0 so that AddZeile can grow the size row by row.
            Width = 0;
            Height = 0;
        }

        //#########################
        //|       Felder          | 
        //#########################
        Canvas m_TabellenElementeCanvas = new Canvas();
        RenveniaTabellenZeile m_MarkierteZeile;

        double m_AktuelleHoeheAllerZeilen = 0;
        int m_AktuelleAnzahlZeilen = 0;

        //#########################
        //|    statische Felder   |
        //#########################
        private static readonly SolidColorBrush m_ZeilenHintergrund = new SolidColorBrush(Colors.White);
        private static readonly SolidColorBrush m_MarkierteZeileHintergrund = new SolidColorBrush(Color.FromArgb(255, 0, 0, 160));
        private const double m_ZeilenAbstand = 1;
        //#########################
        //|       Methoden        |
        //#########################
        public override int Message(RenveniaMessage NeueMessage)
        {
            int iProceed = 0;

            switch (NeueMessage.Type)
            {
                case RenveniaMessage.MessageType.BrowserResize:
                    break;
                case RenveniaMessage.MessageType.Neuzeichnen:
                    this.InitObject();
                    break;
                case RenveniaMessage.MessageType.Entfernen:
                    // Only the canvas is detached; the rows, the marked row and the height
                    // counters stay as they are.
                    this.LayoutRoot.Children.Remove(m_TabellenElementeCanvas);
                    break;
                default:
                    break;
            }
            iProceed = base.Message(NeueMessage);

            return iProceed;
        }

        //#########################
        //|  statische Methoden   |
        //#########################
        private void InitObject()
        {
        }

        public void AddZeile(RenveniaTabellenZeile zeile)
        {
            // Top = sum of earlier row heights + one gap per earlier row: with rows 25 high, the
            // third row gets 50 + 1×2 = 52.
            double YPosition = m_AktuelleHoeheAllerZeilen + m_ZeilenAbstand * (double)m_AktuelleAnzahlZeilen;
            zeile.SetValue(Canvas.TopProperty, YPosition);
            // The row's own fill is made transparent; the visible row colour comes from
            // ZeilenHintergrundFarbe, which marking changes.
            zeile.Fill = new SolidColorBrush(Colors.Transparent);

            m_TabellenElementeCanvas.Children.Add(zeile);

            // The width only ever grows, to that of the widest row added so far.
            if (Width < zeile.Width)
            {
                Width = zeile.Width;
            }
            // One gap is counted after every row, so Height ends one unit below the last row's
            // bottom edge.
            Height += zeile.Height + m_ZeilenAbstand;

            zeile.OnRenveniaButtonClicked += new RenveniaButtonElement.RenveniaButtonClicked(zeile_OnRenveniaButtonClicked);

            m_AktuelleHoeheAllerZeilen += zeile.Height;
            m_AktuelleAnzahlZeilen++;
        }

        void zeile_OnRenveniaButtonClicked(object sender, RenveniaButtonClickedEventArgs e)
        {
            ZeileMarkieren((RenveniaTabellenZeile)sender);
        }

        /// <summary>
        /// On the first click there is no previous row to reset; clicking the already marked row
        /// sets it to white and then straight back to dark blue.
        /// </summary>
        private void ZeileMarkieren(RenveniaTabellenZeile zeile)
        {
            if (MarkierteZeile != null)
            {
                MarkierteZeile.ZeilenHintergrundFarbe = m_ZeilenHintergrund;
            }
            MarkierteZeile = zeile;
            MarkierteZeile.ZeilenHintergrundFarbe = m_MarkierteZeileHintergrund;
        }

    }
}
