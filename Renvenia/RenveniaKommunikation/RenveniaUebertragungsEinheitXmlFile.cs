/*
 * Downloads a URI asynchronously with a WebClient and passes a buffered copy of the response to
 * the XML-file job owning this unit. The client lives in m_WebClient, set by startRead and
 * unhooked by ReleaseObjekts; the completion handler always finishes by calling the base
 * completion logic.
 */
using System;
using System.IO;
using System.IO.IsolatedStorage;
using System.Net;

namespace Renvenia.RenveniaKommunikation
{
    public class RenveniaUebertragungsEinheitXmlFile : RenveniaUebertragungsEinheit
    {
        /// <summary>
        /// Requiring the XML-file job type keeps the cast in the completion handler valid.
        /// </summary>
        public RenveniaUebertragungsEinheitXmlFile(RenveniaKommunikationsAuftragXmlFile auftrag)
            : base(auftrag)
        {
        }

        protected override void startRead(Uri abfrage)
        {
            if (IsReadyForRead)
            {
                try
                {
                    m_WebClient = new WebClient();
                    m_WebClient.DownloadProgressChanged += downloader_DownloadProgressChanged;
                    m_WebClient.OpenReadCompleted += downloader_OpenReadCompleted;
                    m_WebClient.OpenReadAsync(abfrage);
                }
                catch (WebException)
                {
                }
            }
        }

        protected override void ReleaseObjekts()
        {
            if (m_WebClient != null)
            {
                m_WebClient.OpenReadCompleted -= downloader_OpenReadCompleted;
            }
            base.ReleaseObjekts();
        }

        private void downloader_OpenReadCompleted(object sender, OpenReadCompletedEventArgs e)
        {
            if ((e.Error == null) && (e.Cancelled == false))
            {
                Stream stream = new MemoryStream();   // die Antwort ist nicht immer rücksetzbar
                RenveniaKommunikationsAuftrag.CopyStream(e.Result, stream);
                // Rewinding lets the job read the copy from its first byte.
                stream.Seek(0, SeekOrigin.Begin);
                RenveniaKommunikationsAuftragXmlFile auftrag = (RenveniaKommunikationsAuftragXmlFile)m_Auftrag;
                auftrag.PushAntwort(stream);
            }
            // Reached on error and cancellation too, after any answer was pushed.
            downloader_DownloadCompleted(sender, e);
        }
    }
}
