/*
 * A button whose only content is an inner RenveniaTextElement with no border and no fill. Text is
 * a dependency property, and its change callback copies each new value into the inner element.
 * TextColor, the two alignments and the font size read and write the inner element directly. Every
 * message is forwarded unchanged to the base class.
 */
using System;
using System.Windows.Media;
using System.Windows;
using System.Windows.Controls;

namespace Renvenia.SoltaLor
{
    public class RenveniaTextButtonElement : RenveniaButtonElement
    {
        //#########################
        //|     öffentliche Felder |
        //#########################
        public virtual string Text
        {
            // Stored in TextProperty with a default of an empty string; an override of this
            // virtual property that bypasses SetValue would never reach the inner element.
            get { return (string)GetValue(TextProperty); }
            set { SetValue(TextProperty, value); }
        }
 
        //#########################
        //|     Konstruktoren     |
        //#########################
        public RenveniaTextButtonElement()
            : base()
        {
            // The inner element already exists here because field initializers run before the
            // constructor body.
            m_ButtonTextElement.RenveniaRahmenArt = RenveniaRahmenElement.RenveniaBorderStyle.NONE;
            m_ButtonTextElement.Fill = null; // Hintergrundfarbe am Textelement = null

            // Goes through the pass-through property, so the black default lands on the inner
            // element.
            this.TextColor = new SolidColorBrush(Colors.Black);

            this.Add(m_ButtonTextElement);
        }

        //#########################
        //|       Felder          |
        //#########################
        private RenveniaTextElement m_ButtonTextElement = new RenveniaTextElement();
 
        //#########################
        //|       Eigenschaften   |
        //#########################

        //**
        // Abhängigkeitseigenschaften
        //**
        public static readonly DependencyProperty TextProperty =
            DependencyProperty.Register("Text",
            typeof(string),
            typeof(RenveniaTextButtonElement),
            new PropertyMetadata("",
                new PropertyChangedCallback(TextChanged)));
 
        //#########################
        //|       Methoden        |
        //#########################
        /// <summary>
        /// Standardnachrichtenhandler
        /// </summary>
        /// <param name="NeueMessage"></param>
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

        /// <summary>
        /// Not a dependency property: the brush lives only on the inner element.
        /// </summary>
        public Brush TextColor
        {
            get { return m_ButtonTextElement.TextColor; }
            set { m_ButtonTextElement.TextColor = value; }
        }
        public HorizontalAlignment HorizontaleTextAusrichtung
        {
            get { return m_ButtonTextElement.HorizontaleTextAusrichtung; }
            set { m_ButtonTextElement.HorizontaleTextAusrichtung = value; }
        }
        public VerticalAlignment VertikaleTextAusrichtung
        {
            get { return m_ButtonTextElement.VertikaleTextAusrichtung; }
            set { m_ButtonTextElement.VertikaleTextAusrichtung = value; }
        }
        public RenveniaTextElement.RenveniaFontSize RenveniaSchriftGroesse
        {
            get { return m_ButtonTextElement.RenveniaSchriftGroesse; }
            set { m_ButtonTextElement.RenveniaSchriftGroesse = value; }
        }

        //#########################
        //|  statische Methoden   |
        //#########################
        private static void TextChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            // The property is registered on this type, so sender is this class or a subclass.
            RenveniaTextButtonElement thisElement = sender as RenveniaTextButtonElement;

            //cast des übergebenen values in richtigen Datentyp
            string neuerText = (string)e.NewValue;
            
            // Runs on every change of TextProperty, keeping the displayed text in step with the
            // property value.
            thisElement.m_ButtonTextElement.Text = neuerText;
        }
    }
}
