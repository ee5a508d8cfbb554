/*
 * Connects the debug view to a KommunikationModel. Each setter stores the value in the model and
 * raises PropertyChanged for itself and for every property derived from it. The derived getters
 * turn the averaged and peak throughput into unit-scaled strings, and the averaged throughput into
 * a needle angle. The reset command is an ActionCommand that resets the maximum throughput at the
 * Ethernet interface and can always execute.
 */
using System;
using System.ComponentModel;
using System.Windows.Media.Animation;
using System.Globalization;

namespace Renvenia.RenveniaKommunikation.DebugView
{
    public class KommunikationViewModel: INotifyPropertyChanged
    {
        #region INotifyPropertyChanged

        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Raises PropertyChanged only when a handler is attached. With no subscriber the
        /// notification is simply dropped.
        /// </summary>
        protected void OnChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #endregion

        public KommunikationViewModel()
        {
            Model = new KommunikationModel();
            // OnResetCanExecute always returns true, so a button bound to ResetCommand stays
            // enabled.
            m_ResetCommand = new ActionCommand(OnResetExecuted, OnResetCanExecute);
        }

        ActionCommand m_ResetCommand;
        public System.Windows.Input.ICommand ResetCommand
        {
            get { return m_ResetCommand; }
        }

        /// <summary>
        /// Methode die beim betaetigen des Reset-Buttons aufgerufen wird.
        /// </summary>
        /// <param name="parameter"></param>
        private void OnResetExecuted(object parameter)
        {
            // Only resets the peak at the Ethernet interface. The displayed DatenDurchsatzMaximum
            // changes only once something sets that property again.
            RenveniaKommunikationEthernet.GetSchnittstelle.ResetMaximalenDurchsatz();
        }

        /// <summary>
        /// Gibt an, ob der Reset-Button betaetigt werden kann (immer true).
        /// </summary>
        /// <param name="parameter"></param>
        /// <returns></returns>
        private bool OnResetCanExecute(object parameter)
        {
            return true;
        }

        #region Properties

        private KommunikationModel m_Model;

        public KommunikationModel Model
        {
            get { return m_Model; }
            // The model is replaced only in the constructor. All other setters write into the
            // existing instance.
            private set { m_Model = value; OnChanged("Model"); }
        }

        public int AnzahlKommAuftraegeGesamt
        {
            get { return Model.AnzahlKommAuftraegeGesamt; }
            set { Model.AnzahlKommAuftraegeGesamt = value; OnChanged("AnzahlKommAuftraegeGesamt"); }
        }

        public int AnzahlKommAuftraegeInArbeit
        {
            get { return Model.AnzahlKommAuftraegeInArbeit; }
            set { Model.AnzahlKommAuftraegeInArbeit = value; OnChanged("AnzahlKommAuftraegeInArbeit"); }
        }

        public int AnzahlKommAuftraegeOffen
        {
            get { return Model.AnzahlKommAuftraegeOffen; }
            set { Model.AnzahlKommAuftraegeOffen = value; OnChanged("AnzahlKommAuftraegeOffen"); }
        }

        public int AnzahlModels
        {
            get { return Model.AnzahlModels; }
            set { Model.AnzahlModels = value; OnChanged("AnzahlModels"); }
        }

        public int AnzahlUebertragungseinheiten
        {
            get { return Model.AnzahlUebertragungseinheiten; }
            set { Model.AnzahlUebertragungseinheiten = value; OnChanged("AnzahlUebertragungseinheiten"); }
        }

        public double DatenDurchsatzGemittelt
        {
            get { return Model.DatenDurchsatzGemittelt; }
            // Also notifies the formatted string and the needle angle, because both are computed
            // from this value. Without that, bindings would keep showing the old text and angle.
            set { Model.DatenDurchsatzGemittelt = value; OnChanged("DatenDurchsatzGemittelt"); OnChanged("DatenDurchsatzGemitteltString"); OnChanged("DatenDruchsatzWinkel"); }
        }

        public string DatenDurchsatzGemitteltString
        {
            get { return (RangeUmschaltungDatendurchsatz(Model.DatenDurchsatzGemittelt)); }
        }

        public double DatenDurchsatzMaximum
        {
            get { return Model.DatenDurchsatzMaximum; }
            // Only the string depends on the maximum, so the needle angle is not notified here.
            set { Model.DatenDurchsatzMaximum = value; OnChanged("DatenDurchsatzMaximum"); OnChanged("DatenDurchsatzMaximumString"); }
        }

        public string DatenDurchsatzMaximumString
        {
            get { return (RangeUmschaltungDatendurchsatz(Model.DatenDurchsatzMaximum)); }
        }

        public double DatenDruchsatzWinkel
        {
            get 
            {
                double durchsatz, winkel;

                // NaN puts the needle at the 135 degree start position.
                if (!Double.IsNaN(DatenDurchsatzGemittelt))
                {
                    durchsatz = DatenDurchsatzGemittelt;

                    // Throughput above 3072 is clamped, so the needle stops at full scale.
                    if (durchsatz > 3072)
                    {
                        durchsatz = 3072.0;
                    }
                    // Maps 0 to 3072 linearly onto 270 degrees starting at 135, giving a range of
                    // 135 to 405. Example: 1536 gives 270*1536/3072 = 135, plus 135 = 270.
                    winkel = (270 * (durchsatz)) / 3072.0;
                    return winkel + 135;
                }
                else
                {
                    return 135;
                }
            }
        }

        #endregion

        string RangeUmschaltungDatendurchsatz(double Durchsatz)
        {
            string text = "";
            string einheit = "";
            System.Globalization.NumberFormatInfo NumbFormInfo;

            // The thresholds are strict. Exactly 1024 stays "1024.0 B/s" and exactly 1048576
            // becomes "1024.0 kB/s"; 1536 gives "1.5 kB/s", and 2097152 gives "2.0 MB/s".
            if (Durchsatz > Math.Pow(1024, 2))
            {
                Durchsatz /= Math.Pow(1024, 2);
                einheit = " MB/s";
            }
            else if (Durchsatz > 1024)
            {
                Durchsatz /= 1024;
                einheit = " kB/s";
            }
            else
            {
                einheit = " B/s";
            }

            // A fresh NumberFormatInfo makes the text independent of the current culture: a point
            // as decimal separator, one decimal digit and no grouping.
            NumbFormInfo = new System.Globalization.NumberFormatInfo();
            NumbFormInfo.NumberDecimalSeparator = ".";
            NumbFormInfo.NumberDecimalDigits = 1;
            NumbFormInfo.NumberGroupSeparator = "";

            text = string.Format(Durchsatz.ToString("N", NumbFormInfo));
            text += einheit;

            return (text);
        }
    }

    /// <summary>
    /// ICommand implementation that delegates Execute and CanExecute to the handlers passed to its
    /// constructor.
    /// </summary>
    public class ActionCommand : System.Windows.Input.ICommand
    {
        private readonly Action<object> m_ExecuteHandler;
        private readonly Func<object, bool> m_CanExecuteHandler;

        public ActionCommand(Action<object> execute, Func<object, bool> canExecute)
        {
            // The execute handler is mandatory. A null canExecute is allowed and makes CanExecute
            // always return true.
            if (execute == null)
            {
                throw new ArgumentNullException("Execute cannot be null");
            }
            m_ExecuteHandler = execute;
            m_CanExecuteHandler = canExecute;
        }

        /// <summary>
        /// Raises CanExecuteChanged so that bound command sources query CanExecute again.
        /// </summary>
        public void Invalidate()
        {
            if (CanExecuteChanged != null)
            {
                CanExecuteChanged(this, new EventArgs());
            }
        }

        #region ICommand Members

        public void Execute(object parameter)
        {
            m_ExecuteHandler(parameter);
        }

        public bool CanExecute(object parameter)
        {
            if (m_CanExecuteHandler == null)
            {
                return true;
            }
            return m_CanExecuteHandler(parameter);
        }

        public event EventHandler CanExecuteChanged;

        #endregion
    }

}
