using System;

using Renvenia.RenveniaBasics;
using Renvenia.FenroLix;

namespace Renvenia.RenveniaKommunikation
{
    public class RenveniaKommunikationsAuftragString: RenveniaKommunikationsAuftrag
    {

        /// <summary>
        ///  Der CGI-String der an den Webserver gesendet wird.
        /// </summary>
        private string CgiString
        {
            get { return m_CgiString; }
            set { m_CgiString = value; }
        }
        private string m_CgiString;

        /// <summary>
        /// Antwort
        /// </summary>
        public string Antwort
        {
            get { return m_Antwort; }
            private set { m_Antwort = value; }
        }
        private string m_Antwort;


        /// <summary>
        ///  Konstruktor des Auftrages mit String Ausgabe
        /// </summary>
        public RenveniaKommunikationsAuftragString(object auftragGeber, object auftragsZiel, int modulAdresse)
            : base(auftragGeber, auftragsZiel, modulAdresse, false)
        {
            CgiString = "";
        }




        /// <summary>
        /// Pusht die Cgi-Adresse in den CgiString des Auftrages.
        /// </summary>
        /// <param name="cgistr">der Cgi-String</param>
        /// <returns>Ob der String in den Cgi-Auftrag passt</returns>
        public bool PushCgiString(string cgistr)
        {
            bool hatGeklappt = false;

            // Takes only the first non-empty string, and only if it is strictly shorter than the
            // remaining length, so at most 250 characters. Later calls return false and keep the
            // first string. An empty string returns false, and null throws on Length.
            if (((CgiString.Length == 0) && (cgistr.Length > 0)) && (cgistr.Length < m_VerbleibendeLaengeAuftragsString))
            {
                CgiString = cgistr;
                hatGeklappt = true;
            }
            return hatGeklappt;
        }

        /// <summary>
        /// gibt den CGI String zurück
        /// </summary>
        public override string GetAuftragsString()
        {
            return CgiString;
        }

        public override void PushAntwort(string AntwortStr)
        {
            Antwort = AntwortStr;
        }

        /// <summary>
        /// Diese Aktion macht bei der String-Kommunikation keinen Sinn.
        /// </summary>
        public override void SchreibeDatenInDatenbank()
        {
            // Always throws. Callers must not hand string jobs to the database write path.
            throw new NotSupportedException("Aufträge, die einen String transportieren können nicht in die Datenbank kopiert werden!");
        }

        /// <summary>
        /// Nothing to undo. CgiString and Antwort keep their values after a failure.
        /// </summary>
        public override void BereinigungNachFehler()
        {
            
        }


        public override RenveniaUebertragungsEinheit ErzeugeUebertragungseinheit()
        {
            return new RenveniaUebertragungsEinheitString(this);
        }
    }
}
