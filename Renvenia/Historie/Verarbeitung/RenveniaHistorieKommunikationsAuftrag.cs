/*
 * Fetches one block of recorded history lines for a single group from a device module: a first
 * request returns a job ID, and that ID is then polled until the device reports the data as ready.
 * StartKommunikation sends the request and its status handler reads the job ID and starts
 * AuftragPollen; the poll handler parses the XML answer into screen lines, removes surplus
 * same-second lines, spreads their milliseconds, marks the history ends and hands the lines to the
 * shared store. Any failed answer or unexpected state starts the whole cycle again from the
 * request. Status follows this cycle, and once data arrive the owning history job is set to
 * DatenEmpfangen.
 */
using System;
using System.Xml;
using System.IO;
using System.Text;
using Renvenia.FenroLix;
using Renvenia.RenveniaBasics;
using Renvenia.RenveniaKommunikation;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace Renvenia.Historie.Verarbeitung
{
    /// <summary>
    /// Each instance drives one request/poll cycle; it registers itself as both owner arguments of
    /// every communication job it creates.
    /// </summary>
    public class RenveniaHistorieKommunikationsAuftrag
    {
        /// <summary>
        /// Init is set by the constructor, AnfrageSenden by every (re)start of the request,
        /// AntwortPollen by every poll and Fertig only once received data have been handled, so a
        /// retry can move the state back to AnfrageSenden.
        /// </summary>
        public enum KommunikationsStatus
        {
            Init,
            AnfrageSenden,
            AntwortPollen,
            Fertig
        }

        /// <summary>
        /// The history job being served: it supplies the fetch type, time, zoom and cursor for the
        /// request and is set to DatenEmpfangen at the end.
        /// </summary>
        private RenveniaHistorieAuftrag m_HistorieAuftrag;
        /// <summary>
        /// Store that receives the parsed lines; its youngest and oldest lines also set the request
        /// time for forward and backward fetches and stand in as the end line when a fetch returns
        /// nothing.
        /// </summary>
        private RenveniaHistorieSpeicher m_Speicher;
        /// <summary>
        /// Sent as the group parameter and compared with the GroupIndex in the answer before any
        /// lines are stored.
        /// </summary>
        private int m_GruppenNummer;

        public KommunikationsStatus Status { get; private set; }
        /// <summary>
        /// Stays 0 until the first request answer is parsed; a missing Job-ID element leaves the
        /// previous value in place, and that value is what gets polled.
        /// </summary>
        public int JobId { get; private set; }

        public RenveniaHistorieKommunikationsAuftrag(RenveniaHistorieAuftrag HistorieAuftrag, int gruppenNummer, RenveniaHistorieSpeicher hSpeicher)
        {
            m_Speicher = hSpeicher;
            m_GruppenNummer = gruppenNummer;
            m_HistorieAuftrag = HistorieAuftrag;
            Status = KommunikationsStatus.Init;
            JobId = 0;
        }

        /// <summary>
        /// Can be called again from either handler after an error, each time creating a fresh
        /// string job; the previous job is unsubscribed and finished by the handler that called
        /// this.
        /// </summary>
        public void StartKommunikation()
        {
            // Auftrag
            RenveniaKommunikationsAuftragString kommunikationsAuftrag = new RenveniaKommunikationsAuftragString(this, this, RenveniaDeviceModultabelle.ModulAdresseLs600);
            kommunikationsAuftrag.PushCgiString(GetCgiAnfrageString());
            RenveniaKommunikationsVerwaltung.GetSchnittstelle.AddAuftrag(kommunikationsAuftrag);
            // The handler is attached before the job is released on the next line, so every status
            // change after the release reaches it.
            kommunikationsAuftrag.OnRenveniaAuftragsstatusAenderung += deviceAuftragsstart_OnRenveniaAuftragsstatusAenderung;
            kommunikationsAuftrag.AuftragsStatus = RenveniaKommunikationsAuftrag.Status.FreigegebenFuerKommunikation;
            Status = KommunikationsStatus.AnfrageSenden;
        }

        /// <summary>
        /// Reacts only to KommunikationAbgeschlossen; all other status changes of the request job
        /// are ignored.
        /// </summary>
        private void deviceAuftragsstart_OnRenveniaAuftragsstatusAenderung(RenveniaKommunikationsAuftrag sender)
        {
            if (sender.AuftragsStatus == RenveniaKommunikationsAuftrag.Status.KommunikationAbgeschlossen)
            {
                // On a failed exchange the request is simply sent again, with no count of
                // attempts.
                if (sender.AuftragsFehler != RenveniaKommunikationsAuftrag.Fehler.KeinFehler)
                {
                    if (RenveniaHistorieVerwaltung.HistorieLogLevel <= RenveniaHistorieVerwaltung.LogausgabeLevel.Info)
                    {
                        Logger.Instance.Warn("Historieauftrag wurde nicht korrekt beantwortet.");
                    }
                    StartKommunikation();
                }
                else
                {
                    // JobId auslesen
                    string antwort = ((RenveniaKommunikationsAuftragString)sender).Antwort;
                    // Takes the text between the Job-ID tags, e.g. "<Job-ID>17</Job-ID>" gives 17;
                    // Convert.ToInt32 throws if that text is not a whole number.
                    Regex r = new Regex("<Job-ID.*?>(?<JobId>.*?)</?Job-ID.*?>");
                    Match match = r.Match(antwort);
                    if (match.Success)
                    {
                        JobId = Convert.ToInt32(match.Groups["JobId"].Value);
                        if (RenveniaHistorieVerwaltung.HistorieLogLevel == RenveniaHistorieVerwaltung.LogausgabeLevel.Trace)
                        {
                            Logger.Instance.Debug("[H~] JobId = " + JobId);
                        }
                    }

                    // Stimmt die JobId nicht (also gleich -1), dann wird der Auftrag noch einmal ganz von vorne angefangen
                    if (JobId == -1)
                    {
                        // A job ID of -1 restarts the request; any other value, including an
                        // unchanged 0 when nothing matched, goes straight to polling.
                        if (RenveniaHistorieVerwaltung.HistorieLogLevel <= RenveniaHistorieVerwaltung.LogausgabeLevel.Warning)
                        {
                            Logger.Instance.Warn("Ungültige JobId bekommen. JobId = " + JobId + ".");
                        }
                        StartKommunikation();
                    }

                    // Abfragen, ob die Daten zur JobId bereit liegen
                    else AuftragPollen();
                }
                // Runs after the follow-up job has been started, so this finished request job
                // stops notifying and is marked Fertig regardless of which branch ran.
                sender.OnRenveniaAuftragsstatusAenderung -= deviceAuftragsstart_OnRenveniaAuftragsstatusAenderung;
                sender.AuftragsStatus = RenveniaKommunikationsAuftrag.Status.Fertig;
            }
        }

        /// <summary>
        /// Creates an XML file job whose stream is read by the poll handler; it is called again for
        /// every busy answer, so polling repeats until the state changes.
        /// </summary>
        private void AuftragPollen()
        {
            // Auftrag
            RenveniaKommunikationsAuftragXmlFile kommunikationsAuftrag = new RenveniaKommunikationsAuftragXmlFile(this, this, RenveniaDeviceModultabelle.ModulAdresseLs600, true);
            // The poll target is the job-ID query from GetCgiPollString.
            kommunikationsAuftrag.PushFileName(GetCgiPollString());
            RenveniaKommunikationsVerwaltung.GetSchnittstelle.AddAuftrag(kommunikationsAuftrag);
            kommunikationsAuftrag.OnRenveniaAuftragsstatusAenderung += pollAuftrag_OnRenveniaAuftragsstatusAenderung;
            kommunikationsAuftrag.AuftragsStatus = RenveniaKommunikationsAuftrag.Status.FreigegebenFuerKommunikation;
            Status = KommunikationsStatus.AntwortPollen;
        }

        /// <summary>
        /// Parses a completed poll answer and decides between storing the data, polling again or
        /// restarting with a new request.
        /// </summary>
        private void pollAuftrag_OnRenveniaAuftragsstatusAenderung(RenveniaKommunikationsAuftrag sender)
        {
            if (sender.AuftragsStatus == RenveniaKommunikationsAuftrag.Status.KommunikationAbgeschlossen)
            {
                // A failed poll does not retry the poll but starts over with a new request and
                // thus a new job ID.
                if (sender.AuftragsFehler != RenveniaKommunikationsAuftrag.Fehler.KeinFehler)
                {
                    if (RenveniaHistorieVerwaltung.HistorieLogLevel <= RenveniaHistorieVerwaltung.LogausgabeLevel.Info)
                    {
                        Logger.Instance.Warn("Polling wurde nicht korrekt beantwortet.");
                    }
                    StartKommunikation();
                }
                else
                {
                    // Daten aus Antwortstring auslesen
                    Stream ms = ((RenveniaKommunikationsAuftragXmlFile)sender).ioStream;

                    // Set only by a "ready" State; if the answer contains no State element it
                    // stays false and, with no error flagged, leads to another poll.
                    bool ready = false;
                    // These three keep -1 when their element is absent; -1 for the group means any
                    // group is accepted, and -1 in either data count selects the fallback end
                    // marking for search and zoom.
                    int group = -1;
                    int dataForward = -1;
                    int dataBackward = -1;

                    // Set for any State text other than "ready" or "busy", which makes the handler
                    // request a new job instead of polling again.
                    bool jobIdFehlerMelden = false;

                    StreamReader sr = new StreamReader(ms, System.Text.Encoding.UTF8);

                    LinkedList<RenveniaSchreiberBildschirmZeile> listeMitGueltigenZeilen = new LinkedList<RenveniaSchreiberBildschirmZeile>();
                    using (XmlReader xmlAntwort = XmlReader.Create(sr))
                    {
                        // Alle Nodes durchgehen.
                        while (xmlAntwort.Read())
                        {
                            // Both readers and the stream are closed at the end of the success
                            // path; XmlReader.Create over the StreamReader does not close it by
                            // default, hence the separate Close calls.
                            if ((xmlAntwort.NodeType == XmlNodeType.Element) && (xmlAntwort.Name == "State"))
                            {
                                xmlAntwort.MoveToContent();
                                string state = xmlAntwort.ReadElementContentAsString();
                                if (RenveniaHistorieVerwaltung.HistorieLogLevel == RenveniaHistorieVerwaltung.LogausgabeLevel.Trace)
                                {
                                    Logger.Instance.Debug("[H~] State = " + state);
                                }
                                // Comparison is exact and case-sensitive, so e.g. "Ready" counts
                                // as an unknown state.
                                switch (state)
                                {
                                    case "ready":
                                        ready = true;
                                        break;

                                    case "busy":
                                        ready = false;
                                        break;

                                    default:
                                        jobIdFehlerMelden = true;
                                        break;
                                }

                                // A non-ready state ends parsing at once, so Line elements are
                                // only read when "ready" appeared before them.
                                if (!ready)
                                {
                                    break;
                                }
                            }
                            else if ((xmlAntwort.NodeType == XmlNodeType.Element) && (xmlAntwort.Name == "GroupIndex"))
                            {
                                xmlAntwort.MoveToContent();
                                group = xmlAntwort.ReadElementContentAsInt();
                                if (RenveniaHistorieVerwaltung.HistorieLogLevel == RenveniaHistorieVerwaltung.LogausgabeLevel.Trace)
                                {
                                    Logger.Instance.Debug("[H~] GroupIndex = " + group);
                                }
                            }
                            else if ((xmlAntwort.NodeType == XmlNodeType.Element) && (xmlAntwort.Name == "DataForward"))
                            {
                                xmlAntwort.MoveToContent();
                                dataForward = xmlAntwort.ReadElementContentAsInt();
                                if (RenveniaHistorieVerwaltung.HistorieLogLevel == RenveniaHistorieVerwaltung.LogausgabeLevel.Trace)
                                {
                                    Logger.Instance.Debug("[H~] DataForward = " + dataForward);
                                }
                            }
                            else if ((xmlAntwort.NodeType == XmlNodeType.Element) && (xmlAntwort.Name == "DataBackward"))
                            {
                                xmlAntwort.MoveToContent();
                                dataBackward = xmlAntwort.ReadElementContentAsInt();
                                if (RenveniaHistorieVerwaltung.HistorieLogLevel == RenveniaHistorieVerwaltung.LogausgabeLevel.Trace)
                                {
                                    Logger.Instance.Debug("[H~] DataBackward = " + dataBackward);
                                }
                            }
                            else if ((xmlAntwort.NodeType == XmlNodeType.Element) && (xmlAntwort.Name == "Line"))
                            {
                                // Read Timestamp
                                int timestamp = Convert.ToInt32(xmlAntwort.GetAttribute("Timestamp"));
                                // The Timestamp attribute must be a whole number; an absent
                                // attribute makes Convert.ToInt32 return 0 and a non-numeric one
                                // throws.
                                RenveniaDatumUhrzeit zeitstempel = new RenveniaDatumUhrzeit(timestamp, true);

                                RenveniaSchreiberBildschirmZeile bildschirmZeile = new RenveniaSchreiberBildschirmZeile(zeitstempel);

                                // Alle nötigen Attribute mit nicht-gültigen Werten erstellen
                                for (int i = 0; i < 6; i++)
                                {
                                    // Six analog and six binary slots are pre-filled so the Index
                                    // attributes below can assign by position; an index outside 0
                                    // to 5 throws from the List indexer, and channels not present
                                    // in the line keep 0.0, false and null attributes.
                                    bildschirmZeile.AnalogWert.Add(0.0);
                                    bildschirmZeile.AnalogAttribute.Add(null);
                                }
                                for (int i = 0; i < 6; i++)
                                {
                                    bildschirmZeile.BinaerWert.Add(false);
                                    bildschirmZeile.BinaerAttribute.Add(null);
                                }

                                // Reads forward inside the current Line until its end tag;
                                // attributes are read from each element itself, so nested content
                                // is not needed.
                                while (xmlAntwort.Read())
                                {
                                    if ((xmlAntwort.NodeType == XmlNodeType.Element) && (xmlAntwort.Name == "Group"))
                                    {
                                        // The Attributes value is parsed as an unsigned 64-bit
                                        // number; a missing attribute gives 0 and a negative or
                                        // non-numeric one throws.
                                        UInt64 attribut = Convert.ToUInt64(xmlAntwort.GetAttribute("Attributes"));
                                        bildschirmZeile.GruppenAttribute = new RenveniaSchreiberGruppenAttribute(attribut);
                                    }
                                    else if ((xmlAntwort.NodeType == XmlNodeType.Element) && (xmlAntwort.Name == "Analog"))
                                    {
                                        int index = Convert.ToInt32(xmlAntwort.GetAttribute("Index"));
                                        double messwert = RenveniaStringWandlungen.ConvertStringToDouble(xmlAntwort.GetAttribute("Value"));
                                        UInt64 attribute = Convert.ToUInt64(xmlAntwort.GetAttribute("Attributes"));

                                        // Value text goes through the project's own string
                                        // conversion rather than a culture-specific parse.
                                        bildschirmZeile.AnalogWert[index] = messwert;
                                        bildschirmZeile.AnalogAttribute[index] = new RenveniaSchreiberAnalogAttribute(attribute);
                                    }
                                    else if ((xmlAntwort.NodeType == XmlNodeType.Element) && (xmlAntwort.Name == "Binary"))
                                    {
                                        int index = Convert.ToInt32(xmlAntwort.GetAttribute("Index"));
                                        string state = xmlAntwort.GetAttribute("State");
                                        UInt64 attribute = Convert.ToUInt64(xmlAntwort.GetAttribute("Attributes"));

                                        // Only the exact text "1" counts as set; "0", "true" or a
                                        // missing State attribute all give false.
                                        bildschirmZeile.BinaerWert[index] = (state == "1");
                                        bildschirmZeile.BinaerAttribute[index] = new RenveniaSchreiberBinaerAttribute(attribute);
                                    }
                                    else if ((xmlAntwort.NodeType == XmlNodeType.EndElement) && (xmlAntwort.Name == "Line"))
                                    {
                                        // Ends the inner loop only; the completed line is then
                                        // appended, so lines keep the order in which the device
                                        // sent them.
                                        break;
                                    }
                                }
                                // Zeile zur Liste der Zeilenbilddaten hinzufügen.
                                listeMitGueltigenZeilen.AddLast(bildschirmZeile);
                            }
                            else if ((xmlAntwort.NodeType == XmlNodeType.EndElement) && (xmlAntwort.Name == "RecordedLines"))
                            {
                                // Stops at the end of RecordedLines so nothing after that element
                                // is read.
                                break;
                            }
                        }
                    }

                    // Ist die Box noch ...
                    if (ready)
                    {
                        // Must run before the millisecond correction: it leaves at most eight
                        // lines per timestamp, and the correction only has eight 125 ms slots per
                        // second.
                        int anzahlDoppelteZeitstempel = DoppelteZeitstempelEntfernen(listeMitGueltigenZeilen);

                        // Runs after duplicates are removed and before the ends are marked, so the
                        // stored lines carry their corrected times.
                        HighspeedIntervallKorrektur(listeMitGueltigenZeilen);

                        // The number of removed duplicates is passed on so a first fetch that lost
                        // lines here is not mistaken for a short history.
                        AnfangUndEndeMarkieren(listeMitGueltigenZeilen, dataBackward, dataForward, anzahlDoppelteZeitstempel);

                        // ... und liegen die Daten zur JobId vor, dann werden sie abgespeichert
                        if ((group == -1) || (m_GruppenNummer == group))
                        {
                            // Lines are pushed one by one in list order; when the group does not
                            // match they are dropped, but the job is still completed below.
                            foreach (RenveniaSchreiberBildschirmZeile gueltigeZeile in listeMitGueltigenZeilen)
                            {
                                m_Speicher.pushBildschirmZeile(gueltigeZeile);
                            }
                        }
                        else
                        {
                            if (RenveniaHistorieVerwaltung.HistorieLogLevel <= RenveniaHistorieVerwaltung.LogausgabeLevel.Info)
                            {
                                Logger.Instance.Debug("[H!] Empfangene Daten passen nicht zur Gruppe!");
                            }
                        }

                        // Status becomes Fertig and the history job DatenEmpfangen even when the
                        // received group did not match and nothing was stored.
                        Status = KommunikationsStatus.Fertig;
                        // An exception thrown while marking the ends above leaves this line, the
                        // Close calls and the unsubscribe unreached.
                        m_HistorieAuftrag.Status = RenveniaHistorieAuftrag.HistorieAuftagsstatus.DatenEmpfangen;
                    }
                    else
                    {
                        // An unknown state starts over with a new request, whereas busy or no
                        // state at all polls the same job ID again.
                        if (jobIdFehlerMelden == true)
                        {
                            StartKommunikation();
                        }
                        else
                        {
                            // ... und liegen die Daten zur JobId noch nicht vor, dann wird einfach noch einmal gepollt
                            AuftragPollen();
                        }
                    }

                    // Closed only on the success path of the exchange; the failure branch above
                    // does not open the stream.
                    sr.Close();
                    ms.Close();
                }
                // Whatever branch ran, this poll job stops notifying and is marked Fertig; a
                // follow-up job, if any, was already started.
                sender.OnRenveniaAuftragsstatusAenderung -= pollAuftrag_OnRenveniaAuftragsstatusAenderung;
                sender.AuftragsStatus = RenveniaKommunikationsAuftrag.Status.Fertig;
            }
        }

        /// <summary>
        /// Keeps at most eight lines per run of equal consecutive timestamps and returns how many
        /// were removed; lines are collected first and removed after the loop because the list
        /// cannot change while it is enumerated.
        /// </summary>
        private Int32 DoppelteZeitstempelEntfernen(LinkedList<RenveniaSchreiberBildschirmZeile> empfangeneZeilen)
        {
            RenveniaDatumUhrzeit letzterZeitstempel = new RenveniaDatumUhrzeit();
            int zeitstempelAnzahl = 0;
            List<RenveniaSchreiberBildschirmZeile> uebrigeZeilenZumLoeschen = new List<RenveniaSchreiberBildschirmZeile>();
            foreach (RenveniaSchreiberBildschirmZeile zeile in empfangeneZeilen)
            {
                // Only consecutive lines are compared; the starting value is a default-constructed
                // timestamp, so the first line normally starts a new run with count 0.
                if (zeile.Zeitstempel == letzterZeitstempel)
                {
                    // The first line of a run has count 0, so the ninth and every later equal line
                    // reach 8 or more: for ten lines with one timestamp, lines nine and ten are
                    // removed and a warning is logged for each.
                    if (++zeitstempelAnzahl >= 8)
                    {
                        Logger.Instance.Warn("[H!] Mehr als 8 Zeitstempel zu einer Sekunde!");
                        uebrigeZeilenZumLoeschen.Add(zeile);
                    }
                }
                else
                {
                    zeitstempelAnzahl = 0;
                    letzterZeitstempel = zeile.Zeitstempel;
                }
            }
            // alle entfernen
            int anzahlGeloeschterZeilen = uebrigeZeilenZumLoeschen.Count;
            // LinkedList.Remove deletes the first node holding that line, so each collected line
            // is removed once.
            foreach (RenveniaSchreiberBildschirmZeile zeile in uebrigeZeilenZumLoeschen)
            {
                empfangeneZeilen.Remove(zeile);
            }
            // Returned count is used by the caller to allow for removed lines on a first fetch.
            return anzahlGeloeschterZeilen;
        }

        /// <summary>
        /// Sets isLetzteGueltigeZeile on the line that bounds the recorded history, depending on
        /// the fetch type; with 640 or more lines nothing is marked and only the count is logged.
        /// </summary>
        private void AnfangUndEndeMarkieren(LinkedList<RenveniaSchreiberBildschirmZeile> listeMitGueltigenZeilen, int dataBackward, int dataForward, int anzahlDoppelteZeitstempel)
        {
            int gueltigeZeilenAnzahl = listeMitGueltigenZeilen.Count;

            // Wenn weniger als 640 gültige Zeilen empfangen werden, ist mit Sicherheit das Historienende erreicht
            if (gueltigeZeilenAnzahl < 640)
            {
                // Fewer lines than the 640 requested means the history ran out in the fetch
                // direction; the first list line is the young end for forward fetches and the last
                // list line the old end for backward fetches.
                if (m_HistorieAuftrag.Auftragsart == RenveniaHistorieAuftrag.HistorieAuftragsart.VorwaertsAbruf)
                {
                    // In allen Einzelcursorkonstellationen muss auf jeden fall der juengste Zeitstempel als Ende markiert werden.
                    if (gueltigeZeilenAnzahl == 0) // <-- zumindest wenn alle empfangenen Daten leer sind.
                    {
                        // With no lines at all, the youngest line already in the store is marked
                        // instead.
                        m_Speicher.getJuengsteZeile().isLetzteGueltigeZeile = true;
                    }
                    else
                    {
                        listeMitGueltigenZeilen.First.Value.isLetzteGueltigeZeile = true; // <-- Standardfall
                    }

                    if (RenveniaHistorieVerwaltung.HistorieLogLevel == RenveniaHistorieVerwaltung.LogausgabeLevel.Trace)
                    {
                        Logger.Instance.Debug("[H~] Oberes Ende erkannt!");
                    }
                }
                else if (m_HistorieAuftrag.Auftragsart == RenveniaHistorieAuftrag.HistorieAuftragsart.RueckwaertsAbruf)
                {
                    // In allen Einzelcursorkonstellationen muss auf jeden fall der aelteste Zeitstempel als Ende markiert werden.
                    if (gueltigeZeilenAnzahl == 0)  // <-- zumindest wenn alle empfangenen Daten leer sind.
                    {
                        // Same fallback for backward fetches, using the oldest stored line.
                        m_Speicher.getAeltesteZeile().isLetzteGueltigeZeile = true;
                    }
                    else
                    {
                        listeMitGueltigenZeilen.Last.Value.isLetzteGueltigeZeile = true; // <-- Standardfall
                    }

                    if (RenveniaHistorieVerwaltung.HistorieLogLevel == RenveniaHistorieVerwaltung.LogausgabeLevel.Trace)
                    {
                        Logger.Instance.Debug("[H~] Unteres Ende erkannt!");
                    }
                }
                else if (m_HistorieAuftrag.Auftragsart == RenveniaHistorieAuftrag.HistorieAuftragsart.Erstabruf)
                {
                    // A first fetch with no lines throws; the exception leaves the poll handler.
                    if (gueltigeZeilenAnzahl == 0) // <-- Wenn alle empfangenen Daten leer sind.
                    {
                        // Wahrscheinlicher Grund dafür ist eine Konfigänderung.
                        throw new NotSupportedException("Keine gültigen Zeilen bei Erstabruf. Konfigänderung?");
                    }
                    else
                        if (gueltigeZeilenAnzahl < (640 - anzahlDoppelteZeitstempel))
                        {
                            // Removed duplicates are subtracted first: with 5 duplicates removed,
                            // 635 lines are not a short history, while 630 lines mark the last
                            // one.
                            listeMitGueltigenZeilen.Last.Value.isLetzteGueltigeZeile = true;
                        }

                    if (RenveniaHistorieVerwaltung.HistorieLogLevel == RenveniaHistorieVerwaltung.LogausgabeLevel.Trace)
                    {
                        Logger.Instance.Debug("[H~] Erstabruf mit halb vollem Display!");
                    }
                }
                else if ((m_HistorieAuftrag.Auftragsart == RenveniaHistorieAuftrag.HistorieAuftragsart.Suchen) || (m_HistorieAuftrag.Auftragsart == RenveniaHistorieAuftrag.HistorieAuftragsart.Zoom))
                {
                    // Diese Variante wird aktiv gesucht, weil sie nicht ohne Gegenseite so einfach zu erkennen ist.
                    // Das "untere" bzw "obere" Ende eines Suchen Auftrages wird zwar schon erkannt, weil es sich aPriori
                    // um einen Bereichsabruf handelt. Aber beim Zoomen ist an dieser Stelle eine genauere Suche angebracht.

                    int cursorPositionFromTop = m_HistorieAuftrag.CursorPosition.Position;
                    // With a cursor position of 200 this gives 440 lines below the cursor, and the
                    // next line gives back 200 lines above it.
                    int cursorPositionFromDown = 640 - cursorPositionFromTop;
                    int numberOfLinesFromTop = 640 - cursorPositionFromDown;

                    if (gueltigeZeilenAnzahl == 0) // <-- wenn alle empfangenen Daten leer sind.
                    {
                        throw new NotSupportedException("Keine gültigen Zeilen bei Suche.");
                    }
                    else
                    {
                        // Falls dataBackward und dataForward vorhanden sind, lässt sich das Ende ohne Gegenstelle erkennen.
                        if ((dataBackward != -1) && (dataForward != -1))
                        {
                            // Fewer older lines than the display holds below the cursor means the
                            // old end lies in this block, e.g. 300 older lines against 440 below.
                            if (dataBackward < cursorPositionFromDown)
                            {
                                listeMitGueltigenZeilen.Last.Value.isLetzteGueltigeZeile = true;

                                if (RenveniaHistorieVerwaltung.HistorieLogLevel == RenveniaHistorieVerwaltung.LogausgabeLevel.Trace)
                                {
                                    Logger.Instance.Debug("[H~] Unteres Ende erkannt!");
                                }
                            }

                            // Likewise, fewer younger lines than lines above the cursor marks the
                            // first line as the young end; both ends can be marked at once.
                            if (dataForward < numberOfLinesFromTop)
                            {
                                listeMitGueltigenZeilen.First.Value.isLetzteGueltigeZeile = true;

                                if (RenveniaHistorieVerwaltung.HistorieLogLevel == RenveniaHistorieVerwaltung.LogausgabeLevel.Trace)
                                {
                                    Logger.Instance.Debug("[H~] Oberes Ende erkannt!");
                                }
                            }
                        }
                        else
                        {
                            // Versionen kleiner 323.01.04 liefern weder dataForward noch dataBackward. Da die Onlinevisualiserung seit der 326 mit zu 
                            // diesen Gerätesofrwareversionen kompatibel sein soll, wird zur Markierung des Ende bei Zoom und Suchen das letzte bzw.
                            // erste im Display und/oder der letzte bzw. erste empfangene Zeitstempel als Ende markiert.
                            listeMitGueltigenZeilen.First.Value.isLetzteGueltigeZeile = true;
                            // Without both counts, both the first and the last received line are
                            // marked as ends.
                            listeMitGueltigenZeilen.Last.Value.isLetzteGueltigeZeile = true;
                            if (RenveniaHistorieVerwaltung.HistorieLogLevel == RenveniaHistorieVerwaltung.LogausgabeLevel.Trace)
                                Logger.Instance.Debug("[H~] Oberes und/oder unteres Ende erkannt!");
                            Logger.Info("Version < 323.01.04! Historie Ende kann nicht ermittelt werden");
                        }
                    }
                }
                else
                {
                    // Any other fetch type with fewer than 640 lines is not handled and throws.
                    throw new NotSupportedException("Weniger als " + 640 + " gültige Zeilen in '" + m_HistorieAuftrag.Auftragsart + "' gefunden!");
                }
            }

            if (RenveniaHistorieVerwaltung.HistorieLogLevel <= RenveniaHistorieVerwaltung.LogausgabeLevel.Trace)
            {
                Logger.Instance.Debug("[H~] Anzahl empfangener, gültiger Zeilen: " + gueltigeZeilenAnzahl);
            }
        }

        /// <summary>
        /// Spreads lines that share one whole second over 125 ms steps: a run of eight lines gets
        /// 875, 750, 625, 500, 375, 250, 125 and 0 ms in list order. The null check only guards the
        /// list itself.
        /// </summary>
        private void HighspeedIntervallKorrektur(LinkedList<RenveniaSchreiberBildschirmZeile> zeilenListe)
        {
            if (zeilenListe != null)
            {
                // 125 ms is one eighth of a second, matching the eight lines per second left by
                // DoppelteZeitstempelEntfernen.
                TimeSpan highspeedIntervall = new TimeSpan(0, 0, 0, 0, 125);
                // The running offset starts at 875 ms, the value given to the first line of each
                // same-second run.
                TimeSpan timestampMilliseconds = new TimeSpan(0, 0, 0, 1) - highspeedIntervall;
                RenveniaSchreiberBildschirmZeile letzteZeile = null;

                foreach (RenveniaSchreiberBildschirmZeile zeile in zeilenListe)
                {
                    // The first line has no predecessor, so it is only remembered as letzteZeile.
                    if (!zeile.Equals(zeilenListe.First.Value))
                    {
                        if ((letzteZeile.Zeitstempel.DatumUhrzeit.Hour == zeile.Zeitstempel.DatumUhrzeit.Hour) &&
                            (letzteZeile.Zeitstempel.DatumUhrzeit.Minute == zeile.Zeitstempel.DatumUhrzeit.Minute) &&
                            (letzteZeile.Zeitstempel.DatumUhrzeit.Second == zeile.Zeitstempel.DatumUhrzeit.Second))
                        {
                            // Only hour, minute and second are compared; a predecessor still at 0
                            // ms is the start of a run, so it receives 875 ms and the offset is
                            // reset.
                            if (letzteZeile.Zeitstempel.DatumUhrzeit.Millisecond == 0)
                            {
                                // After this the predecessor no longer reads 0 ms, so later lines
                                // of the same run only step the offset down.
                                letzteZeile.AddMillisekunden(875);
                                timestampMilliseconds = new TimeSpan(0, 0, 0, 1) - highspeedIntervall;
                            }
                            // The current line gets the offset less one step: 750 ms after a run
                            // start, then 625, and so on down to 0.
                            timestampMilliseconds -= highspeedIntervall;
                            zeile.AddMillisekunden(timestampMilliseconds.Milliseconds);
                        }
                        else
                        {
                            // A new second resets the offset so the next run starts again at 875
                            // ms.
                            timestampMilliseconds = new TimeSpan(0, 0, 0, 1) - highspeedIntervall;
                        }
                    }
                    letzteZeile = zeile;
                }
            }
        }

        /// <summary>
        /// Widens the range held in min and max to include wert; only one bound can change per
        /// call, since the lower check runs only when wert does not exceed max.
        /// </summary>
        private void PruefeMinMaxGrenze(int wert, ref int min, ref int max)
        {
            if (wert > max)
            {
                max = wert;
            }
            else if (wert < min)
            {
                min = wert;
            }
        }

        private string GetCgiAnfrageString()
        {
            // Builds the request query, e.g. for group 2 and a forward fetch
            // "history.xml&group=2&num=640&id=0&time=…&zoom=…&cursor=…", always asking for 640
            // lines.
            string url = "";

            // Group
            url += "history.xml" + "&group=" + m_GruppenNummer;

            // Anzahl Zeilen
            url += "&num=" + 640;

            url += "&id=";
            // Fetch types map to the ids 0 to 4 shown; any other type leaves id empty.
            switch (m_HistorieAuftrag.Auftragsart)
            {
                case RenveniaHistorieAuftrag.HistorieAuftragsart.VorwaertsAbruf:
                    url += 0.ToString();
                    break;
                case RenveniaHistorieAuftrag.HistorieAuftragsart.RueckwaertsAbruf:
                    url += 1.ToString();
                    break;
                case RenveniaHistorieAuftrag.HistorieAuftragsart.Zoom:
                    url += 2.ToString();
                    break;
                case RenveniaHistorieAuftrag.HistorieAuftragsart.Erstabruf:
                    url += 3.ToString();
                    break;
                case RenveniaHistorieAuftrag.HistorieAuftragsart.Suchen:
                    url += 4.ToString();
                    break;
                default:
                    break;
            }

            url += "&time=";
            if (m_HistorieAuftrag.Auftragsart == RenveniaHistorieAuftrag.HistorieAuftragsart.VorwaertsAbruf)
            {
                // Forward fetches start from the youngest stored line with its milliseconds
                // dropped, so lines given sub-second offsets by the correction are asked for by
                // whole second.
                url += m_Speicher.getJuengsteZeile().ZeitstempelOhneMillisekunden.getRenveniaTimeString();
            }
            else if (m_HistorieAuftrag.Auftragsart == RenveniaHistorieAuftrag.HistorieAuftragsart.RueckwaertsAbruf)
            {
                // Backward fetches use the oldest stored line's full timestamp, while first fetch,
                // search and zoom use the time carried by the history job.
                url += m_Speicher.getAeltesteZeile().Zeitstempel.getRenveniaTimeString();
            }
            else
            {
                url += m_HistorieAuftrag.Zeitpunkt.getRenveniaTimeString();
            }
            // Zoom factor and cursor position are always sent; the cursor is the same value used
            // for search and zoom end detection.
            url += "&zoom=" + m_HistorieAuftrag.Zoomfaktor.GetRenveniaFaktor() + "&cursor=" + m_HistorieAuftrag.CursorPosition.Position;

            return url;
        }

        /// <summary>
        /// Builds the poll query from the current job ID, e.g. "getRecorderData.xml&amp;Job-ID=17".
        /// </summary>
        private string GetCgiPollString()
        {
            return "getRecorderData.xml&Job-ID=" + JobId;
        }
    }
}
