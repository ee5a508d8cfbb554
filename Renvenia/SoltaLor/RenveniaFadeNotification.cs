/*
 * Shows a temporary text box centred over a RenveniaWindow and fades it in, holds it and fades it
 * out, driven by a DispatcherTimer that ticks every 25 ms. Show builds the text element from Text,
 * Width and Height, adds it to the owner and starts the timer. Each tick then advances a state
 * machine through Warten, Einfaden, Halten, Ausfaden, Entfernen and back to Warten. Hide only
 * shortens the Halten phase. All durations are kept as tick counts, so they are effectively
 * truncated to multiples of 25 ms.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Threading;

namespace Renvenia.SoltaLor
{
    public class RenveniaFadeNotification
    {
        //#########################
        //|     Konstruktoren     |
        //#########################
        /// <summary>
        /// Konstruktor, der den RenveniaParent als Argument enthält
        /// </summary>
        /// <param name="rOwner"></param>
        public RenveniaFadeNotification(RenveniaWindow rOwner)
        {
            m_rOwner = rOwner;

            // The width is taken as 80% of the owner's width once, at construction; a later resize
            // of the owner does not change it.
            Width = m_rOwner.Width * 0.8;
            Height = m_HoeheTextElement;
            AutomatikAusdimmen = true;

            // Integer division turns these into tick counts: 200/25 = 8 fade-in steps, 1500/25 =
            // 60 held ticks and 600/25 = 24 fade-out steps; any value below 25 becomes 0 steps.
            EinfadeZeit = 200;
            AnzeigeZeit = 1500;
            AusfadeZeit = 600;
        }

        //#########################
        //|       Felder          |
        //#########################
        RenveniaWindow m_rOwner;
        RenveniaTextElement m_EmbeddetText = null;
        const double m_HoeheTextElement = 30.0f;
        /// <summary>
        /// Tick length in milliseconds, shared by the timer interval and by every conversion
        /// between milliseconds and steps.
        /// </summary>
        const int m_TimerIntervall = 25;

        /// <summary>
        /// Shared by Show, Hide and the tick handler; because Show only acts in Warten, calling
        /// Show while a notification is still running is ignored.
        /// </summary>
        Status ElementStatus = Status.Warten;

        int m_EinfadeSteps = 0;
        /// <summary>
        /// Counts the ticks spent in Halten; Show resets it so each run holds for the full display
        /// time.
        /// </summary>
        int m_GehalteneZeit = 0;
        int m_AnzeigeSteps = 0;
        int m_AusfadeSteps = 0;

        public string Text { get; set; }
        public double Width { get; set; }
        public double Height { get; set; }
        public bool AutomatikAusdimmen { get; set; }

        /// <summary>
        /// The getter rebuilds the time from the stored steps, so setting 210 stores 8 steps and
        /// reading back gives 200.
        /// </summary>
        public int EinfadeZeit 
        {
            get
            {
                return m_EinfadeSteps * m_TimerIntervall;
            }
            set
            {
                m_EinfadeSteps = value / m_TimerIntervall;
            }
        }
        public int AnzeigeZeit 
        {
            get
            {
                return m_AnzeigeSteps * m_TimerIntervall;
            }
            set
            {
                m_AnzeigeSteps = value / m_TimerIntervall;
            }
        }
        public int AusfadeZeit 
        {
            get
            { return m_AusfadeSteps * m_TimerIntervall; }
            set
            { m_AusfadeSteps = value / m_TimerIntervall; }
        }
        //#########################
        //|    statische Felder   |
        //#########################

        //#########################
        //|       Methoden        |
        //#########################
        public void Show()
        {
            // Text, Width and Height are copied from the properties here, so they must be set
            // before Show; changes made afterwards do not reach the visible element.
            if (ElementStatus == Status.Warten)
            {
                m_EmbeddetText = new RenveniaTextElement();
                m_EmbeddetText.Opacity = 0; // Damit nach dem Erstellen nicht aufleuchtet und dann ausgeblendet wird

                m_EmbeddetText.Width = Width;
                m_EmbeddetText.Height = Height;
                m_EmbeddetText.RenveniaRahmenArt = RenveniaRahmenElement.RenveniaBorderStyle.RAISED;
                m_EmbeddetText.Fill = RenveniaWindow.FarbeFensterHintergrund;
                m_EmbeddetText.HorizontaleTextAusrichtung = HorizontalAlignment.Center;

                m_EmbeddetText.Text = Text;
                m_EmbeddetText.TextColor = new SolidColorBrush(Colors.Black);

                m_EmbeddetText.RenveniaSchriftGroesse = RenveniaTextElement.RenveniaFontSize.s16px;

                // Centres the element using the owner's size at this moment: for an owner of
                // 500×300 and an element of 400×30, Top = (300−30)/2 = 135 and Left = (500−400)/2
                // = 50.
                m_EmbeddetText.SetValue(Canvas.TopProperty, (m_rOwner.Height - m_EmbeddetText.Height) / 2);
                m_EmbeddetText.SetValue(Canvas.LeftProperty, (m_rOwner.Width - m_EmbeddetText.Width) / 2);
                // One level above the owner's own ZIndex, so the notification is drawn over the
                // window's content.
                m_EmbeddetText.SetValue(Canvas.ZIndexProperty, (int)m_rOwner.GetValue(Canvas.ZIndexProperty) + 1);

                m_rOwner.Add(m_EmbeddetText);

                m_GehalteneZeit = 0;

                ElementStatus = Status.Einfaden;

                // Each Show creates its own timer; the tick handler stops it through its sender
                // once the Entfernen state is reached.
                DispatcherTimer fadeTimer = new DispatcherTimer();
                fadeTimer.Tick += new EventHandler(fadeTimer_TimerTick);
                fadeTimer.Interval = new TimeSpan(0, 0, 0, 0, m_TimerIntervall);
                fadeTimer.Start();
            }
        }

        /// <summary>
        /// Only takes effect in Halten, so a call during fade-in or fade-out does nothing; the fade
        /// itself runs on the following ticks.
        /// </summary>
        public void Hide()
        {
            if (ElementStatus == Status.Halten)
            {
                ElementStatus = Status.Ausfaden;
            }
        }


        private void fadeTimer_TimerTick(object sender, EventArgs e)
        {
            DispatcherTimer thisTimer = (DispatcherTimer)sender;

            switch (ElementStatus)
            {
                case Status.Warten:
                    break;
                case Status.Einfaden:

                    // Opacity rises by 1/steps per tick, e.g. 0.125 with 8 steps, reaching 1.0
                    // after 8 ticks; the switch to Halten happens on the next tick.
                    if (m_EmbeddetText.Opacity < 1.0f)
                    {
                        m_EmbeddetText.Opacity += 1.0f / m_EinfadeSteps;
                    }
                    else
                    {
                        ElementStatus = Status.Halten;
                    }
                    break;
                case Status.Halten:
                    // Waits m_AnzeigeSteps ticks (60 by default, about 1.5 s); the check happens
                    // on the following tick.
                    if (m_GehalteneZeit < m_AnzeigeSteps)
                    {
                        m_GehalteneZeit++;
                    }
                    else
                    {
                        // With AutomatikAusdimmen off, every further tick lands here and nothing
                        // changes until Hide moves the state on.
                        if (AutomatikAusdimmen)
                        {
                            ElementStatus = Status.Ausfaden;
                        }
                        else
                        {
                            // nichts tun, warten auf manuelles Entfernen
                        }
                    }
                    break;
                case Status.Ausfaden:
                    // Opacity falls by 1/steps per tick until it is 0 or below; removal follows
                    // one tick later.
                    if (m_EmbeddetText.Opacity > 0)
                    {
                        m_EmbeddetText.Opacity -= 1.0f / m_AusfadeSteps;
                    }
                    else
                    {
                        ElementStatus = Status.Entfernen;
                    }
                    break;
                // Stops the timer, detaches the element from the owner and returns to Warten, so
                // Show can be called again.
                case Status.Entfernen:
                    thisTimer.Stop();

                    m_rOwner.Remove(m_EmbeddetText);
                    m_EmbeddetText = null;

                    ElementStatus = Status.Warten;

                    break;
            }
        }
        //#########################
        //|  statische Methoden   |
        //#########################

        enum Status
        {
            Warten = 0,
            Einfaden,
            Halten,
            Ausfaden,
            Entfernen,
        }
    }
}
