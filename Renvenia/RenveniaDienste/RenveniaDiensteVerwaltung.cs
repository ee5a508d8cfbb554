using System;
using System.Collections.Generic;
using Renvenia.FenroLix;

namespace Renvenia.RenveniaDienste
{
    /// <summary>
    /// Basis eines Dienstes, der nach dem Start im Hintergrund für die Anwendung arbeitet
    /// </summary>
    public abstract class RenveniaDienst
    {
        /// <summary>
        /// Startet die Arbeit des Dienstes
        /// </summary>
        public abstract void Starten();
    }

    /// <summary>
    /// Startet die Dienste und hält sie, solange die Anwendung läuft. Jeder Dienst läuft höchstens einmal.
    /// </summary>
    public class RenveniaDiensteVerwaltung
    {
        public static readonly RenveniaDiensteVerwaltung Instance = new RenveniaDiensteVerwaltung();

        private readonly Dictionary<Type, RenveniaDienst> m_Dienste = new Dictionary<Type, RenveniaDienst>();

        private RenveniaDiensteVerwaltung()
        {
        }

        /// <summary>
        /// Startet den Dienst, sofern noch kein Dienst dieser Art läuft
        /// </summary>
        public void DienstStarten(RenveniaDienst dienst)
        {
            // Keyed by the runtime type: a second instance of a type that is already registered is
            // ignored, even if it is a different object.
            lock (m_Dienste)
            {
                if (m_Dienste.ContainsKey(dienst.GetType()))
                {
                    return;
                }
                m_Dienste.Add(dienst.GetType(), dienst);
            }

            // Started outside the lock, so a slow start does not block other services. A service
            // that throws here stays registered and is never started again.
            dienst.Starten();
            Logger.Info("Dienst gestartet: " + dienst.GetType().Name);
        }
    }
}
