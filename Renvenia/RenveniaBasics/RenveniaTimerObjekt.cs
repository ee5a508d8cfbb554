/*
 * Wraps one lazily created WPF DispatcherTimer and re-raises its Tick as TimerTick with this
 * object as sender. The timer exists only after StartTimer with an interval has run or Zeitspanne
 * has been assigned. Until then the parameterless StartTimer, RestartTimer, ResetTimer and
 * StoppTimer do nothing. The static refresh rates are shared constants for callers.
 */
using System;
using System.Windows.Threading;

namespace Renvenia.RenveniaBasics
{
    public class RenveniaTimerObjekt
    {
        public static readonly TimeSpan BilderRefreshRate = new TimeSpan(0, 0, 0, 1, 500);  //1500 ms
        public static readonly TimeSpan SchreiberspurenRefreshRate = new TimeSpan(0, 0, 0, 2, 0);  //2s
        public static readonly TimeSpan UhrzeitRefreshRate = new TimeSpan(0, 0, 0, 1, 0);  //1s

        /// <summary>
        /// Created once by InitTimer and then reused; it is never set back to null, so stopping
        /// keeps the Tick handler attached.
        /// </summary>
        private DispatcherTimer m_DispatcherTimer = null;

        public event System.EventHandler TimerTick;

        public RenveniaTimerObjekt()
        { }

        public void StartTimer(int millisekunden)
        {
            // TimeSpan normalises the millisecond count, e.g. 2500 becomes 2.5 s.
            this.StartTimer(new TimeSpan(0, 0, 0, 0, millisekunden));
        }
        public void StartTimer(int millisekunden, bool bTriggerAtStart)
        {
            StartTimer(new TimeSpan(0, 0, 0, 0, millisekunden));

            if (bTriggerAtStart)
            {
                // Raises TimerTick once right away on the calling thread, in addition to the
                // regular ticks that follow after each interval.
                Each_TimerTick(this, null);
            }
        }

        //--------------------------------------------------------------
        //--------------------------------------------------------------

        public void StartTimer(TimeSpan zeitspanne)
        {
            // A second call only changes the interval and starts the timer if it was stopped;
            // InitTimer is not called again, so the Tick handler is never attached twice.
            if (m_DispatcherTimer != null)
            {
                // Timer bereits vorhanden
                m_DispatcherTimer.Interval = zeitspanne;
                if (m_DispatcherTimer.IsEnabled == false)
                    m_DispatcherTimer.Start();

                return;
            }

            // Timer noch nicht vorhanden
            InitTimer(zeitspanne);

            m_DispatcherTimer.Start();
        }

        public void StartTimer(TimeSpan zeitspanne, bool bTriggerAtStart)
        {
            StartTimer(zeitspanne);

            if (bTriggerAtStart)
            {
                Each_TimerTick(this, null);
            }
        }

        //--------------------------------------------------------------
        //--------------------------------------------------------------

        /// <summary>
        /// (Wieder) starten des Timers
        /// </summary>
        public void StartTimer()
        {
            // die gleiche Weiterverwendung des Timers wie RestartTimer()
            RestartTimer();
        }

        /// <summary>
        /// Timer erneut starten
        /// </summary>
        public void RestartTimer()
        {
            if (m_DispatcherTimer != null)
            {
                // nur starten, wenn der Timer nicht bereits läuft
                if (m_DispatcherTimer.IsEnabled == false)
                    m_DispatcherTimer.Start();
            }
        }

        /// <summary>
        /// Stoppt den Timer und startet ihn danach wieder
        /// </summary>
        public void ResetTimer()
        {
            if (m_DispatcherTimer != null)
            {
                m_DispatcherTimer.Stop();
                // Stopping and starting again makes the next tick come a full interval from now.
                m_DispatcherTimer.Start();
            }
        }

        /// <summary>
        /// Timer stoppen
        /// </summary>
        public void StoppTimer()
        {
            if (m_DispatcherTimer != null)
            {
                if (m_DispatcherTimer.IsEnabled == true)
                    m_DispatcherTimer.Stop();
            }
        }
        //--------------------------------------------------------------
        //--------------------------------------------------------------

        public TimeSpan Zeitspanne
        {
            get
            {
                if (m_DispatcherTimer != null)
                {
                    return m_DispatcherTimer.Interval;
                }

                // TimeSpan.MinValue signals that no timer has been created yet.
                return TimeSpan.MinValue;
            }

            set
            {
                if (m_DispatcherTimer != null)
                {
                    m_DispatcherTimer.Interval = value;
                }
                else
                {
                    // Assigning before any start creates the timer without starting it; a later
                    // parameterless StartTimer or RestartTimer then runs it with this interval.
                    InitTimer(value);
                }
            }
        }

        private void InitTimer(TimeSpan zeitspanne)
        {
            if (m_DispatcherTimer == null)
            {
                m_DispatcherTimer = new DispatcherTimer();
                m_DispatcherTimer.Interval = zeitspanne;
                // Each_TimerTick forwards with this wrapper as sender and empty event args, so
                // subscribers never see the DispatcherTimer itself.
                m_DispatcherTimer.Tick += new EventHandler(Each_TimerTick); //zuweisung des event-handlers an den timer 
                
            }//if
        }

        private void Each_TimerTick(object sender, EventArgs e)
        {
            // With no subscribers the tick is simply dropped.
            if (TimerTick != null)
            {
                TimerTick(this, EventArgs.Empty);
            }
        }
    }//class RenveniaTimerObjekt
}
