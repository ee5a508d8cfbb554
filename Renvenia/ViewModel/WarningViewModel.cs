using Renvenia.Model;
using Renvenia.RenveniaBasics;

namespace Renvenia.ViewModel
{
    public class WarningViewModel : ViewModelBase
    {
        // Datenmodelle für diese View
        NavigationModel m_Model = null;


        /// <summary>
        /// The model is registered with the communication layer when it is created, so it is linked
        /// before any binding reads it.
        /// </summary>
        public WarningViewModel()
        {
            // Datenmodell erstellen
            m_Model = new NavigationModel(RenveniaDeviceModultabelle.ModulAdresseLs600);
            
            // Datenmodell in die Kommunikationsschicht setzen
            AddModelToKommunikation(m_Model);
        }

        // IsCovered und IsLocked Aktivierung der Bedienelemente
        public NavigationModel NavigationModel
        {
            // Always returns the instance created in the constructor; it is never replaced
            // afterwards.
            get { return m_Model; }
        }

        public string FensterUeberschrift
        {
            get
            {
                return "";
            }
        }

    }
}
