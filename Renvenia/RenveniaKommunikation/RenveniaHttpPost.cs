using System;
using System.Net;
using Renvenia.RenveniaBasics;
using Renvenia.FenroLix;


namespace Renvenia.RenveniaKommunikation
{
    /// <summary>
    /// Klasse um via HTTP-POST Daten abzulegen
    /// </summary>
    public class RenveniaHttpPost
    {
        enum Zustaende { Sleep, Working };          // Zustaende fuer die HTTP-POST-FSM
        Zustaende m_AktuellerStatus;                // Aktueller Zustand der HTTP-POST-FSM

        /// <summary>
        /// Erzeugt eine Instanz der RenveniaHttpPost Klasse.
        /// </summary>
        public RenveniaHttpPost()
        {
            // Each instance starts idle and handles one post at a time.
            m_AktuellerStatus = Zustaende.Sleep;
        }

        /// <summary>
        /// Methode postet eine Id zu dem auf der ID angegebenen Modul
        /// </summary>
        /// <param name="rId">Die abzulegende ID</param>
        public void postToDevice(RenveniaIdWertPaar rId)
        {
            RenveniaModul modul = RenveniaModultabelle.Instance.getModul(rId.Id.ModulAdresse);

            if (modul != null)
            {
                post(rId, modul.IpAdresse);
            }
            else
            {
                // Throws for an Id whose module is not in the module table; nothing is posted.
                throw new ArgumentNullException("Keinen Kommunikationspartner für die ID " + rId.ToString() + " gefunden!");
            }
        }

        /// <summary>
        /// Methode zur Ablage der Id als HTTP-POST-Request
        /// </summary>
        /// <param name="rId">Die abzulegende ID</param>
        /// <param name="deviceIp">die IP des Zielmoduls</param>
        private void post(RenveniaIdWertPaar rId, Uri deviceIp)
        {
            // A call while a post of this instance is still running is dropped without an error.
            if (m_AktuellerStatus == Zustaende.Sleep) // HTTP-POST-Request darf nur ausgeführt werden, wenn Ablage nicht schon aktiv ist
            {
                m_AktuellerStatus = Zustaende.Working;
                // The post goes to the CGI directory relative to the module's address, with the
                // body "Id=Wert".
                Uri uri = new Uri(deviceIp, RenveniaKommunikationsAuftrag.CgiVerzeichnis);
                string data = rId.Id.ToString() + "=" + rId.Wert;

                WebClient myWebClient = new WebClient();
                myWebClient.Encoding = System.Text.Encoding.UTF8;   // wie unter Silverlight
                myWebClient.UploadStringCompleted += new UploadStringCompletedEventHandler(myWebClient_UploadStringCompleted);
                myWebClient.UploadStringAsync(uri, data);
            }
        }

        /// <summary>
        /// Methode wird nach Ablage der Id im Zielmodul aufgerufen
        /// </summary>
        /// <param name="sender">Referenz auf Aufrufer</param>
        /// <param name="e">Das Ereigniss das die Methode aufgerufen hat</param>
        void myWebClient_UploadStringCompleted(object sender, UploadStringCompletedEventArgs e)
        {
            if (!e.Cancelled)  // wenn nicht canceld
            {
                if (e.Error != null)
                {
                    WebException eWeb = e.Error as WebException;
                    HttpWebResponse response = (eWeb != null) ? eWeb.Response as HttpWebResponse : null;
                    // A 404 or 204 reply is logged as a successful post; other errors and
                    // successful replies produce no log entry.
                    if ((response != null) && (((int)response.StatusCode == 404) || ((int) response.StatusCode == 204)))
                    {
                        Logger.Trace("[>] Posting OK");
                    }
                }
            }
            // The state returns to idle in every case, even when cancelled, so the instance can
            // post again.
            m_AktuellerStatus = Zustaende.Sleep;
        }

    }
}
