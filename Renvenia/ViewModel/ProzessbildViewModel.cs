/*
 * Serves one process picture from two device models. ProzessbildModel carries values such as the
 * name and background, and ProzessbildXmlModel carries the picture description. The constructor
 * registers only a ProzessbildModel for index 0. The XML model exists only after BildIndex has
 * been set, and setting BildIndex replaces both models for that index. bXMLGeladen turns true only
 * after a ProzessbildXml change has arrived and the current ProzessbildModel reports all values
 * valid.
 */
namespace Renvenia.ViewModel
{
    using System.ComponentModel;

    using Renvenia.RenveniaBasics;
    using Renvenia.Model;
    using Renvenia.View;

    public class ProzessbildViewModel : ViewModelBase
    {
        private ProzessbildModel m_Model;
        /// <summary>
        /// Stays null until BildIndex is set for the first time.
        /// </summary>
        private ProzessbildXmlModel m_ProzessbildXmlModel;

        private int m_BildIndex = 0;
        private bool m_XMLGeladen = false;
        /// <summary>
        /// Set when a ProzessbildXml change arrives; it is combined with AllValuesValid to decide
        /// when the picture counts as loaded.
        /// </summary>
        private bool m_XMLEmpfangen = false;

        public ProzessbildViewModel()
        {
            m_Model = new ProzessbildModel(RenveniaDeviceModultabelle.ModulAdresseLs600, 0);
            AddModelToKommunikation(m_Model);
            OnChanged("Model");
        }

        /// <summary>
        /// Handles changes from both registered models. The load check at the end runs on every
        /// change, so if the XML arrives before the other values, a later value change still
        /// completes the load.
        /// </summary>
        protected override void ModelPropertyChangedRoutedEvent(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "ProzessbildXml")
            {
                m_XMLEmpfangen = true;
            }
            else if (e.PropertyName == "ProzessbildName")
            {
                OnChanged("TitelZeilenText");
            }

            // erst geladen, wenn auch die Werte von m_Model (Hintergrundfarbe und -bild) da sind
            if (m_XMLEmpfangen && m_Model.AllValuesValid)
            {
                bXMLGeladen = true;
            }
        }

        public ProzessbildModel Model
        {
            get { return m_Model; }
        }

        public ProzessbildXmlModel ProzessbildXmlModel
        {
            get { return m_ProzessbildXmlModel; }
        }

        /// <summary>
        /// Each assignment rebuilds both models, even when the new index equals the old one.
        /// </summary>
        public int BildIndex
        {
            get { return m_BildIndex; }
            set
            {
                m_BildIndex = value;

                // Modelle neu erstellen
                if (m_Model != null)
                    removeModelFromKommunikation(m_Model);                                                      // alten Datengenerator aus der Kommunikation entfernen
                // The new model is created and registered only after the old one has been removed
                // from the communication, so data for the previous picture stops arriving.
                m_Model = new ProzessbildModel(RenveniaDeviceModultabelle.ModulAdresseLs600, m_BildIndex);      // Datengenerator an der Adresse des Prozessbildes instanzieren
                AddModelToKommunikation(m_Model);                                                           // in Kommunikation aufnehmen

                OnChanged("Model");

                // XML-Model neu erstellen
                if (m_ProzessbildXmlModel != null)
                    removeModelFromKommunikation(m_ProzessbildXmlModel);                                            // alten Datengenerator aus der Kommunikation entfernen
                // Both flags are cleared before the new XML model is registered, so the loaded
                // state of the previous picture does not carry over to the new one.
                bXMLGeladen = false;
                m_XMLEmpfangen = false;
                m_ProzessbildXmlModel = new ProzessbildXmlModel(RenveniaDeviceModultabelle.ModulAdresseLs600, m_BildIndex);     // Datengenerator an der Adresse des Prozessbildes instanzieren
                AddModelToKommunikation(m_ProzessbildXmlModel);                                                             // in Kommunikation aufnehmen

                OnChanged("ProzessbildXmlModel");

                // The title depends on the new model's name, so it is refreshed after the model
                // swap.
                OnChanged("TitelZeilenText");
            }
        }

        /// <summary>
        /// Each assignment raises a change notification, even when the value does not change.
        /// </summary>
        public bool bXMLGeladen
        {
            get { return m_XMLGeladen; }
            set
            {
                m_XMLGeladen = value;
                OnChanged("bXMLGeladen");
            }
        }

        public string TitelZeilenText
        {
            // Reads the name from whichever model is current.
            get { return this.Model.ProzessbildName.Wert; }
        }
    }
}
