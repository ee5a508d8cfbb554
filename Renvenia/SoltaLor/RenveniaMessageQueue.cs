using System;
using System.Collections.Generic;
using System.Windows.Threading;

namespace Renvenia.SoltaLor
{
    /// <summary>
    /// Diese Klasse soll Messages in eine Queue speichern, da es so nicht zu einem Window-Locking kommt,
    /// wie sie entstehen könnte, wenn es mehrere Objekt-Verkettungen gibt.
    /// Der Schwachpunkt ist nämlich der Windowsstack. Dieser wird mit allen Methoden zum Anzeigen,
    /// Platzieren, Verändern, etc. belastet. Aufgrund der momentanen Festlegung des Entwurfes -->
    /// Einzelgewinnerwindows ist dies aber auch wichtig, da Windows sonst nicht mitbekommt, ob
    /// andere Fenster ebenfalls Canvas-Updates anordnen wollen.
    /// Sollten aber Objekte über andere Objekte miteinander kommunizieren, ist dies nicht möglich,
    /// da die Verbindung zwischen Objekt-Objekt an den Windowsstack appelliert (EdT), und das dieser
    /// aber aufgrund einer Aufforderung eines anderen Objekts blockiert ist. Es kommt sozusagen
    /// zu einem Verhungern von selbigem.
    /// 
    /// Zudem kann es vorkommen, dass sich Events gegenseitig mehr als einmal auslösen, wodurch
    /// es im Speicher und in der Ausführung eines Algorithmus` zu exponentiellen Ausführungszeiten
    /// bzw. Speicherbelastungen kommen kann.
    /// 
    /// Deshalb eine Messagequeue, welche immer ein Update-Intervall von x Millisekunden hat, und
    /// auf den sich die Objekte einhaken können.
    /// </summary>
    public class RenveniaMessageQueue
    {
        /// <summary>
        /// Single instance created on first use of the class. DispatcherTimer binds to the
        /// dispatcher of the creating thread, so the first access must come from the UI thread.
        /// </summary>
        public static readonly RenveniaMessageQueue Instance = new RenveniaMessageQueue();

        //#########################
        //|       Felder          |
        //#########################
        System.Collections.Generic.LinkedList<RenveniaMessage> m_MessageListe = new LinkedList<RenveniaMessage>();
        DispatcherTimer m_WorkClock;

        //#########################
        //|       Konstruktor     |
        //#########################
        private RenveniaMessageQueue()
        {
            // Timer für die Anforderungsliste
            m_WorkClock = new DispatcherTimer();
            m_WorkClock.Tick += new EventHandler(Work);
            m_WorkClock.Interval = new TimeSpan(0, 0, 0, 0, m_msWorkClockInterval);
            m_WorkClock.Start();
        }

        //#########################
        //|       Methoden        |
        //#########################
        /// <summary>
        /// Abarbeiten der Queue
        /// Hier wird im definierten Intervall die Messagequeue abgearbeitet. Windows
        /// wird nicht blockiert.
        /// </summary>
        void Work(object sender, EventArgs e)
        {
            // Stopped while a message is delivered, so ticks don't pile up during a long handler.
            // The 100 ms interval counts from the restart.
            m_WorkClock.Stop();

            // Only one message per tick, which is at most 10 per second. For example, 20 queued
            // messages need about 2 s.
            if (m_MessageListe.Count > 0)
            {
                RenveniaMessage Message = m_MessageListe.First.Value; // lese die erste Message

                // Kompatibilitätscheck
                if (IsMessageValid(Message))
                {
                    // Checked again because Empfaenger is settable and may have changed since the
                    // push.
                    SendMessage(Message);
                }

                // Remove(T) drops the first matching node. That is the head just read, even if the
                // same instance was queued twice.
                RemoveMessage(Message);
            }

            m_WorkClock.Start();
        }

        /// <summary>
        /// Nachricht am Ende der Queue anhängen
        /// </summary>
        /// <param name="Message"></param>
        public void PushMessage(RenveniaMessage Message)
        {
            // Invalid messages are rejected at push time, so the queue only ever holds messages
            // with a receiver at that moment.
            if (IsMessageValid(Message))
            {
                // FIFO order: messages are delivered in the order they were pushed.
                m_MessageListe.AddLast(Message);
            }
            else
            {
                throw new NonValidMessageException();
            }
        }

        /// <summary>
        /// Prüft die Message auf Empfänger != null
        /// </summary>
        /// <param name="Message">
        /// RenveniaMessage, welche geprüft werden soll.
        /// </param>
        /// <returns>
        /// True bei gültiger Nachricht
        /// </returns>
        bool IsMessageValid(RenveniaMessage Message)
        {
            bool bValid = false;

            if (Message.Empfaenger != null)
            {
                bValid = true;
            }
            return bValid;
        }

        void RemoveMessage(RenveniaMessage Message)
        {
            m_MessageListe.Remove(Message);
        }

        void SendMessage(RenveniaMessage Message)
        {
            if (Message.Empfaenger != null)
                Message.Empfaenger.Message(Message);
        }

        //#########################
        //|       Konstanten      | 
        //#########################
        /// <summary>
        /// Wie viele Millisekunden die Clock festlegt
        /// </summary>
        private const int m_msWorkClockInterval = 100;
    }

    /// <summary>
        /// Exception, wenn die Message nicht gültig ist!
        /// </summary>
        public class NonValidMessageException : NotSupportedException
        {
            /// <summary>
            /// The default text states the only validity rule: the receiver must not be null.
            /// </summary>
            public NonValidMessageException()
                : base("Die übergebene Message ist ungültig! Der eingetragene Empfänger ist 'null' und somit nicht vorhanden")
            {

            }
            public NonValidMessageException(string message)
                : base(message)
            {

            }
        }
}
