/*
 * Turns string parameters from history controls into actions on a DiagramViewModel given at
 * construction: entering or leaving the history, scrolling up or down, or opening the zoom or
 * date/time dialog. It can always execute, and Invalidate lets callers raise CanExecuteChanged by
 * hand.
 */
using System;
using System.Windows.Input;
using Renvenia.Command;

namespace Renvenia.ViewModel
{
    /// <summary>
    /// Die Slider sollen im Change-Event Meldungen an dieses Command abgeben. Mit diesen können wir vom ContentText des Sliders 
    /// mitbekommen, was für eine Aktion erwünscht ist. Dann können wir hier das richtige ViewModel ansprechen.
    /// </summary>
    public class HistoryControlCommand : ICommand
    {
        private EventHandler _canExecuteChanged;
        DiagramViewModel m_DiagramViewModel;

        #region ICommand Members

        public event EventHandler CanExecuteChanged
        {
            add { _canExecuteChanged += value; }
            remove { _canExecuteChanged -= value; }
        }

        public HistoryControlCommand(DiagramViewModel diagramViewModel)
        {
            m_DiagramViewModel = diagramViewModel;
        }

        /// <summary>
        /// Parameters that are not strings or do not match a case are ignored; the two dialog cases
        /// create a new command each time and run it with a null parameter.
        /// </summary>
        public void Execute(object parameter)
        {
            switch (parameter as string)
            {
                case "EnterHistorie":
                    m_DiagramViewModel.HistorieAktiv = true;
                    break;
                case "Exit":
                    m_DiagramViewModel.HistorieAktiv = false;
                    break;
                case "HistoryUp":
                    m_DiagramViewModel.HistoryHochExecuted(parameter);
                    break;
                case "HistoryDown":
                    m_DiagramViewModel.HistoryRunterExecuted(parameter);
                    break;
                case "HistoryZoom":
                    new OpenZoomFaktorDialog(m_DiagramViewModel).Execute(null);
                    break;
                case "HistoryDateTime":
                    new OpenDatumUhrzeitEingabeDialog(m_DiagramViewModel).Execute(null);
                    break;
            }
        }

        /// <summary>
        /// Always true, so controls bound to this command are never disabled by it.
        /// </summary>
        public bool CanExecute(object parameter)
        {
            return true;
        }

        #endregion

        /// <summary>
        /// Raises CanExecuteChanged with this command as sender, and only when a handler is
        /// subscribed.
        /// </summary>
        public void Invalidate()
        {
            if (_canExecuteChanged != null)
            {
                _canExecuteChanged(this, new EventArgs());
            }
        }
    }
}
