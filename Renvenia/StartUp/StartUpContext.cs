/*
 * Drives the start-up state machine from a timer. Every tick publishes the current state's output
 * text, calls its operate and adopts whatever state it returns, until a state returns null and the
 * login view is opened.
 */
using System;
using Renvenia.RenveniaBasics;
using Renvenia.FenroLix;

namespace Renvenia.StartUp
{
    public class StartUpContext
    {
        public event EventHandler<TextOutputEventArgs> TextOutput;

        private void OnOutput(TextOutputEventArgs e)
        {
            if (TextOutput != null)
            {
                TextOutput(this, e);
            }
        }


        private IStartUpState m_CurrentState;
        /// <summary>
        /// Replaced in startTimer; only the instance created there is subscribed to Work.
        /// </summary>
        private RenveniaTimerObjekt m_TriggerTimer = new RenveniaTimerObjekt();

        public StartUpContext()
        {
            m_CurrentState = new InitState();
            startTimer();
        }

        private void startTimer()
        {
            m_TriggerTimer = new RenveniaTimerObjekt();
            m_TriggerTimer.TimerTick += Work;
            // 50 ms interval; Work restarts the timer after every state step.
            m_TriggerTimer.StartTimer(50, false);
        }

        private void Work(object sender, EventArgs e)
        {
            // The timer is stopped before the step and restarted only after operate returns.
            m_TriggerTimer.StoppTimer();

            if (m_CurrentState != null)
            {
                // Sende auszugebenden Text
                OnOutput(new TextOutputEventArgs(m_CurrentState.output));

                // Arbeite nächsten StartUp-zustand ab
                IStartUpState newState = m_CurrentState.operate();

                // Zustandswechsel
                if (newState != m_CurrentState)
                {
                    if (newState != null)
                    {
                        // Eintragen des Zustandswechsels in den Logger;
                        string report = "StartUpState: ";
                        // For example, LadeInfopaketState is logged as "StartUpState:
                        // LadeInfopaket".
                        report += newState.GetType().Name.Replace("State", "");
                        Logger.Info(report);
                    }
                }

                // A null state is stored and the timer restarted once more, so the following tick
                // takes the else branch.
                m_CurrentState = newState;
                m_TriggerTimer.RestartTimer();
            }
            else
            {
                // Wenn der Startup-State null ist, ist die Initialisierung beendet
                m_TriggerTimer.TimerTick -= Work;

                // Anzeige des Anmeldebildschirms
                Command.CommandProzessor.Instance.addCommand(new Command.OpenAnmeldeViewCommand());
            }
        }
    }
}
