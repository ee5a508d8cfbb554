/*
 * Provides a window whose content is a vertical stack: a row of buttons, then a separator line,
 * then whatever subclasses add. Subclasses supply the header text, which is applied each time a
 * Show message arrives, and they react in ButtonGedrueckt to the index of a button created with
 * AddButton. A button click first sends the dialog an Entfernen message, which closes it through
 * the RenveniaWindow message path, and only then calls ButtonGedrueckt. The owner window passed in
 * is stored only so subclasses can reach it through rOwner.
 */
using System;
using System.Windows.Controls;
using System.Windows.Shapes;
using System.Windows;

namespace Renvenia.SoltaLor
{
    public abstract class RenveniaDialog : RenveniaWindow
    {
        private readonly RenveniaWindow m_rOwner;

        protected RenveniaWindow rOwner
        {
            get { return m_rOwner; }
        }

        private StackPanel m_spDialogFenster = null;
        private StackPanel m_spButtons = new StackPanel();

        protected abstract String getKopfzeilenText();

        protected abstract void ButtonGedrueckt(int welcherButton);

        public RenveniaDialog(RenveniaWindow rOwner)
            : base() 
        {
            this.m_rOwner = rOwner;
            m_spDialogFenster = new StackPanel();
            // Width and Height are read after the base constructor has run, so the stack takes
            // whatever size was set by then. Because the values are set explicitly, later size
            // changes of the dialog do not reach the stack.
            m_spDialogFenster.Width = Width;
            m_spDialogFenster.Height = Height;
            m_spDialogFenster.Margin = new Thickness(0);
            m_spDialogFenster.Orientation = Orientation.Vertical;
            // base.Add goes to RenveniaWindow.Add, so the stack lands in the window's content row
            // beneath the header.
            base.Add(m_spDialogFenster);
            
            // Replaces the panel created by the field initializer. The button row is the stack's
            // first child, so it sits above the separator and above any content added later.
            m_spButtons = new StackPanel();
            m_spButtons.Width = Width;
            m_spButtons.Margin = new Thickness(0, 4, 0, 5);
            m_spButtons.Orientation = Orientation.Horizontal;
            m_spDialogFenster.Children.Add(m_spButtons);

            // The separator is added after the button row, so it comes second in the vertical
            // order.
            AddElements();
 
        }

        /// <summary>
        /// Stellt die Verbindung zwischen dem Maskobjekt und dem angewählten Hardwareobjekt her. 
        /// Zur Abfrage verschiedener Zustände bzw. zur Ausführung von Hardwareoperationen muss diese Funktion mit der entsprechenden RenveniaMessage aufgerufen werden.
		///	Siehe Kapitel 10.1 Anzeige- und Objektelemente, Unterkapitel RenveniaMessage.
        /// </summary>
        public override int Message(RenveniaMessage NeueMessage)
        {
            int functionValue = 0;

            switch (NeueMessage.Type)
            {
                case RenveniaMessage.MessageType.Show:
                    // The header text is fetched from the subclass at every Show, so it can differ
                    // from one showing to the next.
                    Kopfzeile.Fensterbezeichnung = getKopfzeilenText();
                    break;
                case RenveniaMessage.MessageType.Entfernen:
                    break;
            }

            // Every message type, Show and Entfernen included, is passed on to
            // RenveniaWindow.Message, which performs the actual removal.
            functionValue = base.Message(NeueMessage);
            
            return functionValue;
        }

        /// <summary>
        /// Creates a 122 by 28 button with a 5-pixel left gap and appends it to the button row.
        /// Inside the button it stacks the optional bitmap and then the optional text; if both are
        /// null, the button stays empty. The bitmap is placed into the button, so it must not
        /// already have another parent, since a UIElement can sit in only one panel.
        /// </summary>
        protected void AddButton(FrameworkElement buttonBitmap, String buttonText, int buttonIndex)
        {
            RenveniaButtonElement button = new RenveniaButtonElement();
            button.Width = 122;
            button.Height = 28;
            button.OnRenveniaButtonClicked += new RenveniaButtonElement.RenveniaButtonClicked(Button_OnRenveniaButtonClicked);
            button.Margin = new Thickness(5, 0, 0, 0);
            // The index is stored on the button itself and read back from the sender on click, so
            // all buttons can share one handler.
            button.ButtonIndex = buttonIndex;
            m_spButtons.Children.Add(button);
            StackPanel horizontalButtonStack = new StackPanel();
            horizontalButtonStack.Orientation = Orientation.Horizontal;
            horizontalButtonStack.HorizontalAlignment = HorizontalAlignment.Center;
            horizontalButtonStack.VerticalAlignment = VerticalAlignment.Stretch;
            button.Add(horizontalButtonStack);

            if (buttonBitmap != null)
            {
                buttonBitmap.VerticalAlignment = VerticalAlignment.Center;
                buttonBitmap.Margin = new Thickness(0, 1, 0, 0);
                horizontalButtonStack.Children.Add(buttonBitmap);
            }

            if (buttonText != null)
            {
                RenveniaTextElement text = new RenveniaTextElement();
                text.Text = buttonText;
                text.VerticalAlignment = VerticalAlignment.Center;
                text.Fill = null;
                horizontalButtonStack.Children.Add(text);
            }

        }

        /// <summary>
        /// Empties the button row so that AddButton can rebuild it.
        /// </summary>
        protected void deleteAllButtons()
        {
            m_spButtons.Children.Clear();
        }

        private void AddElements()
        {
            Polyline trennlinie = new Polyline();
            trennlinie.StrokeThickness = 1;
            trennlinie.Stroke = RenveniaRahmenElement.Blaugrau;

            Point linienAnfang = new Point(0, 0.5);
            // The line runs from x 0 to the Width current at construction, so its length does not
            // follow later resizing.
            Point linienEnde = new Point(Width, 0.5);
            System.Windows.Media.PointCollection linienPunkte = new System.Windows.Media.PointCollection();
            linienPunkte.Add(linienAnfang);
            linienPunkte.Add(linienEnde);
            trennlinie.Points = linienPunkte;
           
            m_spDialogFenster.Children.Add(trennlinie);
        }

        /// <summary>
        /// Fügt alle darzustellenden Zeichenobjekte dieser Komponente per Programmierung zu.
        /// </summary>
        public override void Add(UIElement Element)
        {
            // Subclass content goes into the dialog stack, so it appears below the button row and
            // the separator.
            m_spDialogFenster.Children.Add(Element);
        }

        private void Button_OnRenveniaButtonClicked(object sender, RenveniaButtonClickedEventArgs e)
        {
            // Closing comes first, so ButtonGedrueckt runs after the dialog has handled Entfernen
            // and WindowClosed subscribers have been notified.
            DialogSchliessen();
            RenveniaButtonElement button = (RenveniaButtonElement)sender;
            ButtonGedrueckt(button.ButtonIndex);
        }

        /// <summary>
        /// Sends Entfernen through the virtual Message, so overrides in subclasses see it as well.
        /// </summary>
        protected void DialogSchliessen()
        {
            RenveniaMessage NeueMessage = new RenveniaMessage();
            NeueMessage.Type = RenveniaMessage.MessageType.Entfernen;
            Message(NeueMessage);
        }

    }
}
