using System;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;
using Renvenia.RenveniaBasics;

namespace Renvenia.RenveniaDatenbank
{
    /// <summary>
    /// Die lokale Id/Wert-Datenbank: hält zu jedem Identifier den zuletzt empfangenen Wert mit seinem Zeitstempel
    /// </summary>
    public class RenveniaDatenbankSchnittstelle
    {
        /// <summary>
        /// Ein Eintrag "Id=Wert" einer Antwort oder Datei; er endet vor dem nächsten "//Id" oder vor "&lt;/Wert&gt;"
        /// </summary>
        private static readonly Regex m_EintragsFormat = new Regex(
            @"(?<ID>[0-9]{1,5}\.[0-9]{1,5}\.[0-9]{1,5}\.[0-9]{1,5}\.[0-9]{1,5})=(?<Data>.*?)(?=(//[0-9]{1,5}\.[0-9]{1,5}\.[0-9]{1,5}\.[0-9]{1,5}\.[0-9]{1,5})|</Wert>)",
            RegexOptions.Singleline);

        /// <summary>
        /// Keyed by Id.ToString(), so two identifiers with the same text share one entry.
        /// </summary>
        private readonly Dictionary<string, RenveniaIdWertPaar> m_Werte = new Dictionary<string, RenveniaIdWertPaar>();

        /// <summary>
        /// Zeitpunkt der letzten Konfigurationsänderung des Gerätes: vorher geladene Konfigurationswerte sind nicht mehr aktuell
        /// </summary>
        public DateTime KonfigurationGueltigAb { get; set; }

        /// <summary>
        /// Speichert den Wert mit einem neuen, gültigen Zeitstempel
        /// </summary>
        public void SchreibeId(RenveniaIdWertPaar paar)
        {
            // A new pair is stored, not the caller's object, and stored entries are never changed
            // afterwards. This lets LeseId copy from an entry outside the lock.
            RenveniaIdWertPaar eintrag = new RenveniaIdWertPaar(paar.Id, paar.Wert, new RenveniaZeitstempel(), true);
            lock (m_Werte)
            {
                m_Werte[paar.Id.ToString()] = eintrag;
            }
        }

        /// <summary>
        /// Schreibt eine Konfigurationsdatei ("Id=Wert//Id=Wert...&lt;/Wert&gt;") als Werte des Moduls in die Datenbank
        /// </summary>
        public void SchreibeStream(Stream stream, int modulAdresse)
        {
            // The lazy Data group with the lookahead stops each value at the next "//Id" or
            // "</Wert>". A trailing entry with neither after it is not matched and is not stored.
            string inhalt = new StreamReader(stream).ReadToEnd();
            for (Match eintrag = m_EintragsFormat.Match(inhalt); eintrag.Success; eintrag = eintrag.NextMatch())
            {
                RenveniaIdentifier id = new RenveniaIdentifier(eintrag.Groups["ID"].Value);
                // Only function, object and their instances are taken from the file; the module
                // address always comes from the caller.
                RenveniaIdentifier modulId = new RenveniaIdentifier(modulAdresse, id.FunktionsId, id.FunktionsInstanz, id.ObjektId, id.ObjektInstanz);
                SchreibeId(new RenveniaIdWertPaar(modulId, eintrag.Groups["Data"].Value));
            }
        }

        /// <summary>
        /// Füllt Wert, Gültigkeit und Stempel aus der Datenbank; liefert false, wenn die Id nicht vorhanden ist.
        /// Ein aktueller Konfigurationswert veraltet nicht: er erhält den Stempel des Lesens
        /// </summary>
        public bool LeseId(RenveniaIdWertPaar paar)
        {
            RenveniaIdWertPaar eintrag;
            lock (m_Werte)
            {
                if (!m_Werte.TryGetValue(paar.Id.ToString(), out eintrag))
                {
                    return false;
                }
            }
            paar.Wert = eintrag.Wert;
            paar.WertIstGueltig = true;
            // A current configuration value gets a fresh stamp, so DatenWaechter does not request
            // it again. Process values and values older than KonfigurationGueltigAb keep their old
            // stamp and are re-requested.
            paar.Stempel = (paar.Id.IsProzesswert() || eintrag.Stempel.Stempel < KonfigurationGueltigAb) ? eintrag.Stempel : new RenveniaZeitstempel();
            return true;
        }
    }
}
