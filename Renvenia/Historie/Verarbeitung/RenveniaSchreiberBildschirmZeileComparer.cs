/*
 * Orders screen lines by descending timestamp, newest first, for the sorting and binary searches
 * of the history memory; nulls sort after all lines. With IgnoreMilliseconds set, timestamps are
 * compared truncated to whole seconds.
 */
using System.Collections.Generic;
using Renvenia.RenveniaBasics;

namespace Renvenia.Historie.Verarbeitung
{
   public class RenveniaSchreiberBildschirmZeileComparer : IComparer<RenveniaSchreiberBildschirmZeile>
   {
      private bool _ignoreMilliseconds;
      public bool IgnoreMilliseconds
      {
         get { return _ignoreMilliseconds; }
         set { _ignoreMilliseconds = value; }
      }

      public RenveniaSchreiberBildschirmZeileComparer()
      {
         this.IgnoreMilliseconds = false;
      }

      public int Compare(RenveniaSchreiberBildschirmZeile x, RenveniaSchreiberBildschirmZeile y)
      {
         if (x == null)
         {
            if (y == null)
               // x Und y sind null, also identisch
               return 0;
            else
               // x ist null. y also grröser
               return 1;
         }
         else
         {
            if (y == null)
               // x ist größer
               return -1;
            else
            { 
               // x older than y returns 1, which places x after y: 10:00:01.2 against 10:00:03.0
               // gives 1, and with IgnoreMilliseconds 10:00:01.2 against 10:00:01.7 gives 0.
               RenveniaDatumUhrzeit zx, zy;

               // Korrektur der Millisekunden??
               if (IgnoreMilliseconds)
               {
                  zx = x.ZeitstempelOhneMillisekunden;
                  zy = y.ZeitstempelOhneMillisekunden;
               }
               else
               {
                  zx = x.Zeitstempel;
                  zy = y.Zeitstempel;
               }

               // Vergleich
               if (zx < zy)
                  return 1;
               else if (zx > zy)
                  return -1;
               else
                  return 0;
            }
         }
      }
   }
}
