/*
 * Exposes 110 entries of this class's PropertyDictionary as read-only typed properties, one getter
 * per string key: Alarm1PW for integrators 24 to 30, then Alarm2PW, Komma and KommaAb for
 * integrators 1 to 30 each, five Bezeichner entries and eight TypBezeichner entries. Every getter
 * looks its key up on each read, with no field or cache of its own, so it returns whatever the
 * dictionary holds at that moment. In every getter the key literal is spelled exactly like the
 * property name, so code that uses the property and code that reads the dictionary by that key
 * reach the same entry.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;

using System.Runtime.Serialization.Json;
using System.IO.IsolatedStorage;
using Renvenia.RenveniaBasics;


namespace Renvenia.Model
{
    public partial class ZaehlerModel : IdentifierBasedModel
    {
        /// <summary>
        /// The Alarm1PW run here covers integrators 24 to 30; the Alarm2PW run below starts again
        /// at 1, and 30 is the highest index in every numbered series of this file.
        /// </summary>
        public RenveniaIdWertPaar ZaehlerIntegrator24Alarm1PW
        {
            get
            {
                // The key is the property name written as a literal, so renaming the property
                // without changing the string, or the other way round, makes the getter read a
                // different dictionary entry.
                return PropertyDictionary["ZaehlerIntegrator24Alarm1PW"];
            }
        }

        public RenveniaIdWertPaar ZaehlerIntegrator25Alarm1PW
        {
            get
            {
                return PropertyDictionary["ZaehlerIntegrator25Alarm1PW"];
            }
        }

        public RenveniaIdWertPaar ZaehlerIntegrator26Alarm1PW
        {
            get
            {
                return PropertyDictionary["ZaehlerIntegrator26Alarm1PW"];
            }
        }

        public RenveniaIdWertPaar ZaehlerIntegrator27Alarm1PW
        {
            get
            {
                return PropertyDictionary["ZaehlerIntegrator27Alarm1PW"];
            }
        }

        public RenveniaIdWertPaar ZaehlerIntegrator28Alarm1PW
        {
            get
            {
                return PropertyDictionary["ZaehlerIntegrator28Alarm1PW"];
            }
        }

        public RenveniaIdWertPaar ZaehlerIntegrator29Alarm1PW
        {
            get
            {
                return PropertyDictionary["ZaehlerIntegrator29Alarm1PW"];
            }
        }

        /// <summary>
        /// Last Alarm1PW getter, for integrator 30.
        /// </summary>
        public RenveniaIdWertPaar ZaehlerIntegrator30Alarm1PW
        {
            get
            {
                return PropertyDictionary["ZaehlerIntegrator30Alarm1PW"];
            }
        }

        /// <summary>
        /// Start of the Alarm2PW series: 30 getters, keyed "ZaehlerIntegrator{n}Alarm2PW", where n
        /// runs from 1 to 30 and matches the number in the property name.
        /// </summary>
        public RenveniaIdWertPaar ZaehlerIntegrator1Alarm2PW
        {
            get
            {
                // The lookup runs on every read, so if the dictionary entry is replaced between
                // two reads, the second read returns the new object.
                return PropertyDictionary["ZaehlerIntegrator1Alarm2PW"];
            }
        }

        public RenveniaIdWertPaar ZaehlerIntegrator2Alarm2PW
        {
            get
            {
                return PropertyDictionary["ZaehlerIntegrator2Alarm2PW"];
            }
        }

        public RenveniaIdWertPaar ZaehlerIntegrator3Alarm2PW
        {
            get
            {
                return PropertyDictionary["ZaehlerIntegrator3Alarm2PW"];
            }
        }

        public RenveniaIdWertPaar ZaehlerIntegrator4Alarm2PW
        {
            get
            {
                return PropertyDictionary["ZaehlerIntegrator4Alarm2PW"];
            }
        }

        public RenveniaIdWertPaar ZaehlerIntegrator5Alarm2PW
        {
            get
            {
                return PropertyDictionary["ZaehlerIntegrator5Alarm2PW"];
            }
        }

        public RenveniaIdWertPaar ZaehlerIntegrator6Alarm2PW
        {
            get
            {
                return PropertyDictionary["ZaehlerIntegrator6Alarm2PW"];
            }
        }

        public RenveniaIdWertPaar ZaehlerIntegrator7Alarm2PW
        {
            get
            {
                return PropertyDictionary["ZaehlerIntegrator7Alarm2PW"];
            }
        }

        public RenveniaIdWertPaar ZaehlerIntegrator8Alarm2PW
        {
            get
            {
                return PropertyDictionary["ZaehlerIntegrator8Alarm2PW"];
            }
        }

        public RenveniaIdWertPaar ZaehlerIntegrator9Alarm2PW
        {
            get
            {
                return PropertyDictionary["ZaehlerIntegrator9Alarm2PW"];
            }
        }

        /// <summary>
        /// Indices of two digits follow the same pattern with no zero padding, so integrator 10
        /// uses "ZaehlerIntegrator10Alarm2PW" and not an "01" to "09" style for the lower numbers.
        /// </summary>
        public RenveniaIdWertPaar ZaehlerIntegrator10Alarm2PW
        {
            get
            {
                return PropertyDictionary["ZaehlerIntegrator10Alarm2PW"];
            }
        }

        public RenveniaIdWertPaar ZaehlerIntegrator11Alarm2PW
        {
            get
            {
                return PropertyDictionary["ZaehlerIntegrator11Alarm2PW"];
            }
        }

        public RenveniaIdWertPaar ZaehlerIntegrator12Alarm2PW
        {
            get
            {
                return PropertyDictionary["ZaehlerIntegrator12Alarm2PW"];
            }
        }

        public RenveniaIdWertPaar ZaehlerIntegrator13Alarm2PW
        {
            get
            {
                return PropertyDictionary["ZaehlerIntegrator13Alarm2PW"];
            }
        }

        public RenveniaIdWertPaar ZaehlerIntegrator14Alarm2PW
        {
            get
            {
                return PropertyDictionary["ZaehlerIntegrator14Alarm2PW"];
            }
        }

        public RenveniaIdWertPaar ZaehlerIntegrator15Alarm2PW
        {
            get
            {
                return PropertyDictionary["ZaehlerIntegrator15Alarm2PW"];
            }
        }

        public RenveniaIdWertPaar ZaehlerIntegrator16Alarm2PW
        {
            get
            {
                return PropertyDictionary["ZaehlerIntegrator16Alarm2PW"];
            }
        }

        public RenveniaIdWertPaar ZaehlerIntegrator17Alarm2PW
        {
            get
            {
                return PropertyDictionary["ZaehlerIntegrator17Alarm2PW"];
            }
        }

        public RenveniaIdWertPaar ZaehlerIntegrator18Alarm2PW
        {
            get
            {
                return PropertyDictionary["ZaehlerIntegrator18Alarm2PW"];
            }
        }

        public RenveniaIdWertPaar ZaehlerIntegrator19Alarm2PW
        {
            get
            {
                return PropertyDictionary["ZaehlerIntegrator19Alarm2PW"];
            }
        }

        /// <summary>
        /// There is no setter, so an entry can only be replaced through PropertyDictionary itself
        /// and not through this property.
        /// </summary>
        public RenveniaIdWertPaar ZaehlerIntegrator20Alarm2PW
        {
            get
            {
                return PropertyDictionary["ZaehlerIntegrator20Alarm2PW"];
            }
        }

        public RenveniaIdWertPaar ZaehlerIntegrator21Alarm2PW
        {
            get
            {
                return PropertyDictionary["ZaehlerIntegrator21Alarm2PW"];
            }
        }

        public RenveniaIdWertPaar ZaehlerIntegrator22Alarm2PW
        {
            get
            {
                return PropertyDictionary["ZaehlerIntegrator22Alarm2PW"];
            }
        }

        public RenveniaIdWertPaar ZaehlerIntegrator23Alarm2PW
        {
            get
            {
                return PropertyDictionary["ZaehlerIntegrator23Alarm2PW"];
            }
        }

        public RenveniaIdWertPaar ZaehlerIntegrator24Alarm2PW
        {
            get
            {
                return PropertyDictionary["ZaehlerIntegrator24Alarm2PW"];
            }
        }

        public RenveniaIdWertPaar ZaehlerIntegrator25Alarm2PW
        {
            get
            {
                return PropertyDictionary["ZaehlerIntegrator25Alarm2PW"];
            }
        }

        public RenveniaIdWertPaar ZaehlerIntegrator26Alarm2PW
        {
            get
            {
                return PropertyDictionary["ZaehlerIntegrator26Alarm2PW"];
            }
        }

        public RenveniaIdWertPaar ZaehlerIntegrator27Alarm2PW
        {
            get
            {
                return PropertyDictionary["ZaehlerIntegrator27Alarm2PW"];
            }
        }

        public RenveniaIdWertPaar ZaehlerIntegrator28Alarm2PW
        {
            get
            {
                return PropertyDictionary["ZaehlerIntegrator28Alarm2PW"];
            }
        }

        public RenveniaIdWertPaar ZaehlerIntegrator29Alarm2PW
        {
            get
            {
                return PropertyDictionary["ZaehlerIntegrator29Alarm2PW"];
            }
        }

        /// <summary>
        /// Last Alarm2PW getter; index 30 closes this series as it does the Komma and KommaAb
        /// series.
        /// </summary>
        public RenveniaIdWertPaar ZaehlerIntegrator30Alarm2PW
        {
            get
            {
                return PropertyDictionary["ZaehlerIntegrator30Alarm2PW"];
            }
        }

        /// <summary>
        /// Start of the Komma series: 30 getters keyed "ZaehlerIntegrator{n}Komma" for n from 1 to
        /// 30, using the same numbering as the Alarm2PW series, so the same n appears in both.
        /// </summary>
        public RenveniaIdWertPaar ZaehlerIntegrator1Komma
        {
            get
            {
                // Each read costs one string-keyed dictionary lookup, so code that reads many of
                // these properties in a loop does one lookup per property per pass.
                return PropertyDictionary["ZaehlerIntegrator1Komma"];
            }
        }

        public RenveniaIdWertPaar ZaehlerIntegrator2Komma
        {
            get
            {
                return PropertyDictionary["ZaehlerIntegrator2Komma"];
            }
        }

        public RenveniaIdWertPaar ZaehlerIntegrator3Komma
        {
            get
            {
                return PropertyDictionary["ZaehlerIntegrator3Komma"];
            }
        }

        public RenveniaIdWertPaar ZaehlerIntegrator4Komma
        {
            get
            {
                return PropertyDictionary["ZaehlerIntegrator4Komma"];
            }
        }

        public RenveniaIdWertPaar ZaehlerIntegrator5Komma
        {
            get
            {
                return PropertyDictionary["ZaehlerIntegrator5Komma"];
            }
        }

        public RenveniaIdWertPaar ZaehlerIntegrator6Komma
        {
            get
            {
                return PropertyDictionary["ZaehlerIntegrator6Komma"];
            }
        }

        public RenveniaIdWertPaar ZaehlerIntegrator7Komma
        {
            get
            {
                return PropertyDictionary["ZaehlerIntegrator7Komma"];
            }
        }

        public RenveniaIdWertPaar ZaehlerIntegrator8Komma
        {
            get
            {
                return PropertyDictionary["ZaehlerIntegrator8Komma"];
            }
        }

        public RenveniaIdWertPaar ZaehlerIntegrator9Komma
        {
            get
            {
                return PropertyDictionary["ZaehlerIntegrator9Komma"];
            }
        }

        /// <summary>
        /// Integrator 10 begins the two-digit indices of the Komma series; the key keeps the plain
        /// decimal number, as in the other series.
        /// </summary>
        public RenveniaIdWertPaar ZaehlerIntegrator10Komma
        {
            get
            {
                return PropertyDictionary["ZaehlerIntegrator10Komma"];
            }
        }

        public RenveniaIdWertPaar ZaehlerIntegrator11Komma
        {
            get
            {
                return PropertyDictionary["ZaehlerIntegrator11Komma"];
            }
        }

        public RenveniaIdWertPaar ZaehlerIntegrator12Komma
        {
            get
            {
                return PropertyDictionary["ZaehlerIntegrator12Komma"];
            }
        }

        public RenveniaIdWertPaar ZaehlerIntegrator13Komma
        {
            get
            {
                return PropertyDictionary["ZaehlerIntegrator13Komma"];
            }
        }

        public RenveniaIdWertPaar ZaehlerIntegrator14Komma
        {
            get
            {
                return PropertyDictionary["ZaehlerIntegrator14Komma"];
            }
        }

        public RenveniaIdWertPaar ZaehlerIntegrator15Komma
        {
            get
            {
                return PropertyDictionary["ZaehlerIntegrator15Komma"];
            }
        }

        public RenveniaIdWertPaar ZaehlerIntegrator16Komma
        {
            get
            {
                return PropertyDictionary["ZaehlerIntegrator16Komma"];
            }
        }

        public RenveniaIdWertPaar ZaehlerIntegrator17Komma
        {
            get
            {
                return PropertyDictionary["ZaehlerIntegrator17Komma"];
            }
        }

        public RenveniaIdWertPaar ZaehlerIntegrator18Komma
        {
            get
            {
                return PropertyDictionary["ZaehlerIntegrator18Komma"];
            }
        }

        public RenveniaIdWertPaar ZaehlerIntegrator19Komma
        {
            get
            {
                return PropertyDictionary["ZaehlerIntegrator19Komma"];
            }
        }

        /// <summary>
        /// Integrator 20 of the Komma series; entries 1 to 30 run in ascending order with no gaps.
        /// </summary>
        public RenveniaIdWertPaar ZaehlerIntegrator20Komma
        {
            get
            {
                return PropertyDictionary["ZaehlerIntegrator20Komma"];
            }
        }

        public RenveniaIdWertPaar ZaehlerIntegrator21Komma
        {
            get
            {
                return PropertyDictionary["ZaehlerIntegrator21Komma"];
            }
        }

        public RenveniaIdWertPaar ZaehlerIntegrator22Komma
        {
            get
            {
                return PropertyDictionary["ZaehlerIntegrator22Komma"];
            }
        }

        public RenveniaIdWertPaar ZaehlerIntegrator23Komma
        {
            get
            {
                return PropertyDictionary["ZaehlerIntegrator23Komma"];
            }
        }

        public RenveniaIdWertPaar ZaehlerIntegrator24Komma
        {
            get
            {
                return PropertyDictionary["ZaehlerIntegrator24Komma"];
            }
        }

        public RenveniaIdWertPaar ZaehlerIntegrator25Komma
        {
            get
            {
                return PropertyDictionary["ZaehlerIntegrator25Komma"];
            }
        }

        public RenveniaIdWertPaar ZaehlerIntegrator26Komma
        {
            get
            {
                return PropertyDictionary["ZaehlerIntegrator26Komma"];
            }
        }

        public RenveniaIdWertPaar ZaehlerIntegrator27Komma
        {
            get
            {
                return PropertyDictionary["ZaehlerIntegrator27Komma"];
            }
        }

        public RenveniaIdWertPaar ZaehlerIntegrator28Komma
        {
            get
            {
                return PropertyDictionary["ZaehlerIntegrator28Komma"];
            }
        }

        public RenveniaIdWertPaar ZaehlerIntegrator29Komma
        {
            get
            {
                return PropertyDictionary["ZaehlerIntegrator29Komma"];
            }
        }

        /// <summary>
        /// Last Komma getter, for integrator 30.
        /// </summary>
        public RenveniaIdWertPaar ZaehlerIntegrator30Komma
        {
            get
            {
                return PropertyDictionary["ZaehlerIntegrator30Komma"];
            }
        }

        /// <summary>
        /// Start of the KommaAb series: 30 getters whose keys are the Komma keys with "Ab"
        /// appended. Each is its own dictionary entry, so KommaAb for integrator n is not derived
        /// from Komma for n by this code.
        /// </summary>
        public RenveniaIdWertPaar ZaehlerIntegrator1KommaAb
        {
            get
            {
                // The suffix is part of the key, so "ZaehlerIntegrator1KommaAb" and
                // "ZaehlerIntegrator1Komma" are looked up independently and can hold different
                // pairs.
                return PropertyDictionary["ZaehlerIntegrator1KommaAb"];
            }
        }

        public RenveniaIdWertPaar ZaehlerIntegrator2KommaAb
        {
            get
            {
                return PropertyDictionary["ZaehlerIntegrator2KommaAb"];
            }
        }

        public RenveniaIdWertPaar ZaehlerIntegrator3KommaAb
        {
            get
            {
                return PropertyDictionary["ZaehlerIntegrator3KommaAb"];
            }
        }

        public RenveniaIdWertPaar ZaehlerIntegrator4KommaAb
        {
            get
            {
                return PropertyDictionary["ZaehlerIntegrator4KommaAb"];
            }
        }

        public RenveniaIdWertPaar ZaehlerIntegrator5KommaAb
        {
            get
            {
                return PropertyDictionary["ZaehlerIntegrator5KommaAb"];
            }
        }

        public RenveniaIdWertPaar ZaehlerIntegrator6KommaAb
        {
            get
            {
                return PropertyDictionary["ZaehlerIntegrator6KommaAb"];
            }
        }

        public RenveniaIdWertPaar ZaehlerIntegrator7KommaAb
        {
            get
            {
                return PropertyDictionary["ZaehlerIntegrator7KommaAb"];
            }
        }

        public RenveniaIdWertPaar ZaehlerIntegrator8KommaAb
        {
            get
            {
                return PropertyDictionary["ZaehlerIntegrator8KommaAb"];
            }
        }

        public RenveniaIdWertPaar ZaehlerIntegrator9KommaAb
        {
            get
            {
                return PropertyDictionary["ZaehlerIntegrator9KommaAb"];
            }
        }

        /// <summary>
        /// KommaAb for integrator 10, following the same unpadded numbering as the Komma series.
        /// </summary>
        public RenveniaIdWertPaar ZaehlerIntegrator10KommaAb
        {
            get
            {
                return PropertyDictionary["ZaehlerIntegrator10KommaAb"];
            }
        }

        public RenveniaIdWertPaar ZaehlerIntegrator11KommaAb
        {
            get
            {
                return PropertyDictionary["ZaehlerIntegrator11KommaAb"];
            }
        }

        public RenveniaIdWertPaar ZaehlerIntegrator12KommaAb
        {
            get
            {
                return PropertyDictionary["ZaehlerIntegrator12KommaAb"];
            }
        }

        public RenveniaIdWertPaar ZaehlerIntegrator13KommaAb
        {
            get
            {
                return PropertyDictionary["ZaehlerIntegrator13KommaAb"];
            }
        }

        public RenveniaIdWertPaar ZaehlerIntegrator14KommaAb
        {
            get
            {
                return PropertyDictionary["ZaehlerIntegrator14KommaAb"];
            }
        }

        public RenveniaIdWertPaar ZaehlerIntegrator15KommaAb
        {
            get
            {
                return PropertyDictionary["ZaehlerIntegrator15KommaAb"];
            }
        }

        public RenveniaIdWertPaar ZaehlerIntegrator16KommaAb
        {
            get
            {
                return PropertyDictionary["ZaehlerIntegrator16KommaAb"];
            }
        }

        public RenveniaIdWertPaar ZaehlerIntegrator17KommaAb
        {
            get
            {
                return PropertyDictionary["ZaehlerIntegrator17KommaAb"];
            }
        }

        public RenveniaIdWertPaar ZaehlerIntegrator18KommaAb
        {
            get
            {
                return PropertyDictionary["ZaehlerIntegrator18KommaAb"];
            }
        }

        public RenveniaIdWertPaar ZaehlerIntegrator19KommaAb
        {
            get
            {
                return PropertyDictionary["ZaehlerIntegrator19KommaAb"];
            }
        }

        /// <summary>
        /// KommaAb for integrator 20.
        /// </summary>
        public RenveniaIdWertPaar ZaehlerIntegrator20KommaAb
        {
            get
            {
                return PropertyDictionary["ZaehlerIntegrator20KommaAb"];
            }
        }

        public RenveniaIdWertPaar ZaehlerIntegrator21KommaAb
        {
            get
            {
                return PropertyDictionary["ZaehlerIntegrator21KommaAb"];
            }
        }

        public RenveniaIdWertPaar ZaehlerIntegrator22KommaAb
        {
            get
            {
                return PropertyDictionary["ZaehlerIntegrator22KommaAb"];
            }
        }

        public RenveniaIdWertPaar ZaehlerIntegrator23KommaAb
        {
            get
            {
                return PropertyDictionary["ZaehlerIntegrator23KommaAb"];
            }
        }

        public RenveniaIdWertPaar ZaehlerIntegrator24KommaAb
        {
            get
            {
                return PropertyDictionary["ZaehlerIntegrator24KommaAb"];
            }
        }

        public RenveniaIdWertPaar ZaehlerIntegrator25KommaAb
        {
            get
            {
                return PropertyDictionary["ZaehlerIntegrator25KommaAb"];
            }
        }

        public RenveniaIdWertPaar ZaehlerIntegrator26KommaAb
        {
            get
            {
                return PropertyDictionary["ZaehlerIntegrator26KommaAb"];
            }
        }

        public RenveniaIdWertPaar ZaehlerIntegrator27KommaAb
        {
            get
            {
                return PropertyDictionary["ZaehlerIntegrator27KommaAb"];
            }
        }

        public RenveniaIdWertPaar ZaehlerIntegrator28KommaAb
        {
            get
            {
                return PropertyDictionary["ZaehlerIntegrator28KommaAb"];
            }
        }

        public RenveniaIdWertPaar ZaehlerIntegrator29KommaAb
        {
            get
            {
                return PropertyDictionary["ZaehlerIntegrator29KommaAb"];
            }
        }

        /// <summary>
        /// Last KommaAb getter, for integrator 30; the numbered series of this file end here.
        /// </summary>
        public RenveniaIdWertPaar ZaehlerIntegrator30KommaAb
        {
            get
            {
                return PropertyDictionary["ZaehlerIntegrator30KommaAb"];
            }
        }

        /// <summary>
        /// Five Bezeichner getters follow whose keys carry no integrator number. There is one entry
        /// each, not one per integrator, keyed by the property name alone.
        /// </summary>
        public RenveniaIdWertPaar ZaehlerIntegratorBezeichnerStartZeit
        {
            get
            {
                // Same per-read lookup as the numbered getters; the key is the property name
                // without an index.
                return PropertyDictionary["ZaehlerIntegratorBezeichnerStartZeit"];
            }
        }

        public RenveniaIdWertPaar ZaehlerIntegratorBezeichnerStopZeit
        {
            get
            {
                return PropertyDictionary["ZaehlerIntegratorBezeichnerStopZeit"];
            }
        }

        /// <summary>
        /// The Abgeschlossen variants are separate keys in the dictionary, not flags stored on the
        /// StartZeit or StopZeit entries.
        /// </summary>
        public RenveniaIdWertPaar ZaehlerIntegratorBezeichnerStartZeitAbgeschlossen
        {
            get
            {
                return PropertyDictionary["ZaehlerIntegratorBezeichnerStartZeitAbgeschlossen"];
            }
        }

        public RenveniaIdWertPaar ZaehlerIntegratorBezeichnerStopZeitAbgeschlossen
        {
            get
            {
                return PropertyDictionary["ZaehlerIntegratorBezeichnerStopZeitAbgeschlossen"];
            }
        }

        /// <summary>
        /// The plain Abgeschlossen entry is a fifth key of its own, separate from the start and
        /// stop variants above.
        /// </summary>
        public RenveniaIdWertPaar ZaehlerIntegratorBezeichnerAbgeschlossen
        {
            get
            {
                return PropertyDictionary["ZaehlerIntegratorBezeichnerAbgeschlossen"];
            }
        }

        /// <summary>
        /// Eight TypBezeichner getters follow, also without an index: Extern, Gesamt, Jaehrlich,
        /// Monatlich, Periodisch, Taeglich, VonBis and Woechentlich, listed alphabetically by
        /// suffix.
        /// </summary>
        public RenveniaIdWertPaar ZaehlerIntegratorTypBezeichnerExtern
        {
            get
            {
                return PropertyDictionary["ZaehlerIntegratorTypBezeichnerExtern"];
            }
        }

        public RenveniaIdWertPaar ZaehlerIntegratorTypBezeichnerGesamt
        {
            get
            {
                return PropertyDictionary["ZaehlerIntegratorTypBezeichnerGesamt"];
            }
        }

        public RenveniaIdWertPaar ZaehlerIntegratorTypBezeichnerJaehrlich
        {
            get
            {
                return PropertyDictionary["ZaehlerIntegratorTypBezeichnerJaehrlich"];
            }
        }

        public RenveniaIdWertPaar ZaehlerIntegratorTypBezeichnerMonatlich
        {
            get
            {
                return PropertyDictionary["ZaehlerIntegratorTypBezeichnerMonatlich"];
            }
        }

        public RenveniaIdWertPaar ZaehlerIntegratorTypBezeichnerPeriodisch
        {
            get
            {
                return PropertyDictionary["ZaehlerIntegratorTypBezeichnerPeriodisch"];
            }
        }

        public RenveniaIdWertPaar ZaehlerIntegratorTypBezeichnerTaeglich
        {
            get
            {
                return PropertyDictionary["ZaehlerIntegratorTypBezeichnerTaeglich"];
            }
        }

        /// <summary>
        /// The key keeps "VonBis" as one word, exactly as in the property name.
        /// </summary>
        public RenveniaIdWertPaar ZaehlerIntegratorTypBezeichnerVonBis
        {
            get
            {
                return PropertyDictionary["ZaehlerIntegratorTypBezeichnerVonBis"];
            }
        }

        /// <summary>
        /// Last getter in the file; a new TypBezeichner entry needs both a matching dictionary key
        /// and a getter whose literal repeats the property name.
        /// </summary>
        public RenveniaIdWertPaar ZaehlerIntegratorTypBezeichnerWoechentlich
        {
            get
            {
                return PropertyDictionary["ZaehlerIntegratorTypBezeichnerWoechentlich"];
            }
        }
    }
}
