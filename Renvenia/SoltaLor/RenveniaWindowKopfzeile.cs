/*
 * Builds the title bar of a RenveniaWindow: a rectangle filled with FarbeFensterKopfzeile that
 * holds a left-aligned white title text and a right-aligned 25 by 25 close button. The bar's
 * height depends on whether the close button is shown: 30 with the button, otherwise a normal
 * height kept in a static field shared by all title bars, 23 unless changed. Clicks on the close
 * button are forwarded through OnRenveniaCloseButtonClicked, so the owning window subscribes to
 * the bar, not to the button. AddObjects runs from the constructor and starts with the button
 * collapsed; CloseButtonVisible later switches height and visibility together.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media;
using System.Windows.Media.Animation;
namespace Renvenia.SoltaLor
{
        /// <summary>
        /// RenveniaFenster Elemente vom Typ Rechteck Element.
        /// Stellt die Überschrift eines RenveniaWindows dar.
        /// Überschrift ist die Bezeichnung des Fensters und ein CloseFenster-Button
        /// WindowKopfzeile benutzt elemente vom Typ RenveniaRechteckElement und kann somit dessen Methode, Eigenschaften benutzen
        /// </summary>
        public class RenveniaWindowKopfzeile : RenveniaRechteckElement
        {
                /// <summary>
                /// Static, so setKopfzeilenHoehe changes it for every title bar; bars already built
                /// keep their Height until CloseButtonVisible is set again, while KopfzeilenHoehe
                /// reports the new value at once.
                /// </summary>
                private static double m_KopfzeileHoeheNormal = 23;

                /// <summary>
                /// Used whenever the close button is shown, giving room for the 25-pixel button.
                /// </summary>
                private const double m_KopfzeileHoeheMitButton = 30;


                public static readonly SolidColorBrush FarbeFensterKopfzeile = new SolidColorBrush(Color.FromArgb(255, 0, 0, 160));

                /// <summary>
                /// Setzt die Höhe der Kopfzeile ohne CloseButton
                /// default 23; mit Closebutton 30
                /// </summary>
                public static void setKopfzeilenHoehe(double hoehe)
                {
                        m_KopfzeileHoeheNormal = hoehe;
                }
                /// <summary>
                /// Gibt die aktuell pro Window verwendete Höhe wieder
                /// </summary>
                public double KopfzeilenHoehe
                {
                        // Reports the height implied by the button state rather than the bar's
                        // actual Height; example: button hidden after setKopfzeilenHoehe(20) gives
                        // 20.
                        get                       
                        {
                                if (CloseButtonVisible == true)
                                        return m_KopfzeileHoeheMitButton;
                                else
                                        return m_KopfzeileHoeheNormal;
                        }
                }


                /// <summary>
                /// Gibt an ob der Button, der das Fenster schließt angezeigt wird oder nicht verwendet wird
                /// </summary>
                public bool CloseButtonVisible
                {
                        set
                        {
                                // Height and button visibility change together on every set, even
                                // with an unchanged value, so setting it again also picks up a new
                                // static normal height.
                                m_CloseButtonAktiv = value;
                                if (m_CloseButtonAktiv == true)
                                {
                                        //Höhe, Breite, position des Knopfes setzen, Kopfzeile erhöhen

                                        base.Height = m_KopfzeileHoeheMitButton;
                                        this.m_KopfzeileCloseButton.Visibility = Visibility.Visible;

                                }
                                else
                                {

                                        base.Height = m_KopfzeileHoeheNormal;
                                        this.m_KopfzeileCloseButton.Visibility = Visibility.Collapsed;
                                }
                        }
                        get { return m_CloseButtonAktiv; }

                }

                /// <summary>
                /// Created by the field initializer, so it exists before the constructor's
                /// AddObjects wires its click event and adds it.
                /// </summary>
                private RenveniaCloseButton m_KopfzeileCloseButton = new RenveniaCloseButton();

                private bool m_CloseButtonAktiv = false;


                /// <summary>
                /// Event, an welches sich Klassen anmelden können, zB das Close SingletonFenster
                /// </summary>
                public event RenveniaButtonElement.RenveniaButtonClicked OnRenveniaCloseButtonClicked;



                public bool FensterbezeichnungSichtbar
                {
                        get
                        {
                                // Visible gives true and any other Visibility value gives false;
                                // setting false collapses the title so it takes no space.
                                if (m_TextFensterbezeichnung.Visibility == Visibility.Visible)
                                {
                                        return true;
                                }
                                else
                                {
                                        return false;
                                }
                        }
                        set
                        {
                                if (value == true)
                                {
                                        m_TextFensterbezeichnung.Visibility = Visibility.Visible;
                                }
                                else
                                {
                                        m_TextFensterbezeichnung.Visibility = Visibility.Collapsed;
                                }
                        }
                }
                public string Fensterbezeichnung
                {
                        get
                        {
                                return m_TextFensterbezeichnung.Text;
                        }
                        set
                        {
                             m_TextFensterbezeichnung.Text = value;

                        }
                }


                /// <summary>
                /// Protected, so subclasses can reach the title element directly;
                /// Fensterbezeichnung reads and writes its Text.
                /// </summary>
                protected RenveniaTextElement m_TextFensterbezeichnung = new RenveniaTextElement();

                public RenveniaWindowKopfzeile()
                {
                

                        AddObjects();

                        this.Fill = FarbeFensterKopfzeile;


                }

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
                /// fügt die für die Überschirft benötigten Objekte hinzu
                /// </summary>
                private void AddObjects()
                {

                        // Fensterbezeichnung
                        m_TextFensterbezeichnung.Fill = null;
                        // White text over the header's fill; with the title's own fill cleared
                        // just above, only the header's brush shows behind it.
                        m_TextFensterbezeichnung.TextColor = new SolidColorBrush(Colors.White);
                        m_TextFensterbezeichnung.Text = "";
                        m_TextFensterbezeichnung.Visibility = Visibility.Visible;
                        m_TextFensterbezeichnung.Margin = new Thickness(4, 0, 0, 0);
                        m_TextFensterbezeichnung.VerticalAlignment = VerticalAlignment.Center;
                        m_TextFensterbezeichnung.HorizontalAlignment = HorizontalAlignment.Left;
                        this.Add(m_TextFensterbezeichnung);

                        // m_CloseButtonAktiv is always false when the constructor calls this, so
                        // the normal-height branch runs, 23 by default.
                        if (CloseButtonVisible == true)
                        {
                                // Höhe von der Kopfzeile vergrößern
                                base.Height = m_KopfzeileHoeheMitButton;
                        }
                        else
                        {
                                base.Height = m_KopfzeileHoeheNormal; // (Default Höhe)
                        }


                        // Close Button
                        m_KopfzeileCloseButton.OnRenveniaButtonClicked += new RenveniaButtonElement.RenveniaButtonClicked(m_KopfzeileCloseButton_OnRenveniaButtonClicked);
                        // 25 by 25 with a 2-pixel right margin fits inside the 30-pixel bar used
                        // when the button is shown.
                        m_KopfzeileCloseButton.Width = 25;
                        m_KopfzeileCloseButton.Height = 25;
                        m_KopfzeileCloseButton.Margin = new Thickness(0, 0, 2, 0);
                        m_KopfzeileCloseButton.VerticalAlignment = VerticalAlignment.Center;
                        m_KopfzeileCloseButton.HorizontalAlignment = HorizontalAlignment.Right;
                        this.Add(m_KopfzeileCloseButton);


                        //Soll der Knopf am Anfang sichtbar sein?
                        if (CloseButtonVisible == false)
                        {
                                // Starts collapsed, so a new bar shows only the title until
                                // CloseButtonVisible is set to true.
                                m_KopfzeileCloseButton.Visibility = Visibility.Collapsed;
                        }


                }

                /// <summary>
                /// Der CloseButton im Fenster, löst das OnRenveniaCloseButtonClicked Event aus (leitet den Klick weiter)
                /// </summary>
                private void m_KopfzeileCloseButton_OnRenveniaButtonClicked(object sender, RenveniaButtonClickedEventArgs e)
                {
                        // Without subscribers the click is dropped; otherwise the close button
                        // stays the sender and its event args are passed on unchanged.
                        if (null != OnRenveniaCloseButtonClicked)
                        {
                                OnRenveniaCloseButtonClicked(sender, e);
                        }
                }


        }


}
