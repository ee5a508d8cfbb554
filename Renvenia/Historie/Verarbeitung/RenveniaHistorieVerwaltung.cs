/*
 * Runs a background worker that processes a queue of history orders for one group against a
 * RenveniaHistorieSpeicher. Callers add orders with PushAuftrag. Work polls the queue every 50 ms
 * under a lock and handles the first order on each pass until its status is Fertig, then removes
 * it. AuftragAbarbeiten sends a Neu order with the memory to RenveniaHistorieKommunikation; once
 * the status is DatenEmpfangen, it builds the screen from memory, reports it through the order's
 * delegate, or puts a follow-up order in front. A CloseHistorie order anywhere in the queue stops
 * the worker, and each finished VorwaertsAbruf queues a memory trim.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using Renvenia.FenroLix;
using Renvenia.RenveniaBasics;

namespace Renvenia.Historie.Verarbeitung
{
   public class RenveniaHistorieVerwaltung
   {
      #region Datenobjekte

      /// <summary>
      /// Der Arbeitsthread der Historienverwaltung
      /// </summary>
      private Thread m_WorkThreat;

      /// <summary>
      /// Die Nummer der Gruppe für die die Schreiberklasse arbeiten soll.
      /// </summary>
      public int GruppenNummer { get; private set; }

      /// <summary>
      /// Das Historienkommunikationsobjekt
      /// </summary>
      private RenveniaHistorieKommunikation m_Kommunikation = new RenveniaHistorieKommunikation();
      /// <summary>
      /// Der Speicher für die Bildschirminhalte
      /// </summary>
      private RenveniaHistorieSpeicher m_Speicher = new RenveniaHistorieSpeicher();

      /// <summary>
      /// Die Liste mit den Historischen Aufträgen
      /// </summary>
      LinkedList<RenveniaHistorieAuftrag> m_AuftragsListe = new LinkedList<RenveniaHistorieAuftrag>();

      /// <summary>
      /// Loop condition for Work; CloseHistorie clears it, although Work also returns right after
      /// calling CloseHistorie.
      /// </summary>
      private bool m_bRunArbeitsschleife = true;

      /// <summary>
      /// Shared by all instances and by RenveniaHistorieSpeicher. A check HistorieLogLevel &lt;= X
      /// logs when the configured level is X or finer, so the default Warning suppresses Info and
      /// Trace output.
      /// </summary>
      public static LogausgabeLevel HistorieLogLevel = LogausgabeLevel.Warning;

      /// <summary>
      /// Ordered from most to least verbose, so numeric comparisons act as thresholds.
      /// </summary>
      public enum LogausgabeLevel
      {
         Trace = 0,
         Info = 1,
         Warning = 2,
         Error = 3
      }

      #endregion

      #region Konstruktion / Destruktion

      /// <summary>
      /// The worker thread starts inside the constructor, so orders can be pushed as soon as the
      /// object exists.
      /// </summary>
      public RenveniaHistorieVerwaltung(int gruppenNummer)
      {
         GruppenNummer = gruppenNummer;

         ThreadStart startArbeitsschleife = new ThreadStart(Work);
         this.m_WorkThreat = new Thread(startArbeitsschleife);
         m_WorkThreat.Name = "HistorieVerwaltung";
         m_WorkThreat.IsBackground = true;    // endet mit dem Programm
         m_WorkThreat.Start();
      }

      #endregion

      #region Methoden und Eigenschaften

      /// <summary>
      /// Adds an order under the queue lock. A CloseHistorie order goes to the front when other
      /// orders are queued, but Work detects it at any position.
      /// </summary>
      public void PushAuftrag(RenveniaHistorieAuftrag auftrag)
      {
         lock (this.m_AuftragsListe)
         {
            if (m_AuftragsListe.Count == 0)
            {
               m_AuftragsListe.AddLast(auftrag);
            }
            else
            {
               if (auftrag.Auftragsart == RenveniaHistorieAuftrag.HistorieAuftragsart.CloseHistorie)
               {
                  m_AuftragsListe.AddFirst(auftrag);
               }
               else
               {

                  m_AuftragsListe.AddLast(auftrag);
                  if (RenveniaHistorieVerwaltung.HistorieLogLevel <= RenveniaHistorieVerwaltung.LogausgabeLevel.Info)
                  {
                     Renvenia.FenroLix.Logger.Instance.Debug("[Hv] " + m_AuftragsListe.Count +
                                                                " Aufträge in der Liste!");
                  }
               }
            }
         }
      }

      /// <summary>
      /// Es wird ein Auftrag nachzuladen eingestellt. Dieser Auftrag kommt darf nicht am Ende der Liste angehängt
      /// werden, denn der Auftrag vor dem Nachladen könnte fehlschlagen.
      /// </summary>
      /// <param name="auftrag"></param>
      private void PushNachladeauftrag(RenveniaHistorieAuftrag auftrag)
      {
         // Follow-up orders go in front, so the worker handles them before it returns to the order
         // that produced them.
         lock (this.m_AuftragsListe)
         {
            m_AuftragsListe.AddFirst(auftrag);
         }
      }


      /// <summary>
      /// Polling loop. Each pass holds the lock while it scans for a close request, then looks only
      /// at the first order: a Fertig order is removed, and any other order is processed once. That
      /// order stays first and is processed again every 50 ms until a pass leaves it Fertig.
      /// </summary>
      private void Work()
      {
         while (m_bRunArbeitsschleife)
         {

            // The emptiness test runs before the lock is taken; the lock then covers the scan and
            // the processing of the first order.
            if (m_AuftragsListe.Count != 0)
            {
               lock (this.m_AuftragsListe)
               {
                  // A close request anywhere in the queue takes precedence over pending work; the
                  // worker returns and its thread ends.
                  foreach (RenveniaHistorieAuftrag item in m_AuftragsListe)
                  {
                     if (item.Auftragsart == RenveniaHistorieAuftrag.HistorieAuftragsart.CloseHistorie)
                     {
                        CloseHistorie();
                        return;
                     }
                  }

                  // Only the head is worked on; the lock is reentrant for the same thread, so
                  // PushAuftrag and PushNachladeauftrag can be called from inside this block.
                  RenveniaHistorieAuftrag auftrag = m_AuftragsListe.First.Value;
                  if (auftrag.Status == RenveniaHistorieAuftrag.HistorieAuftagsstatus.Fertig)
                  {
                     // Es gibt im Array keinen Auftrag an dessen Index wir Fertig sind
                     // Im nächsten Durchlauf wird der nächste Auftrag abgearbeitet
                     m_AuftragsListe.Remove(auftrag);

                     // After a finished forward fetch, a GarbageCollection order is appended, so
                     // the trim runs after any orders already waiting.
                     if(auftrag.Auftragsart == RenveniaHistorieAuftrag.HistorieAuftragsart.VorwaertsAbruf)
                     {
                        PushAuftrag(new RenveniaHistorieAuftrag(RenveniaHistorieAuftrag.HistorieAuftragsart.GarbageCollection,
                                                            null,
                                                            null,
                                                            null,
                                                            null,
                                                            null));
                     }
                  }
                  else
                  {
                     // GarbageCollection orders are handled directly and finish in a single pass.
                     if (auftrag.Auftragsart == RenveniaHistorieAuftrag.HistorieAuftragsart.GarbageCollection)
                     {
                        SpeicherGarbageCollection(auftrag);
                     }
                     else
                     {
                        AuftragAbarbeiten(auftrag);
                     }
                  }
               }
            }
            // Poll interval; with an empty queue the loop only sleeps.
            Thread.Sleep(50);
         }
      }

      /// <summary>
      /// Moves an order one step on, based on its status and kind. In Neu, it removes the upper end
      /// marker, clears the memory for Erstabruf, Zoom and Suchen, and sends a data request.
      /// Directional fetches first try the memory. In DatenEmpfangen, it builds a window. Other
      /// statuses, such as DatenAngefordert, yield no content and no follow-up, so the order waits
      /// for the next pass.
      /// </summary>
      private void AuftragAbarbeiten(RenveniaHistorieAuftrag auftrag)
      {
         RenveniaHistorieAuftrag auftragsEmpfehlung = null;

         if (auftrag.Status == RenveniaHistorieAuftrag.HistorieAuftagsstatus.Neu)
         {
            // Lets a new request reach beyond the previously youngest line, because getBildschim
            // stops at a marked edge.
            m_Speicher.obereEndekennungEntfernen();
         }

         RenveniaSchreiberBildschirmInhalt inhalt = null;
         switch (auftrag.Auftragsart)
         {
            case RenveniaHistorieAuftrag.HistorieAuftragsart.Erstabruf:
            case RenveniaHistorieAuftrag.HistorieAuftragsart.Zoom:
            case RenveniaHistorieAuftrag.HistorieAuftragsart.Suchen:

               // A new Erstabruf, Zoom or Suchen starts from an empty memory; the window is built
               // only after the status reaches DatenEmpfangen.
               if (auftrag.Status == RenveniaHistorieAuftrag.HistorieAuftagsstatus.Neu)
               {
                  // Speicher löschen
                  m_Speicher = new RenveniaHistorieSpeicher();
                  
                  if (RenveniaHistorieVerwaltung.HistorieLogLevel <= RenveniaHistorieVerwaltung.LogausgabeLevel.Info)
                  {
                     Renvenia.FenroLix.Logger.Instance.Debug("[H#] Historienspeicher gelöscht");
                  }                  
               }
               else if (auftrag.Status == RenveniaHistorieAuftrag.HistorieAuftagsstatus.DatenEmpfangen)
               {
                  // Bild aus den Rohdaten im Speicher erstellen
                  if (auftrag.Auftragsart == RenveniaHistorieAuftrag.HistorieAuftragsart.Erstabruf)
                  {
                     // A first fetch anchors backwards at window slot 0; Zoom and Suchen below use
                     // the cursor carried by the order.
                     inhalt = m_Speicher.getBildschim(auftrag.Zeitpunkt,
                                                      RenveniaHistorieSpeicher.AbrufRichtung.rueckwaerts,
                                                      out auftragsEmpfehlung);
                  }
                  else if (auftrag.Auftragsart == RenveniaHistorieAuftrag.HistorieAuftragsart.Zoom)
                  {
                     inhalt = m_Speicher.getBildschim(auftrag.Zeitpunkt,
                                                      auftrag.CursorPosition,
                                                      out auftragsEmpfehlung);
                  }
                  else if (auftrag.Auftragsart == RenveniaHistorieAuftrag.HistorieAuftragsart.Suchen)
                  {
                     inhalt = m_Speicher.getBildschim(auftrag.Zeitpunkt,
                                                      auftrag.CursorPosition,
                                                      out auftragsEmpfehlung);
                  }
               }

               break;

            case RenveniaHistorieAuftrag.HistorieAuftragsart.RueckwaertsAbruf:
               if ((auftrag.Status == RenveniaHistorieAuftrag.HistorieAuftagsstatus.Neu) ||
               (auftrag.Status == RenveniaHistorieAuftrag.HistorieAuftagsstatus.DatenEmpfangen))
               {
                  inhalt = m_Speicher.getBildschim(auftrag.Zeitpunkt, RenveniaHistorieSpeicher.AbrufRichtung.rueckwaerts, out auftragsEmpfehlung);
               }
               break;
            case RenveniaHistorieAuftrag.HistorieAuftragsart.VorwaertsAbruf:

               // Unlike the kinds above, directional fetches already use the existing memory in
               // Neu, so data that is already loaded needs no request.
               if ((auftrag.Status == RenveniaHistorieAuftrag.HistorieAuftagsstatus.Neu) ||
                  (auftrag.Status == RenveniaHistorieAuftrag.HistorieAuftagsstatus.DatenEmpfangen))
               {
                  inhalt = m_Speicher.getBildschim(auftrag.Zeitpunkt, RenveniaHistorieSpeicher.AbrufRichtung.vorwaerts, out auftragsEmpfehlung);
               }
               break;
            default:
               // Any kind not listed is marked Fertig here; the null-content path below still
               // calls DatenWerdenVerarbeitetDelegate once.
               auftrag.Status = RenveniaHistorieAuftrag.HistorieAuftagsstatus.Fertig;
               break;
         }

         if (inhalt != null)
         {
            // Die Populateview Klasse über die Verarbeitung in Kenntnis setzen
            if (auftrag.VerarbeitungAbgeschlossenDelegate != null)
            {
               auftrag.VerarbeitungAbgeschlossenDelegate(inhalt);
            }
            // Marking Fertig lets Work remove the order on its next pass.
            auftrag.Status = RenveniaHistorieAuftrag.HistorieAuftagsstatus.Fertig;
         }
         else // Es konnte kein Inhalt verarbeitet werden
         {
            // Called on every pass that produces no content, including each pass spent waiting in
            // DatenAngefordert.
            if (auftrag.DatenWerdenVerarbeitetDelegate != null)
               auftrag.DatenWerdenVerarbeitetDelegate();


            // Wurde der Auftrag queued?
            if (auftrag.Status == RenveniaHistorieAuftrag.HistorieAuftagsstatus.Neu)
            {
               // Aufträge an die PMD schicken
               RenveniaHistorieKommunikationsAuftrag kommAuftrag = new RenveniaHistorieKommunikationsAuftrag(auftrag, GruppenNummer, m_Speicher);
               // The request receives the current memory object, which for Erstabruf, Zoom and
               // Suchen is the fresh one created above. Setting DatenAngefordert keeps later
               // passes from sending it again; a recommendation from getBildschim is ignored in
               // this Neu case.
               m_Kommunikation.PushAuftrag(kommAuftrag);
               auftrag.Status = RenveniaHistorieAuftrag.HistorieAuftagsstatus.DatenAngefordert;
            }
            else if (auftragsEmpfehlung != null)
            {
               // Ein Folgeauftrag wurde eingestellt, da die Daten
               // nicht in einem Stück abgerufen werden können.
               RenveniaHistorieAuftrag repeatiereAuftrag = new RenveniaHistorieAuftrag(auftragsEmpfehlung.Auftragsart,
                                                                               auftragsEmpfehlung.Zeitpunkt,
                                                                               auftrag.Zoomfaktor,
                                                                               auftragsEmpfehlung.CursorPosition,
                                                                               null,
                                                                               null);
               // The original order keeps its DatenEmpfangen status behind the follow-up. Once the
               // follow-up is Fertig and removed, the original builds its window again from the
               // enlarged memory. Zoomfaktor comes from the original order, not from the
               // recommendation.
               PushNachladeauftrag(repeatiereAuftrag);
            }
         }
      }

      /// <summary>
      /// Die Methode schließt die Historie wieder.
      /// </summary>
      private void CloseHistorie()
      {
         // Called from Work while it holds the queue lock. Afterwards the memory and communication
         // references are null, and later PushAuftrag calls still enqueue orders that nothing
         // processes.
         m_bRunArbeitsschleife = false;
         m_WorkThreat = null;
         m_Kommunikation.Close();
         m_Kommunikation = null;
         m_Speicher = null;
         m_AuftragsListe.Clear();
      }


      private void SpeicherGarbageCollection(RenveniaHistorieAuftrag auftrag)
      {
         // Trims only above 3200 lines, back to 2560 by dropping the oldest: 3500 lines lose 940,
         // while 3000 lines are left alone.
         if (m_Speicher.Count > 3200)
         {
            m_Speicher.ClearLastLines(m_Speicher.Count - 2560);
         }

         auftrag.Status = RenveniaHistorieAuftrag.HistorieAuftagsstatus.Fertig;
      }

      #endregion
   }
}
