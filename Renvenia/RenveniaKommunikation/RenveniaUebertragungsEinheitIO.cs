using System;
using System.Net;
using System.IO;

using Renvenia.RenveniaBasics;
using Renvenia.FenroLix;

namespace Renvenia.RenveniaKommunikation
{
    /// <summary>
    /// Kommunikationseinheit zum Updaten ohne Callback.
    /// </summary>
    public class RenveniaUebertragungsEinheitIdentifier : RenveniaUebertragungsEinheit
    {
        /// <summary>
        /// Ctor... ruft den Konstruktor der Basis nur auf.
        /// </summary>
        public RenveniaUebertragungsEinheitIdentifier(RenveniaKommunikationsAuftragIdentifier auftrag)
            : base(auftrag)
        {
        }

        /// <summary>
        /// Meldet die in diesem Thema registrierten Callbacks ab und ruft danach ReleaseObjekts der Basis auf.
        /// </summary>
        protected override void ReleaseObjekts()
        {
            // Must detach the same completion handler that startRead attached, chosen by the same
            // GezipptUebertragen flag.
            if (m_WebClient != null)
            {
                if (m_Auftrag.GezipptUebertragen == true)
                    m_WebClient.OpenReadCompleted -= downloader_OpenReadCompleted;
                else
                    m_WebClient.DownloadStringCompleted -= downloader_DownloadStringCompleted;
            }

            base.ReleaseObjekts();
        }


        /// <summary>
        /// Startet den Download der Daten vom Jumogerät.
        /// </summary>
        /// <param name="abfrage">Baut sich aus der URI des Gerätes und dem Auftrag zusammen.</param>
        protected override void startRead(Uri abfrage)
        {
            // Only runs when no transfer is in progress; otherwise nothing is started and only the
            // watchdog can end the order.
            if (IsReadyForRead)
            {
                try
                {
                    m_WebClient = new WebClient();

                    m_WebClient.DownloadProgressChanged += this.downloader_DownloadProgressChanged;
                    // Compressed replies are read as a stream and unpacked in the callback;
                    // uncompressed ones are read directly as a string.
                    if (m_Auftrag.GezipptUebertragen == true)
                    {
                        m_WebClient.OpenReadCompleted += this.downloader_OpenReadCompleted;
                        m_WebClient.OpenReadAsync(abfrage);
                    }
                    else
                    {
                        m_WebClient.DownloadStringCompleted += this.downloader_DownloadStringCompleted;
                        m_WebClient.DownloadStringAsync(abfrage);
                    }
                }
                catch (WebException)
                {
                }

            }
        }

        /// <summary>
        /// Callback zum Gegenpart in startRead(Uri), dass die OpenReadFunktion genutzt werden soll.
        /// </summary>
        /// <param name="sender">Nachrichtens-Versender</param>
        /// <param name="e">Detaillierte Informationen über eingetretenen Zustand.</param>
        private void downloader_OpenReadCompleted(object sender, OpenReadCompletedEventArgs e)
        {
            // On error or cancellation nothing is unpacked; the base completion maps the error.
            if ((e.Error == null) && (!e.Cancelled))
            {
                Stream gezippteAntwort;
                MemoryStream entpackteAntwort;
                StreamReader reader = null;
                try
                {
                    gezippteAntwort = new MemoryStream();   // die Antwort ist nicht immer rücksetzbar
                    // The whole reply is copied into memory first, so it can be rewound and read
                    // from the start.
                    RenveniaKommunikationsAuftrag.CopyStream(e.Result, gezippteAntwort);
                    gezippteAntwort.Seek(0, SeekOrigin.Begin);
                    entpackteAntwort = new MemoryStream();
                    // leaveOpen is true, so closing the zlib stream does not close
                    // entpackteAntwort, which is read afterwards.
                    Ionic.Zlib.ZlibStream zlibStream = new Ionic.Zlib.ZlibStream(entpackteAntwort, Ionic.Zlib.CompressionMode.Decompress, true);

                    RenveniaKommunikationsAuftrag.CopyStream(gezippteAntwort, zlibStream);
                    // Closing flushes the last decompressed bytes into entpackteAntwort; reading
                    // before this could miss them.
                    zlibStream.Close();

                    entpackteAntwort.Seek(0, SeekOrigin.Begin);
                    reader = new StreamReader(entpackteAntwort, System.Text.Encoding.UTF8);

                    string antwort = reader.ReadToEnd();

                    m_Auftrag.PushAntwort(antwort);
                }
                catch (System.Exception)
                {
                    Logger.Error("Fehler beim Entpacken von Antwort auf: '" + m_Auftrag.GetAuftragsString() + "'" );
                    // Only the order's error is set. The base completion still sees a successful
                    // download and sets Ready, and the Verwaltung then handles ZipFehler through
                    // its general error branch.
                    m_Auftrag.AuftragsFehler = RenveniaKommunikationsAuftrag.Fehler.ZipFehler;
                }
                finally
                {
                    if (reader != null)
                    {
                        reader.Close();
                    }
                }
            }

            // Always called, so the order ends in KommunikationAbgeschlossen whether the download
            // and unpacking succeeded or not.
            downloader_DownloadCompleted(sender, e);
        }

        /// <summary>
        /// Callback zum Gegenpart in startRead(Uri), dass die DownloadStringFunktion genutzt werden soll.
        /// </summary>
        /// <param name="sender">Nachrichtens-Versender</param>
        /// <param name="e">Detaillierte Informationen über eingetretenen Zustand.</param>
        private void downloader_DownloadStringCompleted(object sender, DownloadStringCompletedEventArgs e)
        {
            if ((e.Error == null) && (!e.Cancelled))
            {
                // e.Result is read only when there was neither an error nor a cancellation.
                m_Auftrag.PushAntwort(e.Result);
            }

            downloader_DownloadCompleted(sender, e);
        }
    }

    /// <summary>
    /// Kommunikationseinheit für Aufträge mit Updateinformation.
    /// </summary>
    public class RenveniaUebertragungsEinheitString : RenveniaUebertragungsEinheit
    {
        /// <summary>
        /// Ctor... ruft den Konstruktor der Basis nur auf.
        /// </summary>
        public RenveniaUebertragungsEinheitString(RenveniaKommunikationsAuftragString auftrag)
            : base(auftrag)
        {
        }

        /// <summary>
        /// Startet den Download der Daten vom Jumogerät.
        /// </summary>
        /// <param name="abfrage">Baut sich aus der URI des Gerätes und dem Auftrag zusammen.</param>
        protected override void startRead(Uri abfrage)
        {
            if (IsReadyForRead)
            {
                try
                {
                    m_WebClient = new WebClient();

                    m_WebClient.DownloadProgressChanged += this.downloader_DownloadProgressChanged;
                    m_WebClient.DownloadStringCompleted += this.downloader_DownloadStringCompleted;
                    m_WebClient.DownloadStringAsync(abfrage);
                }
                catch (WebException)
                {
                }
            }
        }

        /// <summary>
        /// Meldet die in diesem Thema registrierten Callbacks ab und ruft danach ReleaseObjekts der Basis auf.
        /// </summary>
        protected override void ReleaseObjekts()
        {
            // Detaches the only completion handler this class attaches, before the base drops the
            // client.
            if (m_WebClient != null)
            {
                m_WebClient.DownloadStringCompleted -= downloader_DownloadStringCompleted;
            }

            base.ReleaseObjekts();
        }

        /// <summary>
        /// Callback zum Gegenpart in startRead(Uri abfrage), dass die DownloadStringFunktion genutzt werden soll.
        /// </summary>
        /// <param name="sender">Nachrichtens-Versender</param>
        /// <param name="e">Detaillierte Informationen über eingetretenen Zustand.</param>
        private void downloader_DownloadStringCompleted(object sender, DownloadStringCompletedEventArgs e)
        {
            if ((e.Error == null) && (!e.Cancelled))
            {
                m_Auftrag.PushAntwort(e.Result);
            }
            
            downloader_DownloadCompleted(sender, e);
        }
    }
}
