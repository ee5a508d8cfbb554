/*
 * Keeps one process-wide list of models and drives them from a background thread. Every 100 ms the
 * thread calls work on each registered model while holding the list lock, then, if the
 * communication view exists, writes the model count into that view's view model. addModel,
 * removeModel, clearModelQueue and AnzahlModels take the same lock, so they wait until a running
 * pass over the models has finished. The view update is handed to the view's dispatcher whenever
 * it is called from a thread without access to the view.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows;
using System.ComponentModel;


using Renvenia.RenveniaKommunikation;
using Renvenia.RenveniaKommunikation.DebugView;

using Renvenia.FenroLix;
using Renvenia.RenveniaBasics;

namespace Renvenia.Model
{
    public class ModelVerwaltung
    {
        /// <summary>
        /// The static readonly field runs the private constructor once, when the type is
        /// initialized, so the worker thread starts the first time the class is used.
        /// </summary>
        public static readonly ModelVerwaltung instance = new ModelVerwaltung();

        private List<IModel> m_ModelListe = new List<IModel>();

        #region Konstruktor
        private ModelVerwaltung()
        {
            // In a design tool no thread is started, so the models are never worked there.
            if (!DesignerProperties.IsInDesignTool)
            {
                ThreadStart threadStart = new ThreadStart(threadWorker);
                Thread thread = new Thread(threadStart);
                thread.Name = "ModelVerwaltung";
                // As a background thread it does not keep the process alive, because the loop
                // below never ends by itself.
                thread.IsBackground = true;
                thread.Start();
                Logger.Trace("ModelVerwaltung gestartet...");
            }
        }
        #endregion

        #region Thread
        private void threadWorker()
        {
            while (true)
            {
                work();
                Thread.Sleep(100);
            }
        }
        #endregion
        
        #region methods
        private void work()
        {
            workModels();
            if (RenveniaKommunikationsVerwaltung.KommunikationsViewErstellt)
                RefreshKommunikationsViewModel();
        }

        private void workModels()
        {
            // The lock is held for the whole pass, so a slow model's work also delays every add,
            // remove, clear and count call for that time.
            lock (m_ModelListe)
            {
                foreach (IModel m in m_ModelListe)
                {
                    m.work();
                }
            }
        }
        #endregion

        #region Modelverwaltung
        public void addModel(IModel newModel)
        {
            lock (m_ModelListe)
            {
                // Duplicates are detected with Equals, so whether two instances count as the same
                // model depends on how IModel implementations override it.
                bool isFound = false;
                foreach (IModel m in m_ModelListe)
                {
                    if (m.Equals(newModel))
                    {
                        isFound = true;
                        break;
                    }
                }

                if (!isFound)
                {
                    m_ModelListe.Add(newModel);
                    // The first work call runs right away on the caller's thread, still inside the
                    // lock, rather than waiting for the next worker pass.
                    newModel.work();
                }
            }
        }

        //Entferne Model
        public void removeModel(IModel rModel)
        {
            lock (m_ModelListe)
            {
                foreach (IModel m in m_ModelListe)
                {
                    if (m.Equals(rModel))
                    {
                        // Removing during foreach is possible here only because the break leaves
                        // the loop before the enumerator moves on; only the first Equals match is
                        // removed.
                        m_ModelListe.Remove(m);
                        break;
                    }
                }
            }
        }

        public void clearModelQueue()
        {
            lock (m_ModelListe)
            {
                m_ModelListe.Clear();
            }
        }

        public int AnzahlModels
        {
            get
            {
                lock (m_ModelListe)
                {
                    return m_ModelListe.Count;
                }
            }
        }
        #endregion

        //--------------------------------------------------------------
        /// <summary>
        /// Aktualisiert den DataContext des KommView mit den aktuellen Real- und SimulationModels
        /// </summary>
        private void RefreshKommunikationsViewModel()
        {
            KommunikationView kommView = RenveniaKommunikationsVerwaltung.KommunikationsView;
            if (kommView != null)
            {
                // On the worker thread CheckAccess is false, so the method queues itself on the
                // view's dispatcher; when the queued call runs there, the check passes and the
                // count is written. AnzahlModels takes the list lock there, which is not held at
                // that point.
                if (kommView.CheckAccess())
                {
                    lock (kommView)
                    {
                        KommunikationViewModel kommViewModel = kommView.Resources["KommViewModel"] as KommunikationViewModel;
                        if (kommViewModel != null)
                        {
                            kommViewModel.AnzahlModels = this.AnzahlModels;
                        }
                    }
                }
                else
                    kommView.Dispatcher.BeginInvoke(() => RefreshKommunikationsViewModel());
            }
        }

    }
}
