using System;
using System.IO;
using System.Windows.Controls;

using Renvenia.RenveniaDatenbank;
using Renvenia.RenveniaBasics;
using Renvenia.FenroLix;
using Ionic.Zlib;



namespace Renvenia.RenveniaKommunikation 
{
    /// <summary>
    /// Abstrakte Basisklasse eines Kommunikationsauftrags.
    /// </summary>
    public abstract class RenveniaKommunikationsAuftrag : IKommunikationsAuftrag
    {
        #region Methoden
        /// <summary>
        /// InitObject resets AuftragsFehler to KeinFehler. The setter of AuftragsFehler does not
        /// raise the status event.
        /// </summary>
        public enum Fehler
        {
            KeinFehler,
            AllgemeinerFehler,
            HTTP401,
            HTTP404,
            VerbindungUnterbrochen,
            ZipFehler,
            TimeOut,
            SecurityRestriction
        }

        public delegate void RenveniaAuftragsstatusAenderung(RenveniaKommunikationsAuftrag sender);
        public event RenveniaAuftragsstatusAenderung OnRenveniaAuftragsstatusAenderung;


        /// <summary>
        /// The larger of the two zip markers, so either one fits in the reserved space. Both are 4
        /// characters, so 4. Field initializers run before the constructor body, so this value is
        /// set before InitObject reads it.
        /// </summary>
        private readonly int MaximaleZipStringLaenge = Math.Max(ZipEndungFiles.Length, ZipStringIdentifier.Length);

        /// <summary>
        /// Der Konstruktor des AuftragObejktes
        /// </summary>
        /// <param name="auftragGeber">Derjenige, welcher den Auftrag erzeugt. Wenn es die Datenbank oder z.B. eine GUI eine Id anfordert</param>
        /// <param name="auftragsZiel">Der Empfänger - also derjenige der die Daten erhalten werden. i.d.R. eine Wild oder Mobrtu Id</param>
        protected RenveniaKommunikationsAuftrag(object auftragGeber, object auftragsZiel, int modulAdresse , bool gZippt)
        {
            this.AuftragGeber = auftragGeber;
            this.AuftragsZiel = auftragsZiel;
            this.AuftragsModulAdresse = modulAdresse;
            // Must be set before InitObject, which reads it to decide whether to reserve room for
            // the zip marker.
            this.GezipptUebertragen = gZippt;
            // Sets the status and so raises OnRenveniaAuftragsstatusAenderung. No outside handler
            // can be attached during construction yet.
            InitObject();
            // Each job fetches the database interface from the singleton once, when it is built.
            Datenbankschnittstelle = RenveniaDatenWaechterSingleton.Instance.GetDatenbankInstanz();
        }


        /// <summary>
        /// Initialisiert die land Strings. Für die Kommunikation mit den RENVENIA-Geräten wird eine bestimmte CGI-String mit einer maximalen Länge von 255 Zeichen Länge benutzt. 19 Zeichen werden für die Adresse (192.168.1.1:80) verwendet, die Ids dürfen auch nur 20 Zeichen lang sein. Insgesamt kann somit ein Auftrag bei nicht gezippter Wild-Kommunikation für REAL-Daten bis zu 10 einzelne Ids enthalten
        /// </summary>
        private void InitObject()
        {
            this.AuftragsStatus = Status.Initialisiert;
            this.AuftragsFehler = Fehler.KeinFehler;
            // Remaining length, worked out: 255 - 3 ("UE/") - 1 ("/") = 251 unzipped. Zipped it is
            // 251 - 4 = 247.
            m_VerbleibendeLaengeAuftragsString = MaximaleLaengeAbfrageString;
            m_VerbleibendeLaengeAuftragsString -= CgiVerzeichnis.Length;
            // Minus 1 für das / welches immer direkt vor dem Newline-Character steht.
            m_VerbleibendeLaengeAuftragsString -= 1;
            if (GezipptUebertragen)
            {
                m_VerbleibendeLaengeAuftragsString -= MaximaleZipStringLaenge;
            }
        }


        /// <summary>
        /// Holt Die Geraete Ip aus der Modultabelle
        /// </summary>
        public Uri getGeraeteIp()
        {
            RenveniaModul mod = RenveniaModultabelle.Instance.getModul(AuftragsModulAdresse);
            if (mod != null)
            {
                return mod.IpAdresse;
            }
            else
            {
                // An unknown module address raises ArgumentNullException, not a null return.
                // Callers must catch this exception type.
                throw new ArgumentNullException("Keinen Kommunikationspartner für die Adresse " + AuftragsModulAdresse + " gefunden!");
            }
        }

        /// <summary>
        /// gibt den String zurück, welcher für den Auftrag verwendet werden soll. 
        /// </summary>
        /// <returns>CgiString nach Auftragslage</returns>
        public abstract string GetAuftragsString();


        /// <summary>
        /// Pusht die vom Webserver gelieferte Antwort in die Objektrepräsentation.
        /// </summary>
        /// <param name="AntwortStr"></param>
        public abstract void PushAntwort(string AntwortStr);



        /// <summary>
        /// Diese Funktion schreibt die erhaltenen Daten in die Datenbank. Je nach Überschreibung entweder für REAL/HIST Daten oder alle anderen
        /// </summary>
        public abstract void SchreibeDatenInDatenbank();


        /// <summary>
        /// Methode zur Bereinigung nach einem Kommunikationsfehlern wird überschrieben.
        /// </summary>
        public abstract void BereinigungNachFehler();


        /// <summary>
        /// Erzeugt die Übertragungseinheit, welche diesen Auftrag ausführt.
        /// </summary>
        public abstract RenveniaUebertragungsEinheit ErzeugeUebertragungseinheit();


        /// <summary>
        /// Kopiert ein Stream über einen Puffer in einen Anderen
        /// </summary>
        /// <param name="src">der Quellstream</param>
        /// <param name="dest">der Zielstream</param>
        public static void CopyStream(System.IO.Stream src, System.IO.Stream dest)
        {
            byte[] buffer = new byte[1024];
            // Reads in 1024-byte chunks until Read returns 0. Short reads are written with their
            // real length.
            int len = src.Read(buffer, 0, buffer.Length);
            while (len > 0)
            {
                dest.Write(buffer, 0, len);
                len = src.Read(buffer, 0, buffer.Length);
            }
            // Only dest is flushed. Neither stream is closed, so the caller keeps ownership of
            // both.
            dest.Flush();
        }


        /// <summary>
        /// Gibt einen Vorlagestring des Namens+Status des Auftrages zurück
        /// </summary>
        /// <returns>Name des Kommunikationsauftrages + der aktuelle Status</returns>
        public override string ToString()
        {
            // Yields the full type name plus the status, e.g.
            // "...RenveniaKommunikationsAuftragString [Initialisiert]".
            return this.GetType().ToString() + " [" + AuftragsStatus + "]";
        }
        #endregion
        #region Eigenschaften
        /// <summary>
        /// Enumeration für den Auftragsstatus
        /// </summary>
        public enum Status
        {
            /// <summary>
            /// Initialisiert is the enum default (0), so an unset status reads as Initialisiert.
            /// </summary>
            Initialisiert,
            HatMindestensEineId,
            IstVoll,
            FreigegebenFuerKommunikation,
            KommunikationLaeuft,
            KommunikationAbgeschlossen,
            Fertig
        }

        /// <summary>
        /// Strings die festlegen aus wie vielen Zeichen der CGI-String maximal bestehen darf
        /// </summary>
        private const int MaximaleLaengeAbfrageString = 255;

        /// <summary>
        /// Verzeichnis auf dem Geräte in das gewünschte Verzeichnis geswitch wird 
        /// </summary>
        public const string CgiVerzeichnis = "UE/";

        /// <summary>
        /// Steuerzeichenkette für die Rückgabe der "ausgewerteten Ids".
        /// </summary>
        protected const string ZipEndungFiles = "&ZIP";

        /// <summary>
        /// Steurzeichenkette für die Ids selbst.
        /// </summary>
        protected const string ZipStringIdentifier = "ZIP/";


        protected Renvenia.RenveniaDatenbank.RenveniaDatenbankSchnittstelle Datenbankschnittstelle;

        /// <summary>
        /// Auftragsgeber. Wird verwendet um ggf Rueckmeldungen im Erfolgsfall zu ermöglichen
        /// </summary>
        public object AuftragGeber
        {
            get { return m_AuftragGeber; }
            private set { m_AuftragGeber = value; }
        }
        private object m_AuftragGeber;


        /// <summary>
        /// Der Empfänger - also der, dem der Geber die Daten bringen will
        /// </summary>
        public object AuftragsZiel
        {
            get { return m_AuftragsZiel; }
            private set { m_AuftragsZiel = value; }
        }
        private object m_AuftragsZiel;


        /// <summary>
        /// Die Adresse des Moduls, an das der Auftrag gerichtet ist
        /// </summary>
        public virtual int AuftragsModulAdresse
        {
            get 
            {
                return m_TransferModulAdresse;
            }
            private set
            {
                m_TransferModulAdresse = value;
            }
        }
        private int m_TransferModulAdresse;
     

        /// <summary>
        /// Der aktuelle Status des Auftrages. Jede Änderung wird über OnRenveniaAuftragsstatusAenderung gemeldet
        /// </summary>
        public Status AuftragsStatus 
        {
            get
            {
                return m_AuftragsStatus;
            }
            set
            {
                // The event fires on every assignment, even when the value is unchanged. Handlers
                // run synchronously on the thread that sets the status.
                m_AuftragsStatus = value;
                if (OnRenveniaAuftragsstatusAenderung != null)
                {
                    OnRenveniaAuftragsstatusAenderung(this);
                }
            }
        }
        private Status m_AuftragsStatus;


        /// <summary>
        /// Der aktuelle Kommunikationsfehler
        /// </summary>
        public Fehler AuftragsFehler
        {
            get { return m_AuftragsFehler; }
            set { m_AuftragsFehler = value; }
        }
        private Fehler m_AuftragsFehler;


        /// <summary>
        /// Ist der Auftrag als gezipptes Objekt beim RENVENIA-Gerät gekennzeichnet
        /// </summary>
        public bool GezipptUebertragen
        {
            get { return m_GezippteUebertragungAktiv; }
            set 
            {
                if(!((AuftragsStatus == Status.FreigegebenFuerKommunikation) && 
                     (AuftragsStatus == Status.KommunikationLaeuft)))
                {
                    m_GezippteUebertragungAktiv = value;
                }
            }
        }
        private bool m_GezippteUebertragungAktiv;


        /// <summary>
        /// Die verbleibende, maximal zulässige Länge des Auftragsstrings
        /// </summary>
        protected int m_VerbleibendeLaengeAuftragsString;
		#endregion
	
	}
}
