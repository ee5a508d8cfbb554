using System;
using System.IO;
using System.Windows;

using Renvenia.RenveniaBasics;
using Renvenia.FenroLix;

namespace Renvenia.RenveniaKommunikation
{
    public class RenveniaKommunikationsAuftragXmlFile : RenveniaKommunikationsAuftrag
    {
        #region member

        /// <summary>
        /// -1 means no separate storage module. SchreibeDatenInDatenbank then uses the module
        /// address.
        /// </summary>
        private int m_storageAdresse = -1;
        private string m_FileName;
        /**
         * @brief Datenstream der nach erfolgreichem Auftrag gefüllt ist.
         * */
        private Stream m_IoStream;

        public string FileName
        {
            get { return m_FileName; }
            private set { m_FileName = value; }
        }

        public Stream ioStream
        {
            get { return m_IoStream; }
            private set { m_IoStream = value; }
        }

        #endregion

        #region ctor & dtor
        /// <summary>
        /// Request eines statischen XML-Files vom Gerät.
        /// </summary>
        /// <param name="auftragGeber">Objekt, das den Auftrag stellt.</param>
        /// <param name="auftragsZiel">Objekt, das den Auftrag erhält.</param>
        /// <param name="modulAdresse">Modul aus dem die angefragte Information stammen soll.</param>
        /// <param name="gZippt">Sollen die Dateien im XMLFile gezippt übertragen werden?</param>
        public RenveniaKommunikationsAuftragXmlFile(Object auftragGeber, Object auftragsZiel, int modulAdresse, bool gZippt)
            : base(auftragGeber, auftragsZiel, modulAdresse, gZippt) 
        {
            // Empty, so that PushFileName accepts the first name.
            FileName = "";
        }

        /// <summary>
        /// Request eines statischen XML-Files vom Gerät und das Schreiben in die Datenbank.
        /// </summary>
        /// <param name="auftragGeber">Objekt, das den Auftrag stellt. (AnwenderVerwaltung)</param>
        /// <param name="auftragsZiel">Objekt, das den Auftrag erhält. (Datenbankschnittstelle)</param>
        /// <param name="modulAdresse">Die Information muss direkt in diesem Modul gespeichert werden.</param>
        /// <param name="storageAdresse">Modul, in dem diese Information gespeichert werden soll.</param>
        /// <param name="gZippt">Sollen die Dateien im XMLFile gezippt übertragen werden?</param>
        public RenveniaKommunikationsAuftragXmlFile(Object auftragGeber, Object auftragsZiel, int modulAdresse, int storageAdresse,
                                                bool gZippt)
            : base(auftragGeber, auftragsZiel, modulAdresse, gZippt) 
        {
            m_storageAdresse = storageAdresse;
            FileName = "";
        }
        #endregion


        /// <summary>
        /// Name den das Gerät von der Datei hat, die runtergeladen werden soll.
        /// </summary>
        /// <returns>true, falls der Name gesetzt wurde andernfalls false.</returns>
        /// <param name="name">Name des Files.</param>
        public bool PushFileName(string name)
        {
            bool bNameSet = false;

            // The name is set once only. It must be non-empty and shorter than the remaining
            // request length, and a null name throws.
            if ( (FileName.Length == 0 && name.Length > 0) && name.Length < m_VerbleibendeLaengeAuftragsString)
            {
                FileName = name;
                bNameSet = true;
            }
            
            return bNameSet;
        }

        // #Override von RenveniaKommunikationsAuftrag#
        /// <summary>
        /// Teil des Auftrags, der dann im URI auf dem Webinterface auftaucht.
        /// </summary>
        /// <returns>String, der sich aus den Request-Parameteren zusammensetzt.</returns>
        public override string GetAuftragsString()
        {
            string auftragsString = FileName;
            if (GezipptUebertragen == true)
            {
                // Without a name set, the request string is only the zip extension or empty.
                auftragsString += ZipEndungFiles;
            }

            return auftragsString;
        }
        
        /// <summary>
        /// Speichert die Antwort im Auftrag für die spätere Weiterverarbeitung.
        /// </summary>
        /// <param name="antwort">Stream, der in der Antwort des Geräts steht.</param>        
        public void PushAntwort(Stream antwort)
        {
            if (GezipptUebertragen == true)
            {
                MemoryStream unzipedStream;
                try
                {
                    // The response stream must be seekable, and it is read from its start.
                    antwort.Seek(0, SeekOrigin.Begin);
                    unzipedStream = new MemoryStream();

                    // The ZlibStream decompresses the data written into it into unzipedStream.
                    // leaveOpen is true, so Close flushes without closing the memory stream.
                    Ionic.Zlib.ZlibStream unzipStream = new Ionic.Zlib.ZlibStream(unzipedStream, Ionic.Zlib.CompressionMode.Decompress, true);
                    RenveniaKommunikationsAuftrag.CopyStream(antwort, unzipStream);
                    unzipStream.Close();
                }
                catch (System.Exception)
                {
                    Logger.Error("Fehler beim Entpacken der Datei " + FileName);
                    // On failure, ioStream is left unchanged and the error is stored on the job.
                    AuftragsFehler = RenveniaKommunikationsAuftrag.Fehler.ZipFehler;
                    return;
                }

                // Rewound so that the database reader starts at the first byte.
                unzipedStream.Seek(0, SeekOrigin.Begin);
                ioStream = unzipedStream;
            }
            else
            {
                // The uncompressed stream is stored as passed, including its current position.
                ioStream = antwort;
            }
           
        }

        public override void PushAntwort(string AntwortStr)
        {
            // XML file answers are only accepted through PushAntwort(Stream).
            throw new System.NotSupportedException("Die Antwort des Geräts muss bei einem XML-File als Stream übergeben werden!");
        }


        /// <summary>
        /// Der XML-File wird von der Konfigurationsdatenbank interpretiert und die Werte werden versorgt.
        /// </summary>
        public override void SchreibeDatenInDatenbank()
        {
            if( m_storageAdresse >= 0 )
            {
                Datenbankschnittstelle.SchreibeStream(ioStream, m_storageAdresse);
            }
            else
            {
                Datenbankschnittstelle.SchreibeStream(ioStream, AuftragsModulAdresse);
            }

            // This requires ioStream to have been set by PushAntwort(Stream). The stream is closed
            // afterwards, so the data can be written only once.
            ioStream.Close();
        }

        /// <summary>
        /// Nach einem Fehler beim Download eines XML-Files ist keine Bereinigung erforderlich.
        /// </summary>
        public override void BereinigungNachFehler()
        {
        }

        /// <summary>
        /// Erzeugt die passende KommunikationsEinheit zum Auftrag.
        /// </summary>
        /// <returns>'RenveniaUebertragungsEinheitXmlFile', die für diese Art von Auftrag passt.</returns>
        public override RenveniaUebertragungsEinheit ErzeugeUebertragungseinheit()
        {
            return new RenveniaUebertragungsEinheitXmlFile(this);
        }

    }
}
