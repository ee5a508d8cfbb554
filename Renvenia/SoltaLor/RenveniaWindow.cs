/*
 * Provides a draggable window: a two-row grid with a header on top and a content grid below, added
 * to the rectangle element the window derives from. The header's close button raises
 * OnRenveniaWindowClosed with a reason and then sends the window an Entfernen message, which
 * removes the header and raises WindowClosed. Dragging the header moves the window on its parent
 * Canvas and raises its z-order using a counter shared by all windows, while a static flag can
 * lock dragging for every window at once. Showing goes through one static RenveniaWindowManager,
 * and an optional scroll viewer with its own mouse-wheel handling can be inserted into the
 * content.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;

namespace Renvenia.SoltaLor
{
    public class RenveniaWindow : RenveniaRechteckElement
    {
        /// <summary>
        /// Shared by all windows. ShowWindow dereferences it, so it must be assigned before any
        /// window is shown.
        /// </summary>
        private static RenveniaWindowManager m_WindowManager = null;
        /// <summary>
        /// Global z-order counter. New windows receive its current value, and each drag start hands
        /// out the value and then increments it.
        /// </summary>
        private static int m_AktuellerZIndex = 1;

        public static RenveniaWindowManager WindowManager
        {
            get { return m_WindowManager; }
            set
            {
                // Once a non-null manager is stored, every further assignment throws, even an
                // assignment of the same instance.
                if (m_WindowManager == null)
                {
                    m_WindowManager = value;
                }
                else
                {
                    throw new NotSupportedException("Die Instanz des WindowManagers wurde im RenveniaObjektElement ein zweites mal gesetzt!");
                }
            }
        }

        /// <summary>
        /// A plain notification raised when the window is removed by an Entfernen message. Unlike
        /// OnRenveniaWindowClosed, it carries no reason.
        /// </summary>
        public event EventHandler WindowClosed;

        public RenveniaWindowKopfzeile Kopfzeile
        {
            get 
            {
                return m_KopfzeilenObjekt; 
            }
        }

        /// <summary>
        /// Called from the constructor, so an override runs before the subclass's own constructor
        /// body and must not depend on state set there.
        /// </summary>
        protected virtual RenveniaWindowKopfzeile createKopfzeile()
        {
            return new RenveniaWindowKopfzeile();
        }

        public static readonly SolidColorBrush FarbeFensterHintergrund = RenveniaRahmenElement.Hellgrau;

        /// <summary>
        /// GrundFuerSchliessen definiert die Art und Weise, wie ein RenveniaPage- oder RenveniaWindow-Objekt von seiner Oberfläche entfernt und dadurch nicht mehr ausgeführt wird. Diese
		///    Information ist z.B. beim Anzeigen einer erfüllten Objektelementfunktion wichtig, weil bei einem normalen Schließen weitere Mitteilungen, die die Programmierumgebung oder 
		///    der Anwender zur Steuerung des Ablaufs erwarten, unterbunden werden.
        /// </summary>
        public enum GrundFuerSchliessen
        {
            KeineAngabe = 0,
            CloseButton = 1,
            OkButton = 2,
            ExitButton = 3,
            Fehler = 4,
        }

        public delegate void RenveniaWindowClosed(object sender, RenveniaWindowClosedEventArgs e);

        /// <summary>
        /// Raised by FensterSollGeschlossenWerdenEvent with a GrundFuerSchliessen reason. When the
        /// header button closes the window, this happens before the window is removed.
        /// </summary>
        public event RenveniaWindowClosed OnRenveniaWindowClosed;
        protected RenveniaWindowKopfzeile m_KopfzeilenObjekt = null;
        protected Grid m_WindowContent = new Grid();

        public RenveniaWindow()
        {
            RenveniaRahmenArt = RenveniaRahmenElement.RenveniaBorderStyle.RAISED;

            this.Fill = FarbeFensterHintergrund;
            Grid gridWindowKopf = new Grid();

            RowDefinition rowKopf = new RowDefinition();
            RowDefinition rowRest = new RowDefinition();

            // The header row sizes to its content and the content row takes all remaining height.
            // Collapsing the header therefore hands its space to the content.
            rowKopf.Height = new GridLength(1, GridUnitType.Auto);
            rowRest.Height = new GridLength(1, GridUnitType.Star);
            
            gridWindowKopf.RowDefinitions.Add(rowKopf);
            gridWindowKopf.RowDefinitions.Add(rowRest);
            base.Add(gridWindowKopf);

            m_KopfzeilenObjekt = createKopfzeile();
            m_KopfzeilenObjekt.Visibility = Visibility.Visible;
            m_KopfzeilenObjekt.OnRenveniaCloseButtonClicked += new RenveniaButtonElement.RenveniaButtonClicked(m_KopfzeilenObjekt_OnRenveniaCloseButtonClicked);

            Grid.SetRow(m_KopfzeilenObjekt, 0);
            gridWindowKopf.Children.Add(m_KopfzeilenObjekt);

            Grid.SetRow(m_WindowContent, 1);
            gridWindowKopf.Children.Add(m_WindowContent);

            m_KopfzeilenObjekt.MouseLeftButtonDown += new MouseButtonEventHandler(Kopfzeile_MouseLeftButtonDown);
            m_KopfzeilenObjekt.MouseLeftButtonUp += new MouseButtonEventHandler(Kopfzeile_MouseLeftButtonUp);
            m_KopfzeilenObjekt.MouseMove += new MouseEventHandler(Kopfzeile_MouseMove);

            // Uses the counter without incrementing it, so windows created one after another start
            // with the same z value.
            Canvas.SetZIndex(this, m_AktuellerZIndex);
        }

        public void ShowWindow()
        {
            // Delegates to the static WindowManager, which must have been assigned first.
            RenveniaWindow.WindowManager.ShowWindow(this);
        }

        private void RemoveElement()
        {
           if(WindowClosed != null)
               WindowClosed(this, EventArgs.Empty);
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
                case RenveniaMessage.MessageType.Entfernen:
                    // The header receives its own Entfernen first and is then taken out of
                    // LayoutRoot. Only after that are WindowClosed subscribers told, and the base
                    // class handles the message last.
                    m_KopfzeilenObjekt.Message(new RenveniaMessage(RenveniaMessage.MessageType.Entfernen));
                    LayoutRoot.Children.Remove(m_KopfzeilenObjekt);
                    RemoveElement();
                    break;
                default:
                    break;
            }

            functionValue = base.Message(NeueMessage);
            return functionValue;
        }

        /// <summary>
        /// Fügt alle darzustellenden Zeichenobjekte dieser Komponente per Programmierung zu.
        /// </summary>
        public override void Add(UIElement Element)
        {
            // Elements whose type derives from RenveniaWindow are rejected with
            // NeverAddRenveniaWindowException. Every other element goes into the content row.
            if (Element.GetType().IsSubclassOf(typeof(RenveniaWindow)))
                throw new NeverAddRenveniaWindowException();

            m_WindowContent.Children.Add(Element);
        }

        /// <summary>
        /// Virtual, so subclasses can change how the close reason is reported. With no subscribers
        /// it does nothing.
        /// </summary>
        protected virtual void FensterSollGeschlossenWerdenEvent(RenveniaWindow.GrundFuerSchliessen grund)
        {
            RenveniaWindowClosedEventArgs WindowClosedEventArgs = new RenveniaWindowClosedEventArgs(grund);

            if (this.OnRenveniaWindowClosed != null)
            {
                this.OnRenveniaWindowClosed(this, WindowClosedEventArgs);
            }
        }

        public void KopfzeileEntfernen(bool InhaltVerschieben)
        {
            // Only collapses the header, which stays in the tree. The auto-height row then shrinks
            // to zero.
            m_KopfzeilenObjekt.Visibility = Visibility.Collapsed;
        }


        private void m_KopfzeilenObjekt_OnRenveniaCloseButtonClicked(object sender, RenveniaButtonClickedEventArgs e)
        {
            // Subscribers learn the reason first. The Entfernen message below then removes the
            // window, with iData carrying the same reason as 1 and Sender set to this window.
            FensterSollGeschlossenWerdenEvent(RenveniaWindow.GrundFuerSchliessen.CloseButton);

            RenveniaMessage NeueMessage = new RenveniaMessage();
            NeueMessage.Type = RenveniaMessage.MessageType.Entfernen;
            NeueMessage.iData = (int)GrundFuerSchliessen.CloseButton;
            NeueMessage.Sender = this;

            this.Message(NeueMessage);
        }

        private enum VerschiebungsRichtung
        {
            unten = 0,
            oben = 1,
        }

        private Point m_MausStartPosition;
        private bool m_MausButtonGedrueckt;
        /// <summary>
        /// Static, so one setting locks or unlocks dragging for every window. Each of the three
        /// mouse handlers checks it.
        /// </summary>
        private static bool m_VerschiebenDesFenstersGesperrt = false;

        public static bool VerschiebenDesFenstersGesperrt
        {
            get { return m_VerschiebenDesFenstersGesperrt; }
            set { m_VerschiebenDesFenstersGesperrt = value; }
        }

        private void Kopfzeile_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (!m_VerschiebenDesFenstersGesperrt)
            {
                UIElement element = (UIElement)sender;

                // GetPosition(null) measures relative to the application root, so successive
                // positions are compared in one coordinate system, wherever the window sits.
                m_MausStartPosition = e.GetPosition(null);

                m_MausButtonGedrueckt = true;
                // Post-increment: the window takes the current counter value and the counter then
                // grows by one, so each later drag puts its window above the windows dragged
                // earlier.
                Canvas.SetZIndex(this, m_AktuellerZIndex++);
                this.Opacity = 0.75;

                // Capturing the mouse on the header keeps MouseMove and MouseLeftButtonUp arriving
                // even when the pointer leaves the header during a fast drag.
                element.CaptureMouse();
            }
        }

        private void Kopfzeile_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (!m_VerschiebenDesFenstersGesperrt)
            {
                UIElement element = (UIElement)sender;

                m_MausButtonGedrueckt = false;
                this.Opacity = 1.0;

                element.ReleaseMouseCapture();
            }
        }

        private void Kopfzeile_MouseMove(object sender, MouseEventArgs e)
        {
            if (!m_VerschiebenDesFenstersGesperrt && m_MausButtonGedrueckt)
            {
                Point mousePosition = e.GetPosition(null);
                Point windowPositionAlt = new Point(Canvas.GetLeft(this), Canvas.GetTop(this));
                // Moves the window by the distance since the previous event. For example, Left 100
                // with a last x of 50 and a current x of 60 gives Left 110.
                double newXPosition = windowPositionAlt.X + mousePosition.X - m_MausStartPosition.X;
                double newYPosition = windowPositionAlt.Y + mousePosition.Y - m_MausStartPosition.Y;
                // The Canvas.Left and Canvas.Top attached values only position the window when its
                // parent is a Canvas.
                Canvas.SetLeft(this, newXPosition);
                Canvas.SetTop(this, newYPosition);

                // Resetting the start point makes each move use only the step since the last
                // event, so no distance is applied twice.
                m_MausStartPosition = mousePosition;
            }
        }

        /// <summary>
        /// Layout values for ScrollFensterEinfuegen. They are read only when the viewer is created,
        /// so they must be set beforehand; left at 0, they produce a zero-size viewer.
        /// </summary>
        double m_RenveniaScrollWindowSetLeft;
        double m_RenveniaScrollWindowSetTop;
        double m_RenveniaScrollWindowHeight;
        double m_RenveniaScrollWindowWidth;

        public double RenveniaScrollWindowSetLeft
        {
            get { return m_RenveniaScrollWindowSetLeft; }
            set { m_RenveniaScrollWindowSetLeft = value; }
        }

        public double RenveniaScrollWindowSetTop
        {
            get { return m_RenveniaScrollWindowSetTop; }
            set { m_RenveniaScrollWindowSetTop = value; }
        }

        public double RenveniaScrollWindowHeight
        {
            get { return m_RenveniaScrollWindowHeight; }
            set { m_RenveniaScrollWindowHeight = value; }
        }

        public double RenveniaScrollWindowWidth
        {
            get { return m_RenveniaScrollWindowWidth; }
            set { m_RenveniaScrollWindowWidth = value; }
        }

        private ScrollViewer m_ScrollWindow;
        /// <summary>
        /// Each call creates a new viewer holding Zelle and adds it with Add into the content row.
        /// m_ScrollWindow then refers to the newest viewer, which is the one the wheel handler
        /// scrolls.
        /// </summary>
        public void ScrollFensterEinfuegen(UIElement Zelle)
        {
            m_ScrollWindow = new ScrollViewer();
            m_ScrollWindow.HorizontalAlignment = HorizontalAlignment.Center;
            m_ScrollWindow.VerticalAlignment = VerticalAlignment.Center;
            m_ScrollWindow.Height = this.RenveniaScrollWindowHeight;
            m_ScrollWindow.Width = this.RenveniaScrollWindowWidth;
            m_ScrollWindow.Content = Zelle;
            m_ScrollWindow.BorderThickness = new Thickness(0);
            m_ScrollWindow.Background = new SolidColorBrush(Colors.Transparent);
            Canvas.SetTop(m_ScrollWindow, this.RenveniaScrollWindowSetTop);
            Canvas.SetLeft(m_ScrollWindow, this.RenveniaScrollWindowSetLeft);
            this.Add(m_ScrollWindow);
            m_ScrollWindow.MouseWheel += new System.Windows.Input.MouseWheelEventHandler(ScrollWindow_MouseWheel);
        }

        private void ScrollWindow_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            double gesamtScrollHoehe = m_ScrollWindow.ScrollableHeight;
            double offsetAlt = m_ScrollWindow.VerticalOffset;
            // One wheel event moves a tenth of the scrollable height, whatever the size of Delta.
            // For example, with ScrollableHeight 500, offset 120 and a negative Delta, the offset
            // becomes 170.
            double scrollbreite = gesamtScrollHoehe / 10.0;

            // A positive Delta scrolls up and a negative Delta scrolls down; a zero Delta leaves
            // the offset unchanged.
            if (e.Delta > 0)
            {
                offsetAlt -= scrollbreite;
            }
            else if (e.Delta < 0)
            {
                offsetAlt += scrollbreite;
            }

            // Clamps the offset to the range 0 to ScrollableHeight. For example, offset 20
            // scrolled up by 50 becomes 0 rather than -30.
            if (offsetAlt < 0.0)
            {
                offsetAlt = 0.0;
            }
            if (offsetAlt > gesamtScrollHoehe)
            {
                offsetAlt = gesamtScrollHoehe;
            }

            m_ScrollWindow.ScrollToVerticalOffset(offsetAlt);
        }

    }
}
