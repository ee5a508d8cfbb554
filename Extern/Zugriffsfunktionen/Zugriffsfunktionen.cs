/*
 * Static helpers around the SystemIO function tables and the data store. They convert between
 * function identifiers and function indices, derive XML structure file names for a module and a
 * process picture, tell device process values from others by function index, and read the device
 * software version. The private constructor prevents instances, so all access goes through static
 * members. GetStrukturDateiname relies on convertFunktionsIdentifier2Index, and
 * GetProzessbildStrukturDateiname builds on the name GetStrukturDateiname returns.
 */
using System;

using Renvenia.RenveniaBasics;
using Renvenia.RenveniaDatenbank;

using Extern.KonfigSystemIO;

namespace Extern.Zugriffsfunktionen
{
    public sealed class Zugriffsfunktionen
    {
        /// <summary>
        /// Function indices from this value upward count as device process values in
        /// isDeviceProzesswert.
        /// </summary>
        public static readonly int FunktionsIndex_BeginnDeviceProzesswerte = 180;
                				
        private Zugriffsfunktionen()
        {
            //Nur Statische Klasse Als Service
        }

        /// <summary>
        /// Negative identifiers throw NotSupportedException; any other value is cast to uint and
        /// looked up in the SystemIO table.
        /// </summary>
        public static int convertFunktionsIdentifier2Index(int FunktionsIdentifier)
        {
            int index = 0;

            if (FunktionsIdentifier >= 0)
            {
                index = (int)SystemIO.GetFktIndexLS600((uint)FunktionsIdentifier);
            }
            else
            {
                throw new NotSupportedException("Ungültiger Funktionsidentifier übergeben");
            }

            return index;
        }

        /// <summary>
        /// Converts in the opposite direction with the same rejection of negative input.
        /// </summary>
        public static int convertFunktionsIndex2Identifier(int FunktionsIndex)
        {
            int identifier = 0;

            if (FunktionsIndex >= 0)
            {
                identifier = (int)SystemIO.GetFktIndex2IDLS600((uint)FunktionsIndex);
            }
            else
            {
                throw new NotSupportedException("Ungültiger Funktionsindex übergeben");
            }

            return identifier;
        }

        public static string GetStrukturDateiname(int iStrukturId, int iModulnummer)
        {
            string strTemp = "";

            // Only structure ids 0 to 458 and module numbers 1 and 2 produce a name; any other
            // input returns an empty string.
            if (iStrukturId >= 0 && iStrukturId < 459 && iModulnummer < 3 && iModulnummer > 0)
            {
                //Funktionsindex ermitteln
                uint uiFktIndex = (uint)convertFunktionsIdentifier2Index(iStrukturId);

                //Index aus Id holen
                uint uiIndex = (uint)SystemIO.GetGerFkt_IDFktLS600(uiFktIndex);

                //Dateiname der entsprechenden Funktion aus Dateiname Tabelle holen
                strTemp = SystemIO.GetDateiTblKonfConstLS600(uiIndex);

                //erstelle String aus iModulnummer
                string strModul = iModulnummer.ToString();

                // Within the accepted range this always pads to two digits, e.g. 1 becomes "01".
                if (iModulnummer > 0 && iModulnummer < 10)
                {
                    strModul = "0" + strModul;
                }

                //Dateiname berechnen.
                int dotXML = strTemp.IndexOf(".xml");

                // The module number goes directly before ".xml", e.g. "name.xml" becomes
                // "name01.xml"; a name without ".xml", or one starting with it, is returned
                // unchanged.
                if (dotXML > 0)
                {
                    strTemp = strTemp.Insert(dotXML, strModul);
                }
            }

            return strTemp;
        }

        /// <summary>
        /// Only process picture numbers 0 to 9 are accepted; others return an empty string.
        /// </summary>
        public static string GetProzessbildStrukturDateiname(int iStrukturId, int iModulnummer, int iProzessbildnummer)
        {
            string strTemp = "";

            if (iProzessbildnummer >= 0 && iProzessbildnummer < 10)
            {

                strTemp = GetStrukturDateiname(iStrukturId, iModulnummer);

                //erstelle String aus iModulnummer
                string strprozessbild = iProzessbildnummer.ToString();

                if (iProzessbildnummer >= 0 && iProzessbildnummer < 10)
                {
                    strprozessbild = "0" + strprozessbild;
                }

                //Dateiname berechnen.
                int dotXML = strTemp.IndexOf(".xml");

                if (dotXML > 0)
                {
                    // Inserts two characters before ".xml", i.e. before the two-digit module
                    // number, so "name01.xml" with picture 3 becomes "name03_01.xml"; an empty
                    // base name gives IndexOf -1 and stays empty.
                    strTemp = strTemp.Insert(dotXML - 2, strprozessbild + "_");
                }
            }

            return strTemp;
        }
        

        /// <summary>
        /// Überprüft ob der übergebene Index zu einem Prozesswert gehört,
        /// welcher vom Device vorgegeben wird. Die Prozesswerte die vom Renvenia IPM kommen
        /// gehören nicht dazu
        /// </summary>
        /// <param name="id">Identifier</param>
        /// <returns>True wenn es ein Device Prozesswert ist</returns>
        public static bool isDeviceProzesswert(RenveniaIdentifier id)
        {
            bool rBool = false;
            int index = 0;

            // A negative FunktionsId throws here; an index of 180 or more returns true.
            index = convertFunktionsIdentifier2Index(id.FunktionsId);

            if (index >= Zugriffsfunktionen.FunktionsIndex_BeginnDeviceProzesswerte)
            {
                rBool = true;
            }

            return rBool;
        }

        public static RenveniaVersionsNummer SoftwareversionDevice
        {
            get
            {
                // Each get reads the value afresh from the data store and parses the returned
                // string into a version number.
                RenveniaIdWertPaar paar = new RenveniaIdWertPaar(1024, 2, 0, 0, 0);

                RenveniaDatenWaechterSingleton.Instance.LeseId(paar);

                return new RenveniaVersionsNummer(paar.Wert);
            }
        }
    }    
}
