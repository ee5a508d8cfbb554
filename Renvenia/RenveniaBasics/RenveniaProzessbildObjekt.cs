/*
 * Gives read access to one process picture and the objects on it, identified by the picture number
 * fixed at construction and an object number passed to each call. Nearly every member forwards
 * straight to Extern.Zugriffsfunktionen.HandleProzessbild with the picture number and, where
 * needed, the object number. Nothing is cached, so each call reads the current value again. A few
 * members do work of their own: PositionX shifts the X position by a constant, and the ...String
 * methods fetch a timestamped raw value plus its format settings and turn it into a timestamped
 * string. The conversion helpers are static and protected, so derived classes can reuse them.
 */
using Renvenia.SoltaLor;
using System;
using System.Windows;
using Extern.KonfigSystemIO;
using Renvenia.Converter;

namespace Renvenia.RenveniaBasics
{
    public class RenveniaProzessbildObjekt
    {
        /// <summary>
        /// Added to each X position that PositionX returns; Y positions, widths and heights get no
        /// shift, so changing this moves every object on every picture sideways by the same amount.
        /// </summary>
        private const double m_ObjektVerschiebungX = 2;  //Verschiebung aller X-Positionen der Prozessbildobjekte


        /// <summary>
        /// Set once in the constructor and passed as the first argument to the per-picture and
        /// per-object lookups, so one instance stays bound to one picture for its lifetime.
        /// </summary>
        public int m_Prozessbildnummer { get; private set; }
        /// <summary>
        /// The number is stored as given and not checked here.
        /// </summary>
        public RenveniaProzessbildObjekt(int iProzessbildNummer)
        {
            m_Prozessbildnummer = iProzessbildNummer;
        }


        /// <summary>
        /// The picture-level properties take no object number and read settings of the picture
        /// itself; they are evaluated on each access, not stored.
        /// </summary>
        public int ProzessbildBackgroundColor
        {  get {
                return Extern.Zugriffsfunktionen.HandleProzessbild.GetProzessbildHintergrundFarbe(m_Prozessbildnummer);
            }
        }
        public double ProzessbildHintergrundBildPositionX
        {
            get
            {
               return Extern.Zugriffsfunktionen.HandleProzessbild.GetProzessbildHintergrundBildPositionX(m_Prozessbildnummer);
            }
        }
        public double ProzessbildHintergrundBildPositionY
        {
            get
            {
                return Extern.Zugriffsfunktionen.HandleProzessbild.GetProzessbildHintergrundBildPositionY(m_Prozessbildnummer);
            }
        }
        public bool ProzessbildHintergrundBildSichtbar
        {
            get
            {
                return Extern.Zugriffsfunktionen.HandleProzessbild.GetProzessbildHintergrundBildSichtbar(m_Prozessbildnummer);
            }
        }
        public bool ProzessbildHintergrundBildZentriert
        {
            get
            {
                return Extern.Zugriffsfunktionen.HandleProzessbild.GetProzessbildHintergrundBildZentriert(m_Prozessbildnummer);
            }
        }
        public int ProzessbildBackgroundBildIndex
        {
            get
            {
                return Extern.Zugriffsfunktionen.HandleProzessbild.GetProzessbildHintergrundBildIndex(m_Prozessbildnummer);
            }
        }
        public string ProzessbildName
        {
            get
            {
                return Extern.Zugriffsfunktionen.HandleProzessbild.GetProzessbildName(m_Prozessbildnummer);
            }
        }

        /// <summary>
        /// From here on the per-object accessors pass both numbers through unchanged; the object
        /// number is not checked here, and ObjektExistiert can be asked first.
        /// </summary>
        public SystemIO.TObjektArt ObjektArt(int iObjektnummer)
        {
            return Extern.Zugriffsfunktionen.HandleProzessbild.GetObjektArt(m_Prozessbildnummer, iObjektnummer);
        }

        public double PositionX(int iObjektnummer)
        {
            // Example: a stored X of 10 is returned as 12.
            return Extern.Zugriffsfunktionen.HandleProzessbild.GetPositionX(m_Prozessbildnummer, iObjektnummer) + m_ObjektVerschiebungX;
        }

        public double PositionY(int iObjektnummer)
        {
            return Extern.Zugriffsfunktionen.HandleProzessbild.GetPositionY(m_Prozessbildnummer, iObjektnummer);
        }

        public bool ObjektExistiert(int iObjektnummer)
        {
            return Extern.Zugriffsfunktionen.HandleProzessbild.GetObjektExistiert(m_Prozessbildnummer, iObjektnummer);
        }
        public Visibility Visible(int iObjektnummer)
        {
            return Extern.Zugriffsfunktionen.HandleProzessbild.GetObjektSichtbar(m_Prozessbildnummer, iObjektnummer);
        }

        public RenveniaTextElement.RenveniaFontSize SchriftGroesse(int iObjektnummer)
        {
            return Extern.Zugriffsfunktionen.HandleProzessbild.GetObjektSchriftGroesse(m_Prozessbildnummer, iObjektnummer);
        }
        public RenveniaRahmenElement.RenveniaBorderStyle BorderStyle(int iObjektnummer)
        {
            return Extern.Zugriffsfunktionen.HandleProzessbild.GetObjektBorderStyle(m_Prozessbildnummer, iObjektnummer);
        }

        public double Breite(int iObjektnummer)
        {
            return Extern.Zugriffsfunktionen.HandleProzessbild.GetObjektBreite(m_Prozessbildnummer, iObjektnummer);
        }
        public double Hoehe(int iObjektnummer)
        {
            return Extern.Zugriffsfunktionen.HandleProzessbild.GetObjektHoehe(m_Prozessbildnummer, iObjektnummer);
        }
        public bool ObjektTransparent(int iObjektnummer)
        {
            return Extern.Zugriffsfunktionen.HandleProzessbild.GetObjektTransparent(m_Prozessbildnummer, iObjektnummer);
        }
        public RenveniaSelektor SignalSelektorId(int iObjektnummer)
        {
            return Extern.Zugriffsfunktionen.HandleProzessbild.GetObjektSignalSelektorId(m_Prozessbildnummer, iObjektnummer);
        }

        /// <summary>
        /// Colours come back as plain int values exactly as the lookup delivers them; this class
        /// does no mapping to WPF brushes or colours.
        /// </summary>
        public int HintergrundFarbe(int iObjektnummer)
        {
            return Extern.Zugriffsfunktionen.HandleProzessbild.GetObjektHintergrundFarbe(m_Prozessbildnummer, iObjektnummer);
        }
        public int Vordergrundfarbe(int iObjektnummer)
        {
            return Extern.Zugriffsfunktionen.HandleProzessbild.GetObjektVordergrundFarbe(m_Prozessbildnummer, iObjektnummer);
        }
        public int FuellFarbe(int iObjektnummer)
        {
            return Extern.Zugriffsfunktionen.HandleProzessbild.GetObjektFuellfarbe(m_Prozessbildnummer, iObjektnummer);
        }
        public int FarbeAn(int iObjektnummer)
        {
            return Extern.Zugriffsfunktionen.HandleProzessbild.GetObjektFarbeAn(m_Prozessbildnummer, iObjektnummer);
        }
        public int FarbeAus(int iObjektnummer)
        {
            return Extern.Zugriffsfunktionen.HandleProzessbild.GetObjektFarbeAus(m_Prozessbildnummer, iObjektnummer);
        }
        public int VordergrundfarbeBargraph(int iObjektnummer)
        {
            return Extern.Zugriffsfunktionen.HandleProzessbild.GetObjektVordergrundfarbeBargraph(m_Prozessbildnummer, iObjektnummer);
        }
        public int HintergrundfarbeBargraph(int iObjektnummer)
        {
            return Extern.Zugriffsfunktionen.HandleProzessbild.GetObjektHintergrundfarbeBargraph(m_Prozessbildnummer, iObjektnummer);
        }
        public bool BargraphMitAlarmmarkierungen(int iObjektnummer)
        {
            return Extern.Zugriffsfunktionen.HandleProzessbild.GetBargraphMitAlarmmarkierungen(m_Prozessbildnummer, iObjektnummer);
        }

        public SystemIO.TObjektTyp Orientierung(int iObjektnummer)
        {
            return Extern.Zugriffsfunktionen.HandleProzessbild.GetObjektOrientierung(m_Prozessbildnummer, iObjektnummer);
        }

        public HorizontalAlignment HorizontaleAusrichtung(int iObjektnummer)
        {
            return Extern.Zugriffsfunktionen.HandleProzessbild.GetObjektHorizontaleAusrichtung(m_Prozessbildnummer, iObjektnummer);
        }


        /// <summary>
        /// AnalogwertString casts this enum to int and uses the result as the number of decimal
        /// places, so the enum's numeric values matter there.
        /// </summary>
        public SystemIO.TKomma KommaFormat(int iObjektnummer)
        {
            return Extern.Zugriffsfunktionen.HandleProzessbild.GetObjektKommaFormat(m_Prozessbildnummer, iObjektnummer);
        }


        /// <summary>
        /// IntegerwertString uses this as the field width: a value with more digits is shown as
        /// that many asterisks instead of the number.
        /// </summary>
        public int Digits(int iObjektnummer)
        {
            return Extern.Zugriffsfunktionen.HandleProzessbild.GetObjektDigits(m_Prozessbildnummer, iObjektnummer);
        }

        /// <summary>
        /// When true, IntegerwertString puts a '+' in front of zero and positive values; negative
        /// values get '-' either way.
        /// </summary>
        public bool Vorzeichen(int iObjektnummer)
        {
            return Extern.Zugriffsfunktionen.HandleProzessbild.GetObjektVorzeichen(m_Prozessbildnummer, iObjektnummer);
        }

        public string TextAn(int iObjektnummer)
        {
            return Extern.Zugriffsfunktionen.HandleProzessbild.GetObjektTextAn(m_Prozessbildnummer, iObjektnummer);
        }
        public string TextAus(int iObjektnummer)
        {
            return Extern.Zugriffsfunktionen.HandleProzessbild.GetObjektTextAus(m_Prozessbildnummer, iObjektnummer);
        }
        public string Text(int iObjektnummer)
        {
            return Extern.Zugriffsfunktionen.HandleProzessbild.GetObjektText(m_Prozessbildnummer, iObjektnummer);
        }
        public double SkalaMin(int iObjektnummer)
        {
            return Extern.Zugriffsfunktionen.HandleProzessbild.GetObjektSkalaMin(m_Prozessbildnummer, iObjektnummer);

        }
        public double SkalaMax(int iObjektnummer)
        {
            return Extern.Zugriffsfunktionen.HandleProzessbild.GetObjektSkalaMax(m_Prozessbildnummer, iObjektnummer);
        }
        public SystemIO.TAlarmTyp AlarmMin(int iObjektnummer)
        {
            return Extern.Zugriffsfunktionen.HandleProzessbild.GetObjektAlarmMin(m_Prozessbildnummer, iObjektnummer);
        }
        public SystemIO.TAlarmTyp AlarmMax(int iObjektnummer)
        {
            return Extern.Zugriffsfunktionen.HandleProzessbild.GetObjektAlarmMax(m_Prozessbildnummer, iObjektnummer);
        }

        public double GrenzwertAlarmMin(int iObjektnummer)
        {
            return Extern.Zugriffsfunktionen.HandleProzessbild.GetObjektGrenzwertAlarmMin(m_Prozessbildnummer, iObjektnummer);
        }
        public double GrenzwertAlarmMax(int iObjektnummer)
        {
            return Extern.Zugriffsfunktionen.HandleProzessbild.GetObjektGrenzwertAlarmMax(m_Prozessbildnummer, iObjektnummer);
        }
        public double MinWert(int iObjektnummer)
        {
            return Extern.Zugriffsfunktionen.HandleProzessbild.GetObjektMinimalWert(m_Prozessbildnummer, iObjektnummer);
        }
        public double MaxWert(int iObjektnummer)
        {
            return Extern.Zugriffsfunktionen.HandleProzessbild.GetObjektMaximalWert(m_Prozessbildnummer, iObjektnummer);
        }
        public int AnzahlZeichen(int iObjektnummer)
        {
            return Extern.Zugriffsfunktionen.HandleProzessbild.GetObjektAnzahlZeichen(m_Prozessbildnummer, iObjektnummer);
        }
        public int ErsterText(int iObjektnummer)
        {
            return Extern.Zugriffsfunktionen.HandleProzessbild.GetObjektErsterText(m_Prozessbildnummer, iObjektnummer);
        }
        public int AnzahlTexte(int iObjektnummer)
        {
            return Extern.Zugriffsfunktionen.HandleProzessbild.GetObjektAnzahlTexte(m_Prozessbildnummer, iObjektnummer);
        }
        public int BildindexAn(int iObjektnummer)
        {
            return Extern.Zugriffsfunktionen.HandleProzessbild.GetObjektIndexAn(m_Prozessbildnummer, iObjektnummer);
        }
        public int BildindexAus(int iObjektnummer)
        {
            return Extern.Zugriffsfunktionen.HandleProzessbild.GetObjektIndexAus(m_Prozessbildnummer, iObjektnummer);
        }
        public int ProzessbildnummerBildwechsel(int iObjektnummer)
        {
            return Extern.Zugriffsfunktionen.HandleProzessbild.GetObjektProzessbildnummer(m_Prozessbildnummer, iObjektnummer);
        }

        public SystemIO.TTasterAusgang SwitchingKeyAusgang(int iObjektnummer)
        {
            return Extern.Zugriffsfunktionen.HandleProzessbild.GetObjektSwitchingKeyAusgang(m_Prozessbildnummer, iObjektnummer);
        }

        public SystemIO.AuswahlMultiTypeToggleButton ToggleButtonDatentyp(int iObjektnummer)
        {
            return Extern.Zugriffsfunktionen.HandleProzessbild.GetObjektToggleButtonDatentyp(m_Prozessbildnummer, iObjektnummer);
        }

        public double FloatwertIcon1(int iObjektnummer)
        {
            return Extern.Zugriffsfunktionen.HandleProzessbild.GetObjektFloatwertIcon1(m_Prozessbildnummer, iObjektnummer);
        }
        public double FloatwertIcon2(int iObjektnummer)
        {
            return Extern.Zugriffsfunktionen.HandleProzessbild.GetObjektFloatwertIcon2(m_Prozessbildnummer, iObjektnummer);
        }
        public int IntegerwertIcon1(int iObjektnummer)
        {
            return Extern.Zugriffsfunktionen.HandleProzessbild.GetObjektIntegerwertIcon1(m_Prozessbildnummer, iObjektnummer);
        }
        public int IntegerwertIcon2(int iObjektnummer)
        {
            return Extern.Zugriffsfunktionen.HandleProzessbild.GetObjektIntegerwertIcon2(m_Prozessbildnummer, iObjektnummer);
        }

        public SystemIO.ShowKonfigApiAttribut UniversalAttribut(int iObjektnummer)
        {
            return Extern.Zugriffsfunktionen.HandleProzessbild.GetObjektUniversalAttribut(m_Prozessbildnummer, iObjektnummer);
        }

        public SystemIO.TAnzeigeModus AnzeigeModus(int iObjektnummer)
        {
            return Extern.Zugriffsfunktionen.HandleProzessbild.GetObjektDisplayModeAttribut(m_Prozessbildnummer, iObjektnummer);
        }
        //------------------------------------------------------
        public RenveniaTimeComponentT<double> Analogwert(int iObjektnummer)
        {
            // Raw value with its timestamp; AnalogwertString builds on this and reads it once per
            // call.
            return Extern.Zugriffsfunktionen.HandleProzessbild.GetAnalogwert(m_Prozessbildnummer, iObjektnummer);
        }

        public RenveniaTimeComponentT<string> AnalogwertString(int iObjektnummer)
        {
            // A fresh converter is built per call and configured from this object's KommaFormat
            // and the decimal separator, which is read without a picture number and so is the same
            // for every picture.
            Renvenia.Converter.Double2FormatedStringConverter tmpConverter = new Renvenia.Converter.Double2FormatedStringConverter();
            tmpConverter.Nachkommastellen = (int)this.KommaFormat(iObjektnummer);
            tmpConverter.DezimalTrennzeichen = Extern.Zugriffsfunktionen.HandleProzessbild.GetProzessbildDezimalTrennzeichen();

            RenveniaTimeComponentT<double> tmpAnalogWert = this.Analogwert(iObjektnummer);
            // Only Inhalt is formatted; the converter's other three arguments are passed as null.
            string tmpString = (string)tmpConverter.Convert(tmpAnalogWert.Inhalt, null, null, null);

            // The timestamp is carried over, but the result is built with the two-argument
            // constructor, so it is never marked as a configuration value even if the raw value
            // was; Veraltet on the result then checks the age.
            return new RenveniaTimeComponentT<string>(tmpString, tmpAnalogWert.Zeitstempel);
        }
        //------------------------------------------------------
        public RenveniaTimeComponentT<int> Integerwert(int iObjektnummer)
        {
            return Extern.Zugriffsfunktionen.HandleProzessbild.GetIntegerwert(m_Prozessbildnummer, iObjektnummer);
        }
        public RenveniaTimeComponentT<string> IntegerwertString(int iObjektnummer)
        {
            // Passes false for leading zeros, so Digits only decides between the number and
            // asterisks and no padding is added. Example: Digits 4, Vorzeichen true, value 7 gives
            // "+7"; value 12345 has 5 digits, 4 - 5 is negative, and the result is "****".
            return RenveniaConvertInt2String(Integerwert(iObjektnummer), Digits(iObjektnummer), Vorzeichen(iObjektnummer), false);
        }
        /// <summary>
        /// The digit count ignores the sign, so a sign makes the string one longer than iDigits:
        /// iDigits 3 and value -123 give "-123". With bFuehrendeNullen the gap is filled with zeros
        /// after the sign, e.g. iDigits 5 and -42 give "-00042". If iDigits is 0 or less, the
        /// overflow loop runs zero times and the text is empty, e.g. value 0 with iDigits 0. The
        /// timestamp of iWert is kept in every case.
        /// </summary>
        protected static RenveniaTimeComponentT<string> RenveniaConvertInt2String(RenveniaTimeComponentT<int> iWert, int iDigits, bool bVorzeichen, bool bFuehrendeNullen)
        {
            string tmpString = "";
            int actAnzahlDigits = AnzahlDigits(iWert.Inhalt);
            // Negative means the value needs more digits than allowed; zero or more is the number
            // of zeros available for padding.
            int actFuehrendeNullen = iDigits - actAnzahlDigits;
            // On overflow the whole value, sign included, is replaced by iDigits asterisks.
            if (actFuehrendeNullen < 0)
            {
                //Anzahl iDigits zu klein 
                //--> Rückgabe "****"
                 for (int k = 0; k < iDigits; k++)
                {
                    tmpString = tmpString + "*";
                }
            }
            else
            {
                //normale behandlung
                if ((iWert.Inhalt >= 0) && (bVorzeichen == true))
                {
                    tmpString = tmpString + "+";//positive zahlen empfangen sonst nix
                }
                else if (iWert.Inhalt < 0)
                {
                    tmpString = tmpString + "-";
                }
                else { /* Anmerkung: wert>=0 mit "nicht bVorzeichen", nix tun*/ }
                if ((bFuehrendeNullen == true) && (actFuehrendeNullen > 0))
                {
                    for (int k = 0; k < actFuehrendeNullen; k++)
                    {
                        tmpString=tmpString+"0";
                    }
                }
                
                // Written from the absolute value because the sign has already been added above;
                // otherwise a negative number would get two minus signs.
                tmpString = tmpString + Math.Abs(iWert.Inhalt).ToString();
            }//else

            return new RenveniaTimeComponentT<string>(tmpString, iWert.Zeitstempel);
        }
        /// <summary>
        /// Counts the digits of the integer part as truncated log10 of the absolute value plus one:
        /// 5 gives 1 and 999 gives 3, since log10(999) is about 2.9996. Zero is handled separately
        /// because log10(0) is negative infinity.
        /// </summary>
        private static int AnzahlDigits(double dWert)
        {
            int tmpAnzahl;
            double betrag=Math.Abs(dWert);
            if (betrag == 0) 
            { 
                tmpAnzahl = 1; 
            }
            else
            {
                tmpAnzahl = (int)Math.Log10(betrag) + 1;
            }
            return tmpAnzahl;
        }

        //------------------------------------------------------
        public RenveniaTimeComponentT<bool> Boolwert(int iObjektnummer)
        {
            return Extern.Zugriffsfunktionen.HandleProzessbild.GetBoolwert(m_Prozessbildnummer, iObjektnummer);
        }

        //------------------------------------------------------
        public RenveniaTimeComponentT<string> Textwert(int iObjektnummer)
        {
            // Text values are returned as delivered, with no formatting step as for analog or
            // integer values.
            return Extern.Zugriffsfunktionen.HandleProzessbild.GetTextwert(m_Prozessbildnummer, iObjektnummer);
        }
        public RenveniaTimeComponentT<int> Timespanwert(int iObjektnummer)
        {
            // Reads the same lookup, GetTimewert, as Timewert, so both return the same result;
            // TimespanwertString goes through Timewert.
            return Extern.Zugriffsfunktionen.HandleProzessbild.GetTimewert(m_Prozessbildnummer, iObjektnummer);
        }
        public RenveniaTimeComponentT<string> TimespanwertString(int iObjektnummer) 
        {
            return RenveniaConvertInt2Timespan(Timewert(iObjektnummer));
        }

        protected static RenveniaTimeComponentT<string> RenveniaConvertInt2Timespan(RenveniaTimeComponentT<int> iWert)
        {
            // The integer content is handed to RenveniaLaufzeit, which builds the text, with false
            // as the argument to getLaufzeitString; the original timestamp is kept.
            return new RenveniaTimeComponentT<string>(new RenveniaLaufzeit(iWert.Inhalt).getLaufzeitString(false), iWert.Zeitstempel);
        }

        public RenveniaTimeComponentT<int> Timewert(int iObjektnummer)
        {
            return Extern.Zugriffsfunktionen.HandleProzessbild.GetTimewert(m_Prozessbildnummer, iObjektnummer);
        }
    }
}
