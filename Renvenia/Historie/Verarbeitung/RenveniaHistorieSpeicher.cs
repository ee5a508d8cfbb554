/*
 * Keeps an in-memory history of recorder screen lines, ordered newest first, and cuts 640-line
 * screen windows out of it. pushBildschirmZeile inserts or replaces each line at the position
 * found by binary search with RenveniaSchreiberBildschirmZeileComparer, which sorts by descending
 * timestamp, so index 0 is the youngest line and the last index the oldest. getBildschim finds a
 * requested time and places it at a cursor slot inside the window. It then returns the window, or
 * returns null with a recommended fetch order when one side lacks lines and that edge has no end
 * marker (isLetzteGueltigeZeile). ClearLastLines trims the oldest end.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Renvenia.FenroLix;
using Renvenia.RenveniaBasics;

namespace Renvenia.Historie.Verarbeitung
{
   public class RenveniaHistorieSpeicher
   {
      #region Datenobjekte

      /// <summary>
      /// Sorted newest first by the comparer's descending timestamp order; BinarySearch in
      /// zeileSuchen and the edge accessors getJuengsteZeile and getAeltesteZeile all depend on
      /// that order, so lines should enter only through pushBildschirmZeile.
      /// </summary>
      private List<RenveniaSchreiberBildschirmZeile> m_SpeicherListe = new List<RenveniaSchreiberBildschirmZeile>();
      public int Count { get { return m_SpeicherListe.Count; } }

      #endregion

      #region Konstruktoren


      /// <summary>
      /// Erstellt ein Speicherobjekt
      /// </summary>
      public RenveniaHistorieSpeicher()
      {

      }

      #endregion

      #region Enumerationen

      /// <summary>
      /// Picks the cursor slot used by the direction overload of getBildschim: vorwaerts puts the
      /// start line at slot 639, the last of 640, and rueckwaerts puts it at slot 0.
      /// </summary>
      public enum AbrufRichtung
      {
         vorwaerts,
         rueckwaerts
      }

      #endregion

      /// <summary>
      /// Löscht die letzen n Zeilen im Speicher
      /// </summary>
      /// <param name="count">Anzahl der zu löschenden Zeilen</param>
      public void ClearLastLines(int count)
      {
         // Zero or negative counts leave the list untouched and log nothing.
         if (count > 0)
         {
            // A count larger than the list is clamped, so ClearLastLines(50) on 30 lines empties
            // the list instead of throwing.
            if (count > Count)
               count = Count;

            // Removes from the tail, which in newest-first order holds the oldest lines; with 3500
            // lines and count 940, indices 2560..3499 go and the newest 2560 stay.
            m_SpeicherListe.RemoveRange(Count - count, count);
            if (RenveniaHistorieVerwaltung.HistorieLogLevel <= RenveniaHistorieVerwaltung.LogausgabeLevel.Info)
            {
               Logger.Info("[H-GC] " + count + " Zeilen im Speicher gelöscht");
            }
         }
      }

      /// <summary>
      /// Die Methode überprüft ob das gewünschte Bild schon vorhanden ist.
      /// </summary>
      /// <param name="zeit">Ausgangspunkt</param>
      /// <param name="richtung">Anzeigerichtung</param>
      /// <returns></returns>
      public RenveniaSchreiberBildschirmInhalt getBildschim(RenveniaDatumUhrzeit zeit, AbrufRichtung richtung, out RenveniaHistorieAuftrag auftragsEmpfehlung)
      {
         #region Überprüfen der Parameter

         // Forwards places the requested line in the last window slot (639) and backwards in the
         // first (0), then delegates to the cursor overload.
         if (richtung == AbrufRichtung.vorwaerts)
            return getBildschim(zeit, new RenveniaHistorieCursorposition(639), out auftragsEmpfehlung);
         else
            return getBildschim(zeit, new RenveniaHistorieCursorposition(0), out auftragsEmpfehlung);

         #endregion
      }


      /// <summary>
      /// Builds a 640-line window in which the line matching zeit sits at cursor.Position. There
      /// are three outcomes: the window with auftragsEmpfehlung null; null with a VorwaertsAbruf or
      /// RueckwaertsAbruf recommendation when one side lacks lines and has no end marker; or null
      /// with no recommendation when the memory is empty. If zeit is not found, the method calls
      /// itself again with a timestamp taken from the list, so the search in that call finds a
      /// line.
      /// </summary>
      public RenveniaSchreiberBildschirmInhalt getBildschim(RenveniaDatumUhrzeit zeit, RenveniaHistorieCursorposition cursor, out RenveniaHistorieAuftrag auftragsEmpfehlung)
      {
         // Stays negative when the binary search misses, which leads to the alternative-time
         // branch at the bottom.
         int startIndex = -1;

         // Startindex suchen
         if (zeit.isValid)
         {
            RenveniaSchreiberBildschirmZeileComparer comparer = new RenveniaSchreiberBildschirmZeileComparer();
            // Matching ignores milliseconds, so a request for 10:00:05.000 hits a stored line at
            // 10:00:05.730. The truncated order agrees with the list's full-precision order, so
            // the binary search stays valid, but with several lines in the same second any one of
            // them may be returned.
            comparer.IgnoreMilliseconds = true;

            // BinarySearch returns the index of a matching line, or the negative complement of the
            // insertion point if none matches.
            startIndex = zeileSuchen(new RenveniaSchreiberBildschirmZeile(zeit), comparer);


            if (RenveniaHistorieVerwaltung.HistorieLogLevel == RenveniaHistorieVerwaltung.LogausgabeLevel.Trace)
            {
               if (startIndex >= 0)
                  Logger.Instance.Debug("[H#] Ausgangspunkt gefunden bei Index " + startIndex);
            }
         }
         else
         {
            // An invalid time is treated as a first fetch and anchors the window at index 0, the
            // youngest line, even when the list is empty.
            startIndex = 0;
            if (RenveniaHistorieVerwaltung.HistorieLogLevel == RenveniaHistorieVerwaltung.LogausgabeLevel.Trace)
            {
               Logger.Instance.Debug("[H#] Erstabruf! Ausgangspunkt auf Index " + startIndex + " gelegt");
            }
         }

         // Auswerten
         if (startIndex >= 0)
         {
            // anfang is the first included index and ende the exclusive end index handed to
            // kopiereSpeicherbereich.
            int anfang = 0;
            int ende = 0;

            #region Anfang und Ende des anzuzeigenden Bereichs

            // Anhand des vorhandenen Startindex
            // wird die Pikture verarbeitet
            int cursorPos = cursor.Position;

            //Anfang
            if (startIndex >= cursorPos)
            {
               // Enough newer lines exist: startIndex 1000 with cursor 319 gives anfang 681, so
               // the start line lands at window slot 319.
               anfang = startIndex - cursor.Position;
               if (RenveniaHistorieVerwaltung.HistorieLogLevel == RenveniaHistorieVerwaltung.LogausgabeLevel.Trace)
               {
                  Logger.Instance.Debug("[H#] Ausreichend Zeilen VOR Ausgangspunkt (" + anfang + ")");
               }
            }
            else
            {
               // Pruefen ob die letzte Endekennung vorhanden ist
               RenveniaSchreiberBildschirmZeile JuengsteZeile = getJuengsteZeile();
               // Fewer than cursor.Position lines are newer than the start line; the youngest
               // line's end marker decides whether that is accepted or more data is requested.
               if (JuengsteZeile != null)
               {
                  // The youngest line is marked as the newest valid data, so the window starts at
                  // index 0 and the start line appears at slot startIndex instead of the requested
                  // slot.
                  if (JuengsteZeile.isLetzteGueltigeZeile)
                  {
                     anfang = 0;
                     // Resets the cursor so that a RueckwaertsAbruf recommendation later in this
                     // call carries position 0 instead of the requested one.
                     cursor = new RenveniaHistorieCursorposition(0);
                     if (RenveniaHistorieVerwaltung.HistorieLogLevel == RenveniaHistorieVerwaltung.LogausgabeLevel.Trace)
                     {
                        Logger.Instance.Debug("[H#] Anfangsbereich einschränken (" + anfang + ")");
                     }
                  }
                  else
                  {
                     // Die erforderlichen Zeiten für die Ausgabe sind für diesen Bereich
                     // noch nicht geladen.
                     if (RenveniaHistorieVerwaltung.HistorieLogLevel == RenveniaHistorieVerwaltung.LogausgabeLevel.Trace)
                     {
                        Logger.Instance.Debug("[H#] Werte VOR Ausgangspunkt nachladen");
                     }
                     // Recommends fetching newer data from the youngest stored timestamp while
                     // keeping the requested cursor; returning null lets the caller queue the
                     // fetch and retry.
                     auftragsEmpfehlung = new RenveniaHistorieAuftrag(RenveniaHistorieAuftrag.HistorieAuftragsart.VorwaertsAbruf,
                                                                  getJuengsteZeile().Zeitstempel,
                                                                  new RenveniaHistorieZoom(),
                                                                  cursor,
                                                                  null,
                                                                  null);
                     return null;
                  }
               }
               else
               {
                  // Speicher ist leer
                  if (RenveniaHistorieVerwaltung.HistorieLogLevel <= RenveniaHistorieVerwaltung.LogausgabeLevel.Info)
                  {
                     Logger.Instance.Debug("[H#] Speicher ist leer! Es wird nachladen.");
                  }
                  // Reached only with an empty list and startIndex 0, i.e. an invalid zeit with a
                  // cursor above 0; there is no timestamp to continue from, so nothing is
                  // recommended.
                  auftragsEmpfehlung = null;
                  return null;
               }
            }

            //Ende
            int frameRechts = anfang + 639 - startIndex;
            int historieRechts = m_SpeicherListe.Count - 1 - startIndex;            

            // frameRechts is how many lines the window needs after the start line, and
            // historieRechts is how many exist. With anfang 681 and startIndex 1000, frameRechts
            // is 320; with 1400 lines historieRechts is 399, so the full window fits.
            if (historieRechts >= frameRechts)
            {
               

               // The end is exclusive, so the window covers exactly the 640 indices anfang through
               // anfang + 639.
               ende = anfang + 640;
               if (RenveniaHistorieVerwaltung.HistorieLogLevel == RenveniaHistorieVerwaltung.LogausgabeLevel.Trace)
               {
                  Logger.Instance.Debug("[H#] Ausreichend Zeilen NACH Ausgangspunkt (" + ende + ")");
               }
            }
            else
            {
               // Pruefen ob die älteste Endekennung vorhanden ist
               RenveniaSchreiberBildschirmZeile AeltesteZeile = getAeltesteZeile();
               if (AeltesteZeile != null)
               {
                  // The oldest line carries the end marker, so no older data exists and the window
                  // is pinned to the tail of the list.
                  if (AeltesteZeile.isLetzteGueltigeZeile)
                  {
                     ende = m_SpeicherListe.Count;
                     if (RenveniaHistorieVerwaltung.HistorieLogLevel == RenveniaHistorieVerwaltung.LogausgabeLevel.Trace)
                     {
                        Logger.Instance.Debug("[H#] Endbereich einschränken (" + ende + ")");
                     }


                     // Slides the window back so it keeps 640 lines when possible. With 700 lines,
                     // startIndex 500 and cursor 0, anfang starts at 500, but ende becomes 700 and
                     // anfang 60. With only 300 lines anfang is 0 and the window is shorter.
                     if (ende - 640 >= 0)
                        anfang = ende - 640;
                     else
                        anfang = 0;


                     if (RenveniaHistorieVerwaltung.HistorieLogLevel == RenveniaHistorieVerwaltung.LogausgabeLevel.Trace)
                     {
                        Logger.Instance.Debug("[H#] Anfangsbereich manipulieren (" + anfang + ")");
                     }
                  }
                  else
                  {
                     // Die erforderlichen Zeiten für die Ausgabe sind für diesen Bereich
                     // noch nicht geladen.
                     if (RenveniaHistorieVerwaltung.HistorieLogLevel == RenveniaHistorieVerwaltung.LogausgabeLevel.Trace)
                     {
                        Logger.Instance.Debug("[H#] Werte NACH Ausgangspunkt nachladen");
                     }
                     // Recommends fetching older data from the oldest stored timestamp, with the
                     // cursor possibly reset above.
                     auftragsEmpfehlung = new RenveniaHistorieAuftrag(RenveniaHistorieAuftrag.HistorieAuftragsart.RueckwaertsAbruf,
                                                                  getAeltesteZeile().Zeitstempel,
                                                                  new RenveniaHistorieZoom(),
                                                                  cursor,
                                                                  null,
                                                                  null);
                     return null;
                  }
               }
               else
               {
                  // Speicher ist leer
                  if (RenveniaHistorieVerwaltung.HistorieLogLevel == RenveniaHistorieVerwaltung.LogausgabeLevel.Trace)
                  {
                     Logger.Instance.Debug("[H#] Speicher ist leer! Es wird nachladen.");
                  }
                  // Reached with an empty list when zeit was invalid and the cursor position was
                  // 0.
                  auftragsEmpfehlung = null;
                  return null;
               }
            }

            #endregion

            auftragsEmpfehlung = null;
            // The branches above keep anfang at 0 or more and ende at most Count, so the range
            // check in kopiereSpeicherbereich passes and the result holds 640 lines, or the whole
            // list when it is shorter.
            return kopiereSpeicherbereich(anfang, ende);
         }
         else // Startzeit konnte nicht gefunden werden. Es wird eine alternative Zeit gesucht.
         {

            #region Alternativen Zeitpunkt suchen


            if (RenveniaHistorieVerwaltung.HistorieLogLevel <= RenveniaHistorieVerwaltung.LogausgabeLevel.Warning)
            {
               Logger.Instance.Debug("[H#] Kein Ausgangspunkt vorhanden! 'Suchen' benutzt?");
            }
            // Hat der Speicher überhaupt Einträge? 
            if (m_SpeicherListe.Count > 0)
            {
               // From here the request is replaced by a timestamp that exists in the list, and the
               // method calls itself once more with it.
               RenveniaDatumUhrzeit altZeit;
               RenveniaHistorieCursorposition altCursor;

               RenveniaSchreiberBildschirmZeile JuengsteZeile = getJuengsteZeile();
               RenveniaSchreiberBildschirmZeile AeltesteZeile = getAeltesteZeile();

               // Überpüfen, ob die Zeit über, unter oder im Speicher ist. 
               if (zeit < AeltesteZeile.Zeitstempel)
               {
                  // Es wird im Rand gesucht
                  if (AeltesteZeile.isLetzteGueltigeZeile)
                  {
                     if (RenveniaHistorieVerwaltung.HistorieLogLevel <= RenveniaHistorieVerwaltung.LogausgabeLevel.Warning)
                     {
                        Logger.Instance.Debug("[H#] Ausgangspunkt hinter unterer Endekennung!");
                     }
                  }
                  else
                  {
                     if (RenveniaHistorieVerwaltung.HistorieLogLevel <= RenveniaHistorieVerwaltung.LogausgabeLevel.Warning)
                     {
                        Logger.Instance.Debug("[H#] Zeit außerhalb (unter) der Historie gesucht.");
                     }
                  }
                  
                  // The requested time is older than everything stored, so the oldest line becomes
                  // the anchor at slot 0; its end marker only changes the log text.
                  altZeit = AeltesteZeile.Zeitstempel;
                  altCursor = new RenveniaHistorieCursorposition(0);
                  return getBildschim(altZeit, altCursor, out auftragsEmpfehlung);
               }
               else if (zeit > JuengsteZeile.Zeitstempel)
               {
                  if (JuengsteZeile.isLetzteGueltigeZeile)
                  {
                     if (RenveniaHistorieVerwaltung.HistorieLogLevel <= RenveniaHistorieVerwaltung.LogausgabeLevel.Warning)
                     {
                        Logger.Instance.Debug("[H#] Ausgangspunkt vor oberer Endekennung!");
                     }
                  }
                  else
                  {
                     if (RenveniaHistorieVerwaltung.HistorieLogLevel <= RenveniaHistorieVerwaltung.LogausgabeLevel.Warning)
                     {
                        Logger.Instance.Debug("[H#] Zeit außerhalb (über) der Historie gesucht.");
                     }
                  }
                  
                  // The requested time is newer than everything stored, so the youngest line
                  // becomes the anchor at slot 0.
                  altZeit = JuengsteZeile.Zeitstempel;
                  altCursor = new RenveniaHistorieCursorposition(0);
                  return getBildschim(altZeit, altCursor, out auftragsEmpfehlung);
               }
               else if (zeit > AeltesteZeile.Zeitstempel && zeit < JuengsteZeile.Zeitstempel)
               {
                  if (RenveniaHistorieVerwaltung.HistorieLogLevel <= RenveniaHistorieVerwaltung.LogausgabeLevel.Warning)
                  {
                     Logger.Instance.Debug("[H#] Ausgangspunkt liegt zwischen Anfang und Ende-\n" +
                                           "[H#] kennung. Wurde aber nicht gefunden!");
                  }

                  altZeit = null;
                  // Walking from index 0, the newest end, the first line older than zeit is its
                  // nearest older neighbour: for 10:00:07 with stored 10:00:09 and 10:00:04, the
                  // scan picks 10:00:04.
                  foreach (RenveniaSchreiberBildschirmZeile bsz in m_SpeicherListe)
                  {
                     if (bsz.Zeitstempel.DatumUhrzeit < zeit.DatumUhrzeit)
                     {
                        altZeit = bsz.Zeitstempel;
                        break;
                     }
                  }

                  if (RenveniaHistorieVerwaltung.HistorieLogLevel <= RenveniaHistorieVerwaltung.LogausgabeLevel.Info)
                  {
                     Logger.Instance.Debug("[H#] Zeitpunkt wurde auf " + altZeit.ToString() + " korrigiert");
                  }
                  // The substituted line is placed mid-window at slot 319 of 0..639.
                  altCursor = new RenveniaHistorieCursorposition(319);
                  
                  return getBildschim(altZeit, altCursor, out auftragsEmpfehlung);
               }
               else
               {
                  // FEHLER !!!! DIe oben stehenden Ausnahmen müssen vollständig sein.
                  auftragsEmpfehlung = null;
                  // Reached when zeit is neither below, above nor strictly between the edge
                  // timestamps, for example equal to an edge yet not found; it returns null
                  // without a recommendation.
                  return null;
               }  
            }
            else
            {
               // Es konnte nichts gefunden werden
               auftragsEmpfehlung = null;
               // An empty list with a valid zeit ends here with nothing to show and nothing to
               // recommend.
               return null;
            }

            #endregion

         }
         
      }

      /// <summary>
      /// Collects the half-open index range [Anfangspunkt, Endpunkt) into a new list wrapped as
      /// screen content; an out-of-range bound yields null instead of an exception.
      /// </summary>
      private RenveniaSchreiberBildschirmInhalt kopiereSpeicherbereich(int Anfangspunkt, int Endpunkt)
      {
         if (Anfangspunkt >= 0 && Endpunkt <= m_SpeicherListe.Count)
         {
            List<RenveniaSchreiberBildschirmZeile> ausgabeListe = new List<RenveniaSchreiberBildschirmZeile>();

            for (int i = Anfangspunkt; i < Endpunkt; i++)
               ausgabeListe.Add(m_SpeicherListe[i]);

            return new RenveniaSchreiberBildschirmInhalt(ausgabeListe);
         }
         else
         {
            return null;
         }
      }

      #region Datenzeile im Speicher suchen

      /// <summary>
      /// Die Methode sucht die Datenzeile im Speicher.
      /// </summary>
      /// <param name="bZeile"></param>
      /// <param name="nodeComparer"></param>
      /// <returns>Der Index der Datenzeile, negativ wenn diese nicht gefunden wurde.</returns>
      private int zeileSuchen(RenveniaSchreiberBildschirmZeile bZeile, RenveniaSchreiberBildschirmZeileComparer nodeComparer)
      {
         // Relies on the list being sorted by the same ordering the comparer defines; it returns
         // the bitwise complement of the insertion point when there is no match.
         return m_SpeicherListe.BinarySearch(bZeile, nodeComparer);
      }

      #endregion


      #region Zeile zum Speicher hinzufügen

      /// <summary>
      /// Inserts a line at its sorted position or replaces the line with the same full-precision
      /// timestamp, so lines with the same time do not pile up.
      /// </summary>
      public void pushBildschirmZeile(RenveniaSchreiberBildschirmZeile bildschirmZeile)
      {
         // Lines with an invalid timestamp are dropped silently, since they have no place in the
         // time order.
         if (bildschirmZeile.Zeitstempel.isValid)
         {
            RenveniaSchreiberBildschirmZeileComparer nodeComparer = new RenveniaSchreiberBildschirmZeileComparer();
            // Uses a comparer that keeps milliseconds, so lines a few milliseconds apart are
            // stored separately.
            int index = zeileSuchen(bildschirmZeile, nodeComparer);

            // A match means a line with this exact timestamp exists; the new line overwrites it in
            // place, and Count stays unchanged.
            if (index >= 0)
            {
               // Wert im Speicher überschreiben
               m_SpeicherListe[index] = bildschirmZeile;
            }
            else
            {
               // Wert hinzufügen
               zeileHinzufuegen(index, bildschirmZeile);
            }
         }
      }

      /// <summary>
      /// Die Methode fügt die Zeile in die Datenliste im Speicher ein.
      /// </summary>
      /// <param name="Index"></param>
      /// <param name="bZeile"></param>
      private void zeileHinzufuegen(int Index, RenveniaSchreiberBildschirmZeile bZeile)
      {
         //Das binäre Suchen hat -i-1 geliefert. Jetzt wieder ~ anwenden und index erhalten
         m_SpeicherListe.Insert(~Index, bZeile);
      }

      #endregion

      /// <summary>
      /// Die Methode liefert die chronologisch zuletzt angefallene Zeile heraus.
      /// Es wird die erste Zeile im Speicher zurück gegeben.
      /// </summary>
      /// <returns></returns>
      public RenveniaSchreiberBildschirmZeile getJuengsteZeile()
      {
         if (m_SpeicherListe.Count > 0)
         {
            // Index 0 holds the youngest line because of the descending sort; the result is null
            // when the list is empty.
            return m_SpeicherListe[0];
         }
         else
         {
            return null;
         }
      }

      /// <summary>
      /// Die Methode liefert die chronologisch zuerst angefallene Zeile heraus.
      /// Es wird die letzte Zeile im Speicher zurück gegeben.
      /// </summary>
      /// <returns></returns>
      public RenveniaSchreiberBildschirmZeile getAeltesteZeile()
      {
         if (m_SpeicherListe.Count > 0)
         {
            // The last index holds the oldest line; the result is null when the list is empty.
            return m_SpeicherListe[m_SpeicherListe.Count - 1];
         }
         else
         {
            return null;
         }
      }

      /// <summary>
      /// Löscht die letzte obere Endekennung
      /// </summary>
      public void obereEndekennungEntfernen()
      {
         // Clearing the marker on the youngest line makes getBildschim recommend fetching newer
         // data at that edge instead of accepting it as the end.
         var obererRand = getJuengsteZeile();
         if (obererRand != null)
         {
            obererRand.isLetzteGueltigeZeile = false;
         }
      }

      /// <summary>
      /// Die Methode sucht im gewählten Datensatz des Speichers nach dem letzten Datensatz.
      /// Es wird ausgewertet ob ein weiterer Datensatz im Speicher liefert oder nur diese Kennung.
      /// </summary>
      /// <returns></returns>
      private bool endekennungObenVorhanden()
      {
         // True only when the list is non-empty and its youngest line carries the end marker.
         RenveniaSchreiberBildschirmZeile bsz = getJuengsteZeile();
         if (bsz != null)
         {
            if (bsz.isLetzteGueltigeZeile)
               return true;
            else
               return false;
         }
         else
         {
            return false;
         }
      }

      /// <summary>
      /// Die Methode sucht im gewählten Datensatz des Speichers nach dem letzten Datensatz.
      /// Es wird ausgewertet ob ein weiterer Datensatz im Speicher liefert oder nur diese Kennung.
      /// </summary>
      /// <returns></returns>
      private bool endekennungUntenVorhanden()
      {
         // Same check for the oldest line at the tail of the list.
         RenveniaSchreiberBildschirmZeile bsz = getAeltesteZeile();
         if (bsz != null)
         {
            if (bsz.isLetzteGueltigeZeile)
               return true;
            else
               return false;
         }
         else
         {
            return false;
         }
      }
   }

}
