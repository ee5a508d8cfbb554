using System;
using System.Windows.Controls;
using System.Collections.Generic;

using Renvenia.RenveniaDatenbank;
using Renvenia.RenveniaBasics;
using Renvenia.FenroLix;

namespace Renvenia.RenveniaKommunikation
{
    /// <summary>
    /// stellt Funktionen zur Verfügung einen Kommunikationsauftrag für eine Id-lesende Kommunikation zu erzeugen.
    /// </summary>
    public class RenveniaKommunikationsAuftragIdentifier : RenveniaKommunikationsAuftrag
    {
        #region Konstanten
        // Feld zur Unterscheidung von Daten innerhalb des CGI-Strings
        private const string m_DatenTrennerString = "//";
        #endregion

        #region Methoden
        /// <summary>
        /// Without the zip flag, the job is built for unzipped transfer.
        /// </summary>
        public RenveniaKommunikationsAuftragIdentifier(object auftragGeber, object auftragsZiel, int modulAdresse)
            : base(auftragGeber, auftragsZiel, modulAdresse, false)
        { }

        /// <summary>
        /// Konstruktor eines Identifier Kommunikationsauftrags
        /// </summary>
        /// <param name="auftragGeber">Der Auftraggeber wird verwendet ,wenn von der jeweiligen Einheit bereit eine Rueckmeldung auf die Identifer angefordert werden soll</param>
        /// <param name="auftragsZiel">An welches Gerät der Auftrag gestellt wird</param>
        public RenveniaKommunikationsAuftragIdentifier(object auftragGeber, object auftragsZiel, int modulAdresse, bool gZippt)
            :base(auftragGeber,auftragsZiel, modulAdresse, gZippt)
        {
            m_IdWertListe.Clear();
        }

        /// <summary>
        /// Der Enumerator für den Auftrag. Soll vor dem abändern des Auftrags genutzt werden um den alten Auftrag zu clearen
        /// </summary>
        public LinkedList<RenveniaIdWertPaar>.Enumerator GetEnumerator()
        {
            // Returns an enumerator over the live list without locking. Changing the list while it
            // is in use makes the enumerator throw.
            return m_IdWertListe.GetEnumerator();
        }



        /// <summary>
        /// Fügt einen Identifier an das Ende des Auftrags an
        /// </summary>
        /// <param name="idWert">abzufragenden Identifier samt zu schreibenden Wert anhängen</param>
        /// <returns>True bei erfolg. Wenn der Identifier nicht reinpasst der Auftrag mehr als 10 Elemente bekommen würde wird false</returns>
        public bool PushId(RenveniaIdWertPaar idWert)
        {
            bool hatGeklappt = false;

            lock (m_IdWertListe)
            {
                // Acceptance depends only on the status, not on an element count. The capacity is
                // tracked through the remaining string length.
                if (KannIdHinzugefuegtWerden)
                {
                    // aktuellen Dienst an die Idliste anhängen
                    m_IdWertListe.AddLast(idWert);

                    // aktuelle Identifierliste zurückgeben. Anhängen reicht nicht, da bereits das Packerl gezippt werden soll, falls der IdString zu lang wird!
                    m_VerbleibendeLaengeAuftragsString -= idWert.Id.Length;
                    // Each entry uses its Id length plus 2 for the "//" separator. For example, a
                    // 12-character Id reduces the remainder by 14.
                    m_VerbleibendeLaengeAuftragsString -= m_DatenTrennerString.Length;

                    // Wenn es der erste Eintrag ist von initialisiert auf HatMindestens eine Id umstellen
                    if (AuftragsStatus == Status.Initialisiert)
                    {
                        AuftragsStatus = Status.HatMindestensEineId;
                    }

                    // Wenn es der letzte Eintrag war auf AuftragVoll Stellen so dass der Status nicht mehr verändert wird
                    if (m_VerbleibendeLaengeAuftragsString < 19)
                    {
                        // The check runs after appending, so the entry that drops the remainder
                        // below 19 is still accepted. Any later PushId returns false, because
                        // IstVoll fails KannIdHinzugefuegtWerden.
                        AuftragsStatus = Status.IstVoll;
                    }
                    hatGeklappt = true;
                }
            }

            return hatGeklappt;
        }


        /// <summary>
        /// Fügt einen Identifier an das Ende des Auftrags an. Diese Funktion wandelt den Identifier hierbei an einen Wertbehafteten Identifier
        /// </summary>
        /// <param name="Id">abzufragenden Identifier</param>
        /// <returns>True bei erfolg. Wenn der Identifier nicht reinpasst der Auftrag mehr als 10 Elemente bekommen würde wird false</returns>
        public bool PushId(RenveniaIdentifier Id)
        {
            return PushId(new RenveniaIdWertPaar(Id));
        }


        /// <summary>
        /// Gibt an ob der Auftragsstring nach der Adressierung noch einen Identifier übernehmen kann.
        /// </summary>
        public bool KannIdHinzugefuegtWerden
        {
            get 
            {
                if (((AuftragsStatus == Status.Initialisiert) || (AuftragsStatus == Status.HatMindestensEineId)))
                {
                    return (true);
                }
                else
                {
                    return (false);
                }
            }
        }


        /// <summary>
        /// Gibt den momentan zusammgestellten CGI-String zurück, der das Idpacket wiedergibt.
        /// </summary>
        public override string GetAuftragsString()
        {
            // With an empty list, only the zip prefix (or an empty string) is returned.
            string Str = "";

            // bei gezippter Übertragung wird die Zip-Kennung vorangestellt
            if (GezipptUebertragen)
            {
                Str += ZipStringIdentifier;
            }

            lock (m_IdWertListe)
            {// lock um zu verhindern, dass ein neuer Identifier bereits hinzugefügt wird, ohne das der Auftrag abgeschlossen wird

            
                // jeden nicht letzten Identifier füge einen Datentrenner an.
                // Datenstring: z.B. 
                // ID0=INT=--813//ID0=INT=--814       <= 2 Idparamerter
                foreach (RenveniaIdWertPaar rIdentifier in m_IdWertListe)
                {
                    Str += rIdentifier.Id.ToString();
                    // Separators go between entries only, never after the last one.
                    if (!m_IdWertListe.Last.Value.Equals(rIdentifier))
                    {
                        Str += m_DatenTrennerString;
                    }
                }
            }

            return (Str);
        }


        /// <summary>
        /// Rezipiert die vom Gerät zurückgelieferten Ids in die RENVENIA-Datenbank
        /// </summary>
        /// <param name="AntwortStr">Die von der http-Schnittstelle zurückgelieferte Antwort als String</param>
        public override void PushAntwort(string AntwortStr)
        {
            // Each '.' here matches any single character. The value is matched lazily up to the
            // next "//" followed by an Id, or up to "</Wert>". For example,
            // "1.2.3.4.5=17//1.2.3.4.6=18</Wert>" yields the values "17" and "18".
            string regExMuster = "[0-9]{1,5}.[0-9]{1,5}.[0-9]{1,5}.[0-9]{1,5}.[0-9]{1,5}";
            System.Text.RegularExpressions.Regex rAntwortFormat =
                new System.Text.RegularExpressions.Regex("(?<ID>" + regExMuster + ")=(?<Data>.*?)(?=(" + m_DatenTrennerString + regExMuster + ")|</Wert>)");

            for (System.Text.RegularExpressions.Match rMatch = rAntwortFormat.Match(AntwortStr); rMatch.Success; rMatch = rMatch.NextMatch())
            {
                RenveniaIdentifier Id = new RenveniaIdentifier(rMatch.Groups["ID"].Value);
                string WertStr = rMatch.Groups["Data"].Value;
                // Ids received that are not in the list are ignored. Only the first matching pair
                // is updated.
                KopiereAntwortInIdliste(Id, WertStr);
            }
        }


        /// <summary>
        /// Kopiert die gelesenen Werte in die Liste der auszuwertenden Idwerte. Default löschmechanismus. Standard Id-Kommunikation
        /// </summary>
        /// <param name="id">Der Identifier der empfangen wurde</param>
        /// <param name="Wert">Der dazu empfangene Wert</param>
        protected virtual void KopiereAntwortInIdliste(RenveniaIdentifier id, string Wert)
        {
            // Sequenzielle Suche nach empfangener Id und anschließende Kopie 
            foreach (RenveniaIdWertPaar rPaar in m_IdWertListe)
            {
                if (rPaar.Id == id)
                {
                    rPaar.Wert = Wert;
                    rPaar.WertIstGueltig = true;
                    break;
                }
            }
        }



        /// <summary>
        /// Schreibt die gültigen Werte der Idliste in die Datenbank in der aktiven Datenbankverbindung.
        /// Ist der Auftraggeber ein Identifierpool, werden die Ids anschließend aus dem Pool entfernt.
        /// </summary>
        public override void SchreibeDatenInDatenbank()
        {
            // Wenn der Geber ein RenveniaIdentifierPool ist, werden die Ids nach dem Schreiben aus dem Pool entfernt
            RenveniaIdentifierPool iPool = null;
            if (this.AuftragGeber is RenveniaIdentifierPool)
            {
                iPool = this.AuftragGeber as RenveniaIdentifierPool;
            }

            // Alle gültigen Idwertpaerchen auslesen und in die Datenbank kopieren
            foreach (RenveniaIdWertPaar rIdWertPaar in m_IdWertListe)
            {
                // Nur Daten aus der Idliste in die Datenbank kopieren, welche auch mit gültigen Werten beschrieben wurden. D.h. Alle Ids wo der Identifier benutzt wurde und die Werte zurück geliefert wurden
                if (rIdWertPaar.WertIstGueltig)
                {
                    // Only pairs that received a value are written, and a new pair built from the
                    // entry is passed instead of the list entry.
                    Datenbankschnittstelle.SchreibeId(new RenveniaIdWertPaar(rIdWertPaar));
                }


                if (iPool != null)
                {
                    // The pool is emptied of every entry, including those without a valid value.
                    iPool.RemoveId(rIdWertPaar);
                }
            }
        }



        /// <summary>
        /// Reinigungsmechanismus der aktuell gesamten Ids. Daten müssen erhalten bleiben da die Normale KOmmunikation beim nächsten Durchlauf schreiben möchte
        /// </summary>
        public override void BereinigungNachFehler()
        {
            // Wenn der Geber ein RenveniaIdentifierPool ist, werden die Ids aus dem Pool entfernt
            if (this.AuftragGeber is RenveniaIdentifierPool)
            {
                RenveniaIdentifierPool iPool = this.AuftragGeber as RenveniaIdentifierPool;
                {
                    // Alle Idwertpaerchen aus dem Pool entfernen
                    foreach (RenveniaIdWertPaar rIdWertPaar in m_IdWertListe)
                    {
                        // The values are not written to the database. Only the pool is cleared,
                        // and the list itself is kept.
                        iPool.RemoveId(rIdWertPaar);
                    }
                }
            }


        }

        /// <summary>
        /// Erzeugt eine IdentifierUebertragungseinheit welche die standardmäßig konfigurierte Identifierkommunikation übernimmt
        /// </summary>
        public override RenveniaUebertragungsEinheit ErzeugeUebertragungseinheit()
        {
            return new RenveniaUebertragungsEinheitIdentifier(this);
        }
        #endregion
        #region Eigenschaften
        private LinkedList<RenveniaIdWertPaar> m_IdWertListe = new LinkedList<RenveniaIdWertPaar>();
        #endregion
    }
}
