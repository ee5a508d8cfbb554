using Extern.KonfigSystemIO;

namespace Renvenia.RenveniaBasics
{
    /// <summary>
    ///  erkennt Selektoren, die auf einen Abschalt-Platzhalter verweisen
    /// </summary>
    public static class RenveniaSelektorAbgeschaltet
    {
        /// <summary>
        /// Values run from 0 to 11 in the same order as the entries of AbgeschaltetSelektoren. Keep
        /// both in step when adding a placeholder. Placeholders from 337 upward lie outside the
        /// ranges in RenveniaSelektor.Typ, so Typ reports them as Unbekannt.
        /// </summary>
        public enum SelektorTypen
        {
            Analog = 0,
            Binaer = 1,
            Integer = 2,
            Text = 3,
            Konfiguration = 4,
            ExterneEingaenge = 5,
            AusgangBenutzerebeneKonfig = 6,
            AusgangBenutzerebeneProzesswerte = 7,
            AusgangModbusFramesProzesswerte = 8,
            EingangProzesswerte = 9,
            AusgangProzessbildKonfig = 10,
            AusgangProzessbildProzesswerte = 11
        }


        /// <summary>
        /// Liste der Platzhalter-Selektoren für abgeschaltete Größen
        /// </summary>
        static RenveniaSelektor[] AbgeschaltetSelektoren = new RenveniaSelektor[12] 
          { 
              new RenveniaSelektor(0, 305, 0, 0, 0),  //dummy für Analog
              new RenveniaSelektor(0, 312, 0, 0, 0),  //dummy für Binär
              new RenveniaSelektor(0, 333, 0, 0, 0),  //dummy für Integer
              new RenveniaSelektor(0, 335, 0, 0, 0),  //dummy für Text
              new RenveniaSelektor(0, 337, 0, 0, 0),  //dummy für Konfiguration
              new RenveniaSelektor(0, 339, 0, 0, 0),  //dummy für externe Eingänge
              new RenveniaSelektor(0, 341, 0, 0, 0),  //dummy für Ausgang Benutzer-/Prozessebene
              new RenveniaSelektor(0, 343, 0, 0, 0),  //dummy für Ausgang Benutzer-/Prozessebene
              new RenveniaSelektor(0, 345, 0, 0, 0),  //dummy für Ausgang Modbus Frames
              new RenveniaSelektor(0, 347, 0, 0, 0),  //dummy für interner Prozessbilder
              new RenveniaSelektor(0, 349, 0, 0, 0),  //dummy für Ausgang Pozessbilder
              new RenveniaSelektor(0, 351, 0, 0, 0)  //dummy für Ausgang Pozessbilder
          };


        /// <summary>Hauptfunktion
        /// liefert TRUE, wenn der Selektor einem Abschalt-Platzhalter entspricht</summary>
        public static bool IsSelekorAbgeschaltet(RenveniaIdentifier SelektorId)
        {
            //Suche nach übereinstimmung
            bool tmpIsSelektorAbgeschaltier = false;
            // Linear search over the twelve placeholders that stops at the first match.
            foreach (RenveniaSelektor tmpAktSel in AbgeschaltetSelektoren)
            {
                // ModulAdresse is not compared, so a placeholder matches on every module. For
                // example, (7, 305, 0, 0, 0) counts as switched off.
                if ((tmpAktSel.FunktionsId == SelektorId.FunktionsId) &&
                    (tmpAktSel.FunktionsInstanz == SelektorId.FunktionsInstanz) &&
                    (tmpAktSel.ObjektId == SelektorId.ObjektId) &&
                    (tmpAktSel.ObjektInstanz == SelektorId.ObjektInstanz))
                {
                    tmpIsSelektorAbgeschaltier = true;
                    break;
                }//if
            }//foreach
            return tmpIsSelektorAbgeschaltier;
        }
    }
}
