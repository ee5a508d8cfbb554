/*
 * A borderless, transparent text button with a default size of 220×25, used as a single row in a
 * menu. While HoverEffect is on, the mouse entering the row paints a dark blue background with
 * white text. The mouse leaving always resets the row to no fill and black text. Every message is
 * passed on unchanged to the base class.
 */
using System;
using System.Windows;
using System.Windows.Media;
using System.Windows.Controls;
using System.Windows.Input;

namespace Renvenia.SoltaLor 
{
    public class RenveniaMenueEintrag : RenveniaTextButtonElement
    {
        public bool HoverEffect { get; set; }

        //#########################
        //|     Konstruktoren     |
        //#########################
        public RenveniaMenueEintrag()
            : base()
        {
            this.Height = m_DefaultZeilenHoehe;
            this.Width = m_DefaultZeilenBreite;

            this.Fill = null;
            RenveniaRahmenArt = RenveniaRahmenElement.RenveniaBorderStyle.NONE;

            // HoverEffect only gates the highlight on MouseEnter; MouseLeave ignores it.
            HoverEffect = true;

            this.MouseEnter += new MouseEventHandler(RenveniaMenueEintrag_MouseEnter);
            this.MouseLeave += new MouseEventHandler(RenveniaMenueEintrag_MouseLeave);
        }

        //#########################
        //|       Felder          |
        //#########################

        //#########################
        //|    statische Felder   |
        //#########################
        public const double m_DefaultZeilenHoehe = 25;
        public const double m_DefaultZeilenBreite = 220;

        //#########################
        //|       Methoden        |
        //#########################
        private void RenveniaMenueEintrag_MouseEnter(object sender, MouseEventArgs e)
        {
            if (HoverEffect)
            {
                Fill = RenveniaMenueEintrag.FarbeMenueEintragHover;
                TextColor = new SolidColorBrush(Colors.White);
            }
        }
        private void RenveniaMenueEintrag_MouseLeave(object sender, MouseEventArgs e)
        {
            // The reset does not depend on HoverEffect, so any custom Fill or TextColor given to
            // the entry is replaced after the mouse first leaves it.
            Fill = null;
            TextColor = new SolidColorBrush(Colors.Black);
        }

        /// <summary>
        /// Every case only breaks, so the result is always whatever the base handler returns.
        /// </summary>
        public override int Message(RenveniaMessage NeueMessage)
        {
            int iProceed = 0;

            switch (NeueMessage.Type)
            {
                case RenveniaMessage.MessageType.BrowserResize:
                    break;
                case RenveniaMessage.MessageType.Neuzeichnen:
                    break;
                case RenveniaMessage.MessageType.Entfernen:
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
        public static readonly SolidColorBrush FarbeMenueEintragHover = new SolidColorBrush(Color.FromArgb(255, 0, 0, 160));
    }
}
