/*
 * Stopwatch built on DateTime.Now with three states: initial, running and stopped. Start records
 * the start time only from the initial state, so starting again after Stopp continues from the
 * first start and the measured span includes the pause. Reset returns to the initial state.
 */
using System;

namespace Renvenia.RenveniaBasics
{
    public class RenveniaZeitmessung
    {
        private DateTime m_StartZeit;
        private DateTime m_EndZeit;

        private enum ObjektStatus
        {
            Init,
            ZeitmessungLaeuft,
            ZeitmessungGestoppt
        };
        private ObjektStatus m_StatusZeitmessung;
        
        public RenveniaZeitmessung() 
        {
            Reset();
        }

        public void Start()
        {
            if(m_StatusZeitmessung == ObjektStatus.Init)
            {
                m_StartZeit = DateTime.Now;
            }
            m_StatusZeitmessung = ObjektStatus.ZeitmessungLaeuft;
        }

        /// <summary>
        /// Measures against the current time even when stopped; GemesseneZeit gives the state-aware
        /// value.
        /// </summary>
        public TimeSpan ZwischenZeit()
        {
            return DateTime.Now - m_StartZeit;
        }

        public TimeSpan Stopp()
        {
            m_EndZeit = DateTime.Now;
            m_StatusZeitmessung = ObjektStatus.ZeitmessungGestoppt;
            return m_EndZeit - m_StartZeit;
        }

        /// <summary>
        /// Example: started 2 s ago and still running gives about 2 s; after Stopp the span between
        /// start and stop is returned; in the initial state it is zero.
        /// </summary>
        public TimeSpan GemesseneZeit()
        {
            TimeSpan Zeit = TimeSpan.Zero;
            switch (m_StatusZeitmessung)
            {
                    case ObjektStatus.ZeitmessungLaeuft:
                        Zeit = ZwischenZeit();
                        break;
                    case ObjektStatus.ZeitmessungGestoppt:
                        Zeit = (m_EndZeit - m_StartZeit);
                        break;
                    case ObjektStatus.Init:
                        break;

            }
            return Zeit;
        }

        public void Reset()
        {
            m_StartZeit = DateTime.MinValue;
            m_EndZeit = DateTime.MinValue;
            m_StatusZeitmessung = ObjektStatus.Init;
        }
        public bool ZeitmessungAktiv
        {
            get
            {
                return m_StatusZeitmessung == ObjektStatus.ZeitmessungLaeuft;
            }
        }
    }
}
