/*
 * Turns requests for process-picture and picture-object settings into LS600 database identifiers
 * and reads them through the data-watcher singleton. Every getter builds an RenveniaIdWertPaar,
 * lets LeseId fill it, and returns the matching typed field (Wert, iWert, dWert or bWert), casting
 * enums from iWert without range checks. Picture-level getters use the fixed functions 90 and 92
 * with the picture number as instance, while object getters use the ObjektAttribut value as
 * function. Object values take two reads: first the signal selector attribute, then the identifier
 * it names. Nothing is cached and no getter checks WertIstGueltig, so only GetObjektExistiert
 * tells callers whether an object is present.
 */
using System.Windows;
using Renvenia.RenveniaBasics;
using Renvenia.RenveniaDatenbank;
using Renvenia.SoltaLor;
using Extern.KonfigSystemIO;

namespace Extern.Zugriffsfunktionen
{
    /// <summary>
    /// Zugriff auf die Attribute und Werte der Prozessbilder und ihrer Objekte in der Datenbank.
    ///
    /// Aufbau der Identifier (Modul des LS600 / Funktion / Instanz / Objekt / 0):
    /// - Prozessbild b:  90/b/2 Hintergrundfarbe, 90/b/3 aktiv, 90/b/4 Name;
    ///                   92/b/0..4 Hintergrundbild X, Y, sichtbar, zentriert, Bildindex.
    /// - Objekt o von Prozessbild b (aus process_cNN_02.xml): Funktion = Attribut (siehe ObjektAttribut, 93..142),
    ///                   Instanz = b, Objekt = o. Ein Objekt existiert, wenn sein Attribut ObjektArt in der Datenbank steht.
    /// - Dezimaltrennzeichen: 2/0/3.
    /// Wahrheitswerte sind TRUE/FALSE, Farben 0x00BBGGRR, Aufzählungen ihr Zahlenwert, der Signalselektor ein Identifier.
    /// Die Werte der Objekte (Analog-, Integer-, Bool-, Text- und Zeitwert) liest der Signalselektor des Objektes.
    /// </summary>
    public static class HandleProzessbild
    {
        /// <summary>
        /// Funktions-Ids der Objektattribute (die Ids 104 und 128 sind vergeben)
        /// </summary>
        private enum ObjektAttribut
        {
            /// <summary>
            /// Members after an explicit value count up by one, so PositionX is 94, SignalSelektor
            /// 102 and HintergrundFarbe 103; inserting or reordering a member shifts every id after
            /// it until the next explicit value.
            /// </summary>
            ObjektArt = 93, PositionX, PositionY, Sichtbar, SchriftGroesse, Rahmenart, Breite, Hoehe, Transparent,
            SignalSelektor, HintergrundFarbe,
            /// <summary>
            /// The explicit 105 skips 104; from here Text lands on 119 and MaximalWert on 127.
            /// </summary>
            VordergrundFarbe = 105, Fuellfarbe, FarbeAn, FarbeAus, VordergrundfarbeBargraph, HintergrundfarbeBargraph,
            Alarmmarkierungen, Orientierung, HorizontaleAusrichtung, KommaFormat, Digits, Vorzeichen, TextAn, TextAus,
            Text, SkalaMin, SkalaMax, AlarmMin, AlarmMax, GrenzwertAlarmMin, GrenzwertAlarmMax, MinimalWert, MaximalWert,
            /// <summary>
            /// The explicit 129 skips 128, and the chain ends with DisplayMode at 142, the top of
            /// the range given above.
            /// </summary>
            AnzahlZeichen = 129, ErsterText, AnzahlTexte, IndexAn, IndexAus, Prozessbildnummer, SwitchingKeyAusgang,
            ToggleButtonDatentyp, FloatwertIcon1, FloatwertIcon2, IntegerwertIcon1, IntegerwertIcon2, UniversalAttribut,
            DisplayMode
        }

        /// <summary>
        /// Both functions take the picture number as instance, unlike object attributes, where the
        /// attribute itself is the function.
        /// </summary>
        private const int FunktionProzessbild = 90;
        private const int FunktionHintergrundbild = 92;

        static int ModulAdresseLs600
        {
            get
            {
                return RenveniaDeviceModultabelle.ModulAdresseLs600;
            }
        }

        static private RenveniaDatenWaechterSingleton DatenWaechter
        {
            get
            {
                return RenveniaDatenWaechterSingleton.Instance;
            }
        }

        /// <summary>
        /// Liest den Wert zu Funktion/Instanz/Objekt des LS600 über den Datenwächter
        /// </summary>
        private static RenveniaIdWertPaar Lese(int funktion, int instanz, int objekt)
        {
            // The sub-id is always 0 here; LeseId fills the pair in place, and the pair is
            // returned whether or not a valid value was found.
            RenveniaIdWertPaar paar = new RenveniaIdWertPaar(ModulAdresseLs600, funktion, instanz, objekt, 0);
            DatenWaechter.LeseId(paar);
            return paar;
        }

        private static RenveniaIdWertPaar Lese(ObjektAttribut attribut, int prozessbild, int objekt)
        {
            // The enum value is the function id, so the Text of object 5 on picture 2 is read from
            // identifier 119/2/5 of the LS600 module.
            return Lese((int)attribut, prozessbild, objekt);
        }

        /// <summary>
        /// Liest den aktuellen Wert, auf den der Signalselektor des Objektes zeigt
        /// </summary>
        private static RenveniaIdWertPaar LeseSignal(int prozessbild, int objekt)
        {
            // The first read fetches the object's SignalSelektor attribute
            // (102/prozessbild/objekt) as a selector. The second read then fetches whatever
            // identifier that selector names, so each value costs two database reads.
            RenveniaIdWertPaar paar = new RenveniaIdWertPaar(GetObjektSignalSelektorId(prozessbild, objekt));
            DatenWaechter.LeseId(paar);
            return paar;
        }

        #region Prozessbild

        public static string GetProzessbildDezimalTrennzeichen()
        {
            // This uses the same function 2 as the general settings, object 3, but unlike
            // HandleAllgemein it returns Wert without checking WertIstGueltig.
            return Lese(2, 0, 3).Wert;
        }

        public static bool GetProzessbildAktiv(int prozessbild)
        {
            return Lese(FunktionProzessbild, prozessbild, 3).bWert;
        }

        public static string GetProzessbildName(int prozessbild)
        {
            return Lese(FunktionProzessbild, prozessbild, 4).Wert;
        }

        public static int GetProzessbildHintergrundFarbe(int prozessbild)
        {
            // The colour comes back as the raw integer; for example, pure red is stored as
            // 0x000000FF because red sits in the lowest byte.
            return Lese(FunktionProzessbild, prozessbild, 2).iWert;
        }

        public static double GetProzessbildHintergrundBildPositionX(int prozessbild)
        {
            // The background image position is a double; picture 3 reads its X from 92/3/0 and its
            // Y from 92/3/1.
            return Lese(FunktionHintergrundbild, prozessbild, 0).dWert;
        }

        public static double GetProzessbildHintergrundBildPositionY(int prozessbild)
        {
            return Lese(FunktionHintergrundbild, prozessbild, 1).dWert;
        }

        public static bool GetProzessbildHintergrundBildSichtbar(int prozessbild)
        {
            return Lese(FunktionHintergrundbild, prozessbild, 2).bWert;
        }

        public static bool GetProzessbildHintergrundBildZentriert(int prozessbild)
        {
            return Lese(FunktionHintergrundbild, prozessbild, 3).bWert;
        }

        public static int GetProzessbildHintergrundBildIndex(int prozessbild)
        {
            // The raw index is returned as stored; no bounds check happens here.
            return Lese(FunktionHintergrundbild, prozessbild, 4).iWert;
        }

        #endregion

        #region Objektattribute

        /// <summary>
        /// Ein Objekt existiert, wenn die Prozessbilddatei seine Objektart seit der letzten Konfigurationsänderung in die Datenbank geschrieben hat
        /// </summary>
        public static bool GetObjektExistiert(int prozessbild, int objekt)
        {
            // The pair is built directly rather than through Lese because the check needs the
            // database instance itself, both for the boolean result of LeseId and for
            // KonfigurationGueltigAb.
            RenveniaIdWertPaar paar = new RenveniaIdWertPaar(ModulAdresseLs600, (int)ObjektAttribut.ObjektArt, prozessbild, objekt, 0);
            RenveniaDatenbankSchnittstelle datenbank = DatenWaechter.GetDatenbankInstanz();
            // The stamp is compared only when the read succeeded. A value older than
            // KonfigurationGueltigAb makes the object count as absent, so a value left over from
            // an earlier configuration does not revive the object.
            return datenbank.LeseId(paar) && paar.Stempel.Stempel >= datenbank.KonfigurationGueltigAb;
        }

        public static SystemIO.TObjektArt GetObjektArt(int prozessbild, int objekt)
        {
            // The ObjektArt value is cast to TObjektArt as stored; GetTextwert relies on this to
            // tell text objects from signal-driven ones.
            return (SystemIO.TObjektArt)Lese(ObjektAttribut.ObjektArt, prozessbild, objekt).iWert;
        }

        public static double GetPositionX(int prozessbild, int objekt)
        {
            return Lese(ObjektAttribut.PositionX, prozessbild, objekt).dWert;
        }

        public static double GetPositionY(int prozessbild, int objekt)
        {
            return Lese(ObjektAttribut.PositionY, prozessbild, objekt).dWert;
        }

        public static Visibility GetObjektSichtbar(int prozessbild, int objekt)
        {
            // False maps to Collapsed, which also removes the object from layout rather than only
            // hiding it.
            return Lese(ObjektAttribut.Sichtbar, prozessbild, objekt).bWert ? Visibility.Visible : Visibility.Collapsed;
        }

        public static RenveniaTextElement.RenveniaFontSize GetObjektSchriftGroesse(int prozessbild, int objekt)
        {
            // The stored number is cast into the text element's own font-size enum, so that enum
            // decides which number means which size.
            return (RenveniaTextElement.RenveniaFontSize)Lese(ObjektAttribut.SchriftGroesse, prozessbild, objekt).iWert;
        }

        public static RenveniaRahmenElement.RenveniaBorderStyle GetObjektBorderStyle(int prozessbild, int objekt)
        {
            return (RenveniaRahmenElement.RenveniaBorderStyle)Lese(ObjektAttribut.Rahmenart, prozessbild, objekt).iWert;
        }

        public static double GetObjektBreite(int prozessbild, int objekt)
        {
            // Width and height come back as doubles from dWert, in whatever unit the stored value
            // uses.
            return Lese(ObjektAttribut.Breite, prozessbild, objekt).dWert;
        }

        public static double GetObjektHoehe(int prozessbild, int objekt)
        {
            return Lese(ObjektAttribut.Hoehe, prozessbild, objekt).dWert;
        }

        public static bool GetObjektTransparent(int prozessbild, int objekt)
        {
            return Lese(ObjektAttribut.Transparent, prozessbild, objekt).bWert;
        }

        public static RenveniaSelektor GetObjektSignalSelektorId(int prozessbild, int objekt)
        {
            // The selector attribute is passed as a string to RenveniaSelektor. LeseSignal calls
            // this on every value read, so the selector is fetched anew each time and a changed
            // selector takes effect on the next read.
            return new RenveniaSelektor(Lese(ObjektAttribut.SignalSelektor, prozessbild, objekt).Wert);
        }

        public static int GetObjektHintergrundFarbe(int prozessbild, int objekt)
        {
            return Lese(ObjektAttribut.HintergrundFarbe, prozessbild, objekt).iWert;
        }

        public static int GetObjektVordergrundFarbe(int prozessbild, int objekt)
        {
            // VordergrundFarbe is function 105, while HintergrundFarbe is 103.
            return Lese(ObjektAttribut.VordergrundFarbe, prozessbild, objekt).iWert;
        }

        public static int GetObjektFuellfarbe(int prozessbild, int objekt)
        {
            return Lese(ObjektAttribut.Fuellfarbe, prozessbild, objekt).iWert;
        }

        public static int GetObjektFarbeAn(int prozessbild, int objekt)
        {
            return Lese(ObjektAttribut.FarbeAn, prozessbild, objekt).iWert;
        }

        public static int GetObjektFarbeAus(int prozessbild, int objekt)
        {
            return Lese(ObjektAttribut.FarbeAus, prozessbild, objekt).iWert;
        }

        public static int GetObjektVordergrundfarbeBargraph(int prozessbild, int objekt)
        {
            // Bargraph colours use their own functions 109 and 110, separate from the general
            // foreground and background colours.
            return Lese(ObjektAttribut.VordergrundfarbeBargraph, prozessbild, objekt).iWert;
        }

        public static int GetObjektHintergrundfarbeBargraph(int prozessbild, int objekt)
        {
            return Lese(ObjektAttribut.HintergrundfarbeBargraph, prozessbild, objekt).iWert;
        }

        public static bool GetBargraphMitAlarmmarkierungen(int prozessbild, int objekt)
        {
            return Lese(ObjektAttribut.Alarmmarkierungen, prozessbild, objekt).bWert;
        }

        public static SystemIO.TObjektTyp GetObjektOrientierung(int prozessbild, int objekt)
        {
            // The orientation is cast to TObjektTyp, so the stored number is read as a value of
            // that enum.
            return (SystemIO.TObjektTyp)Lese(ObjektAttribut.Orientierung, prozessbild, objekt).iWert;
        }

        public static HorizontalAlignment GetObjektHorizontaleAusrichtung(int prozessbild, int objekt)
        {
            // The raw number is cast to the framework HorizontalAlignment, so 0 is Left, 1 Center,
            // 2 Right and 3 Stretch.
            return (HorizontalAlignment)Lese(ObjektAttribut.HorizontaleAusrichtung, prozessbild, objekt).iWert;
        }

        public static SystemIO.TKomma GetObjektKommaFormat(int prozessbild, int objekt)
        {
            // KommaFormat is cast to TKomma as stored; Digits and Vorzeichen follow as functions
            // 115 and 116.
            return (SystemIO.TKomma)Lese(ObjektAttribut.KommaFormat, prozessbild, objekt).iWert;
        }

        public static int GetObjektDigits(int prozessbild, int objekt)
        {
            return Lese(ObjektAttribut.Digits, prozessbild, objekt).iWert;
        }

        public static bool GetObjektVorzeichen(int prozessbild, int objekt)
        {
            return Lese(ObjektAttribut.Vorzeichen, prozessbild, objekt).bWert;
        }

        public static string GetObjektTextAn(int prozessbild, int objekt)
        {
            return Lese(ObjektAttribut.TextAn, prozessbild, objekt).Wert;
        }

        public static string GetObjektTextAus(int prozessbild, int objekt)
        {
            return Lese(ObjektAttribut.TextAus, prozessbild, objekt).Wert;
        }

        public static string GetObjektText(int prozessbild, int objekt)
        {
            return Lese(ObjektAttribut.Text, prozessbild, objekt).Wert;
        }

        public static double GetObjektSkalaMin(int prozessbild, int objekt)
        {
            // The scale bounds are independent reads; nothing here ensures that SkalaMin is below
            // SkalaMax.
            return Lese(ObjektAttribut.SkalaMin, prozessbild, objekt).dWert;
        }

        public static double GetObjektSkalaMax(int prozessbild, int objekt)
        {
            return Lese(ObjektAttribut.SkalaMax, prozessbild, objekt).dWert;
        }

        public static SystemIO.TAlarmTyp GetObjektAlarmMin(int prozessbild, int objekt)
        {
            // Alarm types are cast to TAlarmTyp, while the matching thresholds GrenzwertAlarmMin
            // and GrenzwertAlarmMax (124 and 125) are read as doubles.
            return (SystemIO.TAlarmTyp)Lese(ObjektAttribut.AlarmMin, prozessbild, objekt).iWert;
        }

        public static SystemIO.TAlarmTyp GetObjektAlarmMax(int prozessbild, int objekt)
        {
            return (SystemIO.TAlarmTyp)Lese(ObjektAttribut.AlarmMax, prozessbild, objekt).iWert;
        }

        public static double GetObjektGrenzwertAlarmMin(int prozessbild, int objekt)
        {
            return Lese(ObjektAttribut.GrenzwertAlarmMin, prozessbild, objekt).dWert;
        }

        public static double GetObjektGrenzwertAlarmMax(int prozessbild, int objekt)
        {
            return Lese(ObjektAttribut.GrenzwertAlarmMax, prozessbild, objekt).dWert;
        }

        public static double GetObjektMinimalWert(int prozessbild, int objekt)
        {
            return Lese(ObjektAttribut.MinimalWert, prozessbild, objekt).dWert;
        }

        public static double GetObjektMaximalWert(int prozessbild, int objekt)
        {
            return Lese(ObjektAttribut.MaximalWert, prozessbild, objekt).dWert;
        }

        public static int GetObjektAnzahlZeichen(int prozessbild, int objekt)
        {
            // AnzahlZeichen (129) is the first id after the gap at 128.
            return Lese(ObjektAttribut.AnzahlZeichen, prozessbild, objekt).iWert;
        }

        public static int GetObjektErsterText(int prozessbild, int objekt)
        {
            // ErsterText and AnzahlTexte are returned as plain integers; any range they describe
            // is left to the caller.
            return Lese(ObjektAttribut.ErsterText, prozessbild, objekt).iWert;
        }

        public static int GetObjektAnzahlTexte(int prozessbild, int objekt)
        {
            return Lese(ObjektAttribut.AnzahlTexte, prozessbild, objekt).iWert;
        }

        public static int GetObjektIndexAn(int prozessbild, int objekt)
        {
            return Lese(ObjektAttribut.IndexAn, prozessbild, objekt).iWert;
        }

        public static int GetObjektIndexAus(int prozessbild, int objekt)
        {
            return Lese(ObjektAttribut.IndexAus, prozessbild, objekt).iWert;
        }

        public static int GetObjektProzessbildnummer(int prozessbild, int objekt)
        {
            return Lese(ObjektAttribut.Prozessbildnummer, prozessbild, objekt).iWert;
        }

        public static SystemIO.TTasterAusgang GetObjektSwitchingKeyAusgang(int prozessbild, int objekt)
        {
            return (SystemIO.TTasterAusgang)Lese(ObjektAttribut.SwitchingKeyAusgang, prozessbild, objekt).iWert;
        }

        public static SystemIO.AuswahlMultiTypeToggleButton GetObjektToggleButtonDatentyp(int prozessbild, int objekt)
        {
            return (SystemIO.AuswahlMultiTypeToggleButton)Lese(ObjektAttribut.ToggleButtonDatentyp, prozessbild, objekt).iWert;
        }

        public static double GetObjektFloatwertIcon1(int prozessbild, int objekt)
        {
            return Lese(ObjektAttribut.FloatwertIcon1, prozessbild, objekt).dWert;
        }

        public static double GetObjektFloatwertIcon2(int prozessbild, int objekt)
        {
            return Lese(ObjektAttribut.FloatwertIcon2, prozessbild, objekt).dWert;
        }

        public static int GetObjektIntegerwertIcon1(int prozessbild, int objekt)
        {
            return Lese(ObjektAttribut.IntegerwertIcon1, prozessbild, objekt).iWert;
        }

        public static int GetObjektIntegerwertIcon2(int prozessbild, int objekt)
        {
            return Lese(ObjektAttribut.IntegerwertIcon2, prozessbild, objekt).iWert;
        }

        public static SystemIO.ShowKonfigApiAttribut GetObjektUniversalAttribut(int prozessbild, int objekt)
        {
            // UniversalAttribut (141) is cast to ShowKonfigApiAttribut, and its members are not
            // interpreted here.
            return (SystemIO.ShowKonfigApiAttribut)Lese(ObjektAttribut.UniversalAttribut, prozessbild, objekt).iWert;
        }

        public static SystemIO.TAnzeigeModus GetObjektDisplayModeAttribut(int prozessbild, int objekt)
        {
            // DisplayMode is function 142, the highest attribute id.
            return (SystemIO.TAnzeigeModus)Lese(ObjektAttribut.DisplayMode, prozessbild, objekt).iWert;
        }

        #endregion

        #region Werte der Objekte

        public static RenveniaTimeComponentT<double> GetAnalogwert(int prozessbild, int objekt)
        {
            // This takes two reads, the selector and then the signal; the value and its time stamp
            // come from the second read only.
            RenveniaIdWertPaar paar = LeseSignal(prozessbild, objekt);
            return new RenveniaTimeComponentT<double>(paar.dWert, paar.Stempel);
        }

        public static RenveniaTimeComponentT<int> GetIntegerwert(int prozessbild, int objekt)
        {
            RenveniaIdWertPaar paar = LeseSignal(prozessbild, objekt);
            // This uses the same two-step read as GetAnalogwert but takes iWert instead of dWert.
            return new RenveniaTimeComponentT<int>(paar.iWert, paar.Stempel);
        }

        public static RenveniaTimeComponentT<bool> GetBoolwert(int prozessbild, int objekt)
        {
            RenveniaIdWertPaar paar = LeseSignal(prozessbild, objekt);
            return new RenveniaTimeComponentT<bool>(paar.bWert, paar.Stempel);
        }

        /// <summary>
        /// Text eines Textobjektes ist sein Textattribut (ein Konfigurationswert), sonst der Text seines Signals
        /// </summary>
        public static RenveniaTimeComponentT<string> GetTextwert(int prozessbild, int objekt)
        {
            // ObjektArt is read before either branch, so a text object needs two reads and any
            // other object three.
            if (GetObjektArt(prozessbild, objekt) == SystemIO.TObjektArt.OBJEKT_ART_TEXT)
            {
                RenveniaIdWertPaar text = Lese(ObjektAttribut.Text, prozessbild, objekt);
                // The third constructor argument true is passed only on this branch, and the stamp
                // is that of the text attribute, not of a signal.
                return new RenveniaTimeComponentT<string>(text.Wert, text.Stempel, true);
            }
            RenveniaIdWertPaar paar = LeseSignal(prozessbild, objekt);
            // Any object that is not a text object, whatever its kind, takes the text form of its
            // signal.
            return new RenveniaTimeComponentT<string>(paar.Wert, paar.Stempel);
        }

        /// <summary>
        /// Zeitwert des Signals in Sekunden
        /// </summary>
        public static RenveniaTimeComponentT<int> GetTimewert(int prozessbild, int objekt)
        {
            // Time values share the integer read path; the result is exactly what GetIntegerwert
            // returns.
            return GetIntegerwert(prozessbild, objekt);
        }

        #endregion
    }
}
