/*
 * Fetches the files listed in a derived model's FileDictionary through the communication manager
 * and announces each arrival to bound controls. work() queues one XML file request per entry, but
 * only while the request list is empty. Each request's status event reaches
 * xmlAuftrag_OnRenveniaAuftragsstatusAenderung, which stores the stream on the wrapper or writes
 * it to the database, then raises PropertyChanged through the dispatcher. reset() empties the list
 * so that the next work() call sends fresh requests.
 */
using System.Collections.Generic;
using Renvenia.RenveniaKommunikation;
using System.ComponentModel;

namespace Renvenia.Model
{
    public class FileBasedModel : System.Windows.DependencyObject, INotifyPropertyChanged, IModel
    {

        #region Hier kommen die wichtigen Methoden zum datenbindungs Mechanismus

        private delegate void dlgOnChanged(string propertyName);

        protected virtual Dictionary<string, ModelFileWrapper> FileDictionary { get; set; }

        public virtual int ModulAdresse { get; private set; }

        private bool GezipptUebertragen { get; set; }

        public event PropertyChangedEventHandler PropertyChanged;

        public virtual void OnChanged(string propertyName)
        {
            // BeginInvoke queues the notification on the dispatcher thread that owns this
            // DependencyObject and returns at once. Bindings are therefore updated on that thread
            // even when the caller runs on a communication thread.
            Dispatcher.BeginInvoke(new dlgOnChanged(dispatcherOnChange), propertyName);
        }

        private void dispatcherOnChange(string propertyName)
        {
            if (null != PropertyChanged)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion

        public FileBasedModel(int modulAdresse)
            :this(modulAdresse, true)
        { 
        }

        private LinkedList<RenveniaKommunikationsAuftragXmlFile> m_AuftragsListe = new LinkedList<RenveniaKommunikationsAuftragXmlFile>();

        /// <summary>
        /// Derived classes assign FileDictionary in their own constructors after this one has run,
        /// so the dictionary is still unset here.
        /// </summary>
        public FileBasedModel(int modulAdresse, bool gezippt)
        {
            ModulAdresse = modulAdresse;
            GezipptUebertragen = gezippt;
        }

        public void work()
        {
            if (isValidModel)
            {
                lock (m_AuftragsListe)
                {
                    // Finished requests stay in the list until reset() is called. Repeated work()
                    // calls therefore do nothing after the first batch.
                    if (m_AuftragsListe.Count == 0)
                    {
                        foreach (var it in FileDictionary)
                        {
                            // GezipptUebertragen is true unless the two-argument constructor was
                            // called with false.
                            RenveniaKommunikationsAuftragXmlFile auftrag = new RenveniaKommunikationsAuftragXmlFile(this, this, ModulAdresse, GezipptUebertragen);

                            auftrag.PushFileName(it.Value.FileName);

                            RenveniaKommunikationsVerwaltung.GetSchnittstelle.AddAuftrag(auftrag);
                            auftrag.AuftragsStatus = RenveniaKommunikationsAuftrag.Status.FreigegebenFuerKommunikation;

                            auftrag.OnRenveniaAuftragsstatusAenderung += xmlAuftrag_OnRenveniaAuftragsstatusAenderung;

                            m_AuftragsListe.AddLast(auftrag);
                        }
                    }
                }
            }
        }

        public void reset()
        {
            lock (m_AuftragsListe)
            {
                m_AuftragsListe.Clear();
            }
        }

        private void xmlAuftrag_OnRenveniaAuftragsstatusAenderung(RenveniaKommunikationsAuftrag sender)
        {
            RenveniaKommunikationsAuftragXmlFile xmlAuftrag = sender as RenveniaKommunikationsAuftragXmlFile;

            // Only the completed communication state is handled; other status changes pass through
            // untouched.
            if (xmlAuftrag.AuftragsStatus == RenveniaKommunikationsAuftrag.Status.KommunikationAbgeschlossen)
            {
                if (xmlAuftrag.AuftragsFehler == RenveniaKommunikationsAuftrag.Fehler.KeinFehler)
                {
                    foreach (var it in FileDictionary)
                    {
                        // Entries are matched by file name, so if two entries had the same file
                        // name, only the first would receive the stream.
                        if (it.Value.FileName == xmlAuftrag.FileName)
                        {
                            if (it.Value.InDatenbankSchreiben)
                            {
                                Renvenia.RenveniaDatenbank.RenveniaDatenbankSchnittstelle datenbankSchnittstelle = Renvenia.RenveniaDatenbank.RenveniaDatenWaechterSingleton.Instance.GetDatenbankInstanz();
                                datenbankSchnittstelle.SchreibeStream(xmlAuftrag.ioStream, Renvenia.RenveniaBasics.RenveniaDeviceModultabelle.ModulAdresseLs600);
                            }
                            else
                            {
                                // The stream is stored on the wrapper so the bound control can
                                // read it after the PropertyChanged notification below.
                                it.Value.ioStream = xmlAuftrag.ioStream;
                            }

                            OnChanged(it.Key);

                            break;
                        }
                    }
                }
                else
                {
                    Renvenia.FenroLix.Logger.Error(xmlAuftrag.AuftragsFehler + " bei " + xmlAuftrag.FileName);
                }

                // This status is set on both success and failure. After that the handler detaches,
                // so later status changes of this request are ignored.
                xmlAuftrag.AuftragsStatus = RenveniaKommunikationsAuftrag.Status.Fertig;

                // Weil für diese XML Datei ein neuer Auftrag zuständig ist.
                xmlAuftrag.OnRenveniaAuftragsstatusAenderung -= xmlAuftrag_OnRenveniaAuftragsstatusAenderung;
            }
        }

        /// <summary>
        /// True only when FileDictionary is non-null and has at least one entry; otherwise work()
        /// does nothing.
        /// </summary>
        private bool isValidModel
        {
            get
            {
                bool result = false;

                if (FileDictionary != null)
                {
                    if (FileDictionary.Count > 0)
                    {
                        result = true;
                    }
                }

                return result;
            }
        }

    }
}
