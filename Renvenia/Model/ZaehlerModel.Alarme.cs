/*
 * Exposes alarm settings of numbered integrators as named, read-only properties of the model, each
 * backed by one entry of the PropertyDictionary that the class shares. Every getter passes its own
 * property name, written as a string literal, to the dictionary indexer. It returns exactly what
 * that indexer gives back, with no check, conversion or caching. Nothing is stored in the
 * properties themselves, so the dictionary must hold an entry under each key before the matching
 * property is read, and a replaced entry shows up on the next read. The getters come in runs
 * grouped by suffix, and each run counts the integrator number upward.
 */
namespace Renvenia.Model
{
    using Renvenia.RenveniaBasics;



    public partial class ZaehlerModel : IdentifierBasedModel
    {
        #region Properties

        /// <summary>
        /// Each key is "ZaehlerIntegrator", then the integrator number in plain decimal, then the
        /// suffix. Here 22 and "Alarm2Typ" give "ZaehlerIntegrator22Alarm2Typ". The literal is
        /// typed separately from the property name, so renaming one without the other still
        /// compiles but makes the getter read a different key. When adding or editing a line, keep
        /// both spellings identical.
        /// </summary>
        public RenveniaIdWertPaar ZaehlerIntegrator22Alarm2Typ { get { return PropertyDictionary["ZaehlerIntegrator22Alarm2Typ"]; } }
        public RenveniaIdWertPaar ZaehlerIntegrator23Alarm2Typ { get { return PropertyDictionary["ZaehlerIntegrator23Alarm2Typ"]; } }
        public RenveniaIdWertPaar ZaehlerIntegrator24Alarm2Typ { get { return PropertyDictionary["ZaehlerIntegrator24Alarm2Typ"]; } }
        public RenveniaIdWertPaar ZaehlerIntegrator25Alarm2Typ { get { return PropertyDictionary["ZaehlerIntegrator25Alarm2Typ"]; } }
        /// <summary>
        /// Within each run, the number in the literal matches the number in the property name on
        /// every line. A copied line whose literal kept the old number would return the
        /// neighbouring integrator's value; for example, ZaehlerIntegrator26Alarm2Typ would read
        /// the entry for 25.
        /// </summary>
        public RenveniaIdWertPaar ZaehlerIntegrator26Alarm2Typ { get { return PropertyDictionary["ZaehlerIntegrator26Alarm2Typ"]; } }
        public RenveniaIdWertPaar ZaehlerIntegrator27Alarm2Typ { get { return PropertyDictionary["ZaehlerIntegrator27Alarm2Typ"]; } }
        public RenveniaIdWertPaar ZaehlerIntegrator28Alarm2Typ { get { return PropertyDictionary["ZaehlerIntegrator28Alarm2Typ"]; } }
        public RenveniaIdWertPaar ZaehlerIntegrator29Alarm2Typ { get { return PropertyDictionary["ZaehlerIntegrator29Alarm2Typ"]; } }
        /// <summary>
        /// Closes the Alarm2Typ run, which in this file covers integrators 22 to 30, nine getters.
        /// Numbers 1 to 21 have no Alarm2Typ property here, so code that walks integrators 1 to 30
        /// by property name can't assume this suffix exists for each of them.
        /// </summary>
        public RenveniaIdWertPaar ZaehlerIntegrator30Alarm2Typ { get { return PropertyDictionary["ZaehlerIntegrator30Alarm2Typ"]; } }
        /// <summary>
        /// Starts the Alarm1Art run, which covers integrators 1 to 30 in thirty getters. From here
        /// on every run restarts at 1, so the file is ordered by suffix, not by integrator. The
        /// settings of one integrator are spread over several runs: integrator 5, for example, has
        /// Alarm1Art, Alarm2Art, Alarm1, Alarm2 and Alarm1PW getters but no Alarm2Typ.
        /// </summary>
        public RenveniaIdWertPaar ZaehlerIntegrator1Alarm1Art { get { return PropertyDictionary["ZaehlerIntegrator1Alarm1Art"]; } }
        public RenveniaIdWertPaar ZaehlerIntegrator2Alarm1Art { get { return PropertyDictionary["ZaehlerIntegrator2Alarm1Art"]; } }
        public RenveniaIdWertPaar ZaehlerIntegrator3Alarm1Art { get { return PropertyDictionary["ZaehlerIntegrator3Alarm1Art"]; } }
        public RenveniaIdWertPaar ZaehlerIntegrator4Alarm1Art { get { return PropertyDictionary["ZaehlerIntegrator4Alarm1Art"]; } }
        public RenveniaIdWertPaar ZaehlerIntegrator5Alarm1Art { get { return PropertyDictionary["ZaehlerIntegrator5Alarm1Art"]; } }
        public RenveniaIdWertPaar ZaehlerIntegrator6Alarm1Art { get { return PropertyDictionary["ZaehlerIntegrator6Alarm1Art"]; } }
        public RenveniaIdWertPaar ZaehlerIntegrator7Alarm1Art { get { return PropertyDictionary["ZaehlerIntegrator7Alarm1Art"]; } }
        public RenveniaIdWertPaar ZaehlerIntegrator8Alarm1Art { get { return PropertyDictionary["ZaehlerIntegrator8Alarm1Art"]; } }
        public RenveniaIdWertPaar ZaehlerIntegrator9Alarm1Art { get { return PropertyDictionary["ZaehlerIntegrator9Alarm1Art"]; } }
        /// <summary>
        /// First two-digit number in this run. The key "ZaehlerIntegrator10Alarm1Art" has no zero
        /// padding, so any code that builds these keys from a number must format 10 as "10" and 1
        /// as "1", never "01". Otherwise it asks for a key that none of these getters uses.
        /// </summary>
        public RenveniaIdWertPaar ZaehlerIntegrator10Alarm1Art { get { return PropertyDictionary["ZaehlerIntegrator10Alarm1Art"]; } }
        public RenveniaIdWertPaar ZaehlerIntegrator11Alarm1Art { get { return PropertyDictionary["ZaehlerIntegrator11Alarm1Art"]; } }
        public RenveniaIdWertPaar ZaehlerIntegrator12Alarm1Art { get { return PropertyDictionary["ZaehlerIntegrator12Alarm1Art"]; } }
        public RenveniaIdWertPaar ZaehlerIntegrator13Alarm1Art { get { return PropertyDictionary["ZaehlerIntegrator13Alarm1Art"]; } }
        public RenveniaIdWertPaar ZaehlerIntegrator14Alarm1Art { get { return PropertyDictionary["ZaehlerIntegrator14Alarm1Art"]; } }
        public RenveniaIdWertPaar ZaehlerIntegrator15Alarm1Art { get { return PropertyDictionary["ZaehlerIntegrator15Alarm1Art"]; } }
        public RenveniaIdWertPaar ZaehlerIntegrator16Alarm1Art { get { return PropertyDictionary["ZaehlerIntegrator16Alarm1Art"]; } }
        public RenveniaIdWertPaar ZaehlerIntegrator17Alarm1Art { get { return PropertyDictionary["ZaehlerIntegrator17Alarm1Art"]; } }
        public RenveniaIdWertPaar ZaehlerIntegrator18Alarm1Art { get { return PropertyDictionary["ZaehlerIntegrator18Alarm1Art"]; } }
        public RenveniaIdWertPaar ZaehlerIntegrator19Alarm1Art { get { return PropertyDictionary["ZaehlerIntegrator19Alarm1Art"]; } }
        public RenveniaIdWertPaar ZaehlerIntegrator20Alarm1Art { get { return PropertyDictionary["ZaehlerIntegrator20Alarm1Art"]; } }
        /// <summary>
        /// Reading a property is one indexer call with a fixed string and nothing more. A caller
        /// that reads the same property several times in a loop does one lookup per read. Keeping
        /// the result in a local only stays current as long as the entry under that key isn't
        /// replaced in between.
        /// </summary>
        public RenveniaIdWertPaar ZaehlerIntegrator21Alarm1Art { get { return PropertyDictionary["ZaehlerIntegrator21Alarm1Art"]; } }
        public RenveniaIdWertPaar ZaehlerIntegrator22Alarm1Art { get { return PropertyDictionary["ZaehlerIntegrator22Alarm1Art"]; } }
        public RenveniaIdWertPaar ZaehlerIntegrator23Alarm1Art { get { return PropertyDictionary["ZaehlerIntegrator23Alarm1Art"]; } }
        public RenveniaIdWertPaar ZaehlerIntegrator24Alarm1Art { get { return PropertyDictionary["ZaehlerIntegrator24Alarm1Art"]; } }
        public RenveniaIdWertPaar ZaehlerIntegrator25Alarm1Art { get { return PropertyDictionary["ZaehlerIntegrator25Alarm1Art"]; } }
        public RenveniaIdWertPaar ZaehlerIntegrator26Alarm1Art { get { return PropertyDictionary["ZaehlerIntegrator26Alarm1Art"]; } }
        public RenveniaIdWertPaar ZaehlerIntegrator27Alarm1Art { get { return PropertyDictionary["ZaehlerIntegrator27Alarm1Art"]; } }
        public RenveniaIdWertPaar ZaehlerIntegrator28Alarm1Art { get { return PropertyDictionary["ZaehlerIntegrator28Alarm1Art"]; } }
        public RenveniaIdWertPaar ZaehlerIntegrator29Alarm1Art { get { return PropertyDictionary["ZaehlerIntegrator29Alarm1Art"]; } }
        /// <summary>
        /// Ends the Alarm1Art run at 30, the highest integrator number used by any run in this
        /// file.
        /// </summary>
        public RenveniaIdWertPaar ZaehlerIntegrator30Alarm1Art { get { return PropertyDictionary["ZaehlerIntegrator30Alarm1Art"]; } }
        /// <summary>
        /// Starts the Alarm2Art run, numbered 1 to 30 like Alarm1Art. Keys of the two runs differ
        /// in one digit only, "Alarm1Art" versus "Alarm2Art". A slip there reads the other alarm's
        /// entry of the same integrator, which is harder to spot than a wrong integrator number.
        /// </summary>
        public RenveniaIdWertPaar ZaehlerIntegrator1Alarm2Art { get { return PropertyDictionary["ZaehlerIntegrator1Alarm2Art"]; } }
        public RenveniaIdWertPaar ZaehlerIntegrator2Alarm2Art { get { return PropertyDictionary["ZaehlerIntegrator2Alarm2Art"]; } }
        public RenveniaIdWertPaar ZaehlerIntegrator3Alarm2Art { get { return PropertyDictionary["ZaehlerIntegrator3Alarm2Art"]; } }
        public RenveniaIdWertPaar ZaehlerIntegrator4Alarm2Art { get { return PropertyDictionary["ZaehlerIntegrator4Alarm2Art"]; } }
        public RenveniaIdWertPaar ZaehlerIntegrator5Alarm2Art { get { return PropertyDictionary["ZaehlerIntegrator5Alarm2Art"]; } }
        public RenveniaIdWertPaar ZaehlerIntegrator6Alarm2Art { get { return PropertyDictionary["ZaehlerIntegrator6Alarm2Art"]; } }
        public RenveniaIdWertPaar ZaehlerIntegrator7Alarm2Art { get { return PropertyDictionary["ZaehlerIntegrator7Alarm2Art"]; } }
        public RenveniaIdWertPaar ZaehlerIntegrator8Alarm2Art { get { return PropertyDictionary["ZaehlerIntegrator8Alarm2Art"]; } }
        public RenveniaIdWertPaar ZaehlerIntegrator9Alarm2Art { get { return PropertyDictionary["ZaehlerIntegrator9Alarm2Art"]; } }
        public RenveniaIdWertPaar ZaehlerIntegrator10Alarm2Art { get { return PropertyDictionary["ZaehlerIntegrator10Alarm2Art"]; } }
        public RenveniaIdWertPaar ZaehlerIntegrator11Alarm2Art { get { return PropertyDictionary["ZaehlerIntegrator11Alarm2Art"]; } }
        public RenveniaIdWertPaar ZaehlerIntegrator12Alarm2Art { get { return PropertyDictionary["ZaehlerIntegrator12Alarm2Art"]; } }
        public RenveniaIdWertPaar ZaehlerIntegrator13Alarm2Art { get { return PropertyDictionary["ZaehlerIntegrator13Alarm2Art"]; } }
        public RenveniaIdWertPaar ZaehlerIntegrator14Alarm2Art { get { return PropertyDictionary["ZaehlerIntegrator14Alarm2Art"]; } }
        public RenveniaIdWertPaar ZaehlerIntegrator15Alarm2Art { get { return PropertyDictionary["ZaehlerIntegrator15Alarm2Art"]; } }
        public RenveniaIdWertPaar ZaehlerIntegrator16Alarm2Art { get { return PropertyDictionary["ZaehlerIntegrator16Alarm2Art"]; } }
        public RenveniaIdWertPaar ZaehlerIntegrator17Alarm2Art { get { return PropertyDictionary["ZaehlerIntegrator17Alarm2Art"]; } }
        public RenveniaIdWertPaar ZaehlerIntegrator18Alarm2Art { get { return PropertyDictionary["ZaehlerIntegrator18Alarm2Art"]; } }
        public RenveniaIdWertPaar ZaehlerIntegrator19Alarm2Art { get { return PropertyDictionary["ZaehlerIntegrator19Alarm2Art"]; } }
        /// <summary>
        /// "ZaehlerIntegrator2" is the leading part of "ZaehlerIntegrator20Alarm2Art" as well as of
        /// the key for integrator 2. Any code that finds entries by such a prefix would also pick
        /// up integrators 20 to 29. The getters avoid this by always naming the full key.
        /// </summary>
        public RenveniaIdWertPaar ZaehlerIntegrator20Alarm2Art { get { return PropertyDictionary["ZaehlerIntegrator20Alarm2Art"]; } }
        public RenveniaIdWertPaar ZaehlerIntegrator21Alarm2Art { get { return PropertyDictionary["ZaehlerIntegrator21Alarm2Art"]; } }
        public RenveniaIdWertPaar ZaehlerIntegrator22Alarm2Art { get { return PropertyDictionary["ZaehlerIntegrator22Alarm2Art"]; } }
        public RenveniaIdWertPaar ZaehlerIntegrator23Alarm2Art { get { return PropertyDictionary["ZaehlerIntegrator23Alarm2Art"]; } }
        public RenveniaIdWertPaar ZaehlerIntegrator24Alarm2Art { get { return PropertyDictionary["ZaehlerIntegrator24Alarm2Art"]; } }
        public RenveniaIdWertPaar ZaehlerIntegrator25Alarm2Art { get { return PropertyDictionary["ZaehlerIntegrator25Alarm2Art"]; } }
        public RenveniaIdWertPaar ZaehlerIntegrator26Alarm2Art { get { return PropertyDictionary["ZaehlerIntegrator26Alarm2Art"]; } }
        public RenveniaIdWertPaar ZaehlerIntegrator27Alarm2Art { get { return PropertyDictionary["ZaehlerIntegrator27Alarm2Art"]; } }
        public RenveniaIdWertPaar ZaehlerIntegrator28Alarm2Art { get { return PropertyDictionary["ZaehlerIntegrator28Alarm2Art"]; } }
        public RenveniaIdWertPaar ZaehlerIntegrator29Alarm2Art { get { return PropertyDictionary["ZaehlerIntegrator29Alarm2Art"]; } }
        /// <summary>
        /// Ends the Alarm2Art run. Each property here has a getter only, so assigning to
        /// ZaehlerIntegrator30Alarm2Art doesn't compile. A new value under this key has to be put
        /// into PropertyDictionary itself.
        /// </summary>
        public RenveniaIdWertPaar ZaehlerIntegrator30Alarm2Art { get { return PropertyDictionary["ZaehlerIntegrator30Alarm2Art"]; } }
        /// <summary>
        /// Starts the Alarm1 run, integrators 1 to 30, whose keys have no suffix after the alarm
        /// number. "ZaehlerIntegrator1Alarm1" is therefore the leading part of
        /// "ZaehlerIntegrator1Alarm1Art" and "ZaehlerIntegrator1Alarm1PW". A literal that loses its
        /// suffix by mistake lands on this entry instead of on a key nobody uses.
        /// </summary>
        public RenveniaIdWertPaar ZaehlerIntegrator1Alarm1 { get { return PropertyDictionary["ZaehlerIntegrator1Alarm1"]; } }
        public RenveniaIdWertPaar ZaehlerIntegrator2Alarm1 { get { return PropertyDictionary["ZaehlerIntegrator2Alarm1"]; } }
        public RenveniaIdWertPaar ZaehlerIntegrator3Alarm1 { get { return PropertyDictionary["ZaehlerIntegrator3Alarm1"]; } }
        public RenveniaIdWertPaar ZaehlerIntegrator4Alarm1 { get { return PropertyDictionary["ZaehlerIntegrator4Alarm1"]; } }
        public RenveniaIdWertPaar ZaehlerIntegrator5Alarm1 { get { return PropertyDictionary["ZaehlerIntegrator5Alarm1"]; } }
        public RenveniaIdWertPaar ZaehlerIntegrator6Alarm1 { get { return PropertyDictionary["ZaehlerIntegrator6Alarm1"]; } }
        public RenveniaIdWertPaar ZaehlerIntegrator7Alarm1 { get { return PropertyDictionary["ZaehlerIntegrator7Alarm1"]; } }
        public RenveniaIdWertPaar ZaehlerIntegrator8Alarm1 { get { return PropertyDictionary["ZaehlerIntegrator8Alarm1"]; } }
        public RenveniaIdWertPaar ZaehlerIntegrator9Alarm1 { get { return PropertyDictionary["ZaehlerIntegrator9Alarm1"]; } }
        public RenveniaIdWertPaar ZaehlerIntegrator10Alarm1 { get { return PropertyDictionary["ZaehlerIntegrator10Alarm1"]; } }
        public RenveniaIdWertPaar ZaehlerIntegrator11Alarm1 { get { return PropertyDictionary["ZaehlerIntegrator11Alarm1"]; } }
        public RenveniaIdWertPaar ZaehlerIntegrator12Alarm1 { get { return PropertyDictionary["ZaehlerIntegrator12Alarm1"]; } }
        public RenveniaIdWertPaar ZaehlerIntegrator13Alarm1 { get { return PropertyDictionary["ZaehlerIntegrator13Alarm1"]; } }
        public RenveniaIdWertPaar ZaehlerIntegrator14Alarm1 { get { return PropertyDictionary["ZaehlerIntegrator14Alarm1"]; } }
        public RenveniaIdWertPaar ZaehlerIntegrator15Alarm1 { get { return PropertyDictionary["ZaehlerIntegrator15Alarm1"]; } }
        public RenveniaIdWertPaar ZaehlerIntegrator16Alarm1 { get { return PropertyDictionary["ZaehlerIntegrator16Alarm1"]; } }
        public RenveniaIdWertPaar ZaehlerIntegrator17Alarm1 { get { return PropertyDictionary["ZaehlerIntegrator17Alarm1"]; } }
        public RenveniaIdWertPaar ZaehlerIntegrator18Alarm1 { get { return PropertyDictionary["ZaehlerIntegrator18Alarm1"]; } }
        public RenveniaIdWertPaar ZaehlerIntegrator19Alarm1 { get { return PropertyDictionary["ZaehlerIntegrator19Alarm1"]; } }
        public RenveniaIdWertPaar ZaehlerIntegrator20Alarm1 { get { return PropertyDictionary["ZaehlerIntegrator20Alarm1"]; } }
        public RenveniaIdWertPaar ZaehlerIntegrator21Alarm1 { get { return PropertyDictionary["ZaehlerIntegrator21Alarm1"]; } }
        public RenveniaIdWertPaar ZaehlerIntegrator22Alarm1 { get { return PropertyDictionary["ZaehlerIntegrator22Alarm1"]; } }
        public RenveniaIdWertPaar ZaehlerIntegrator23Alarm1 { get { return PropertyDictionary["ZaehlerIntegrator23Alarm1"]; } }
        public RenveniaIdWertPaar ZaehlerIntegrator24Alarm1 { get { return PropertyDictionary["ZaehlerIntegrator24Alarm1"]; } }
        public RenveniaIdWertPaar ZaehlerIntegrator25Alarm1 { get { return PropertyDictionary["ZaehlerIntegrator25Alarm1"]; } }
        public RenveniaIdWertPaar ZaehlerIntegrator26Alarm1 { get { return PropertyDictionary["ZaehlerIntegrator26Alarm1"]; } }
        public RenveniaIdWertPaar ZaehlerIntegrator27Alarm1 { get { return PropertyDictionary["ZaehlerIntegrator27Alarm1"]; } }
        public RenveniaIdWertPaar ZaehlerIntegrator28Alarm1 { get { return PropertyDictionary["ZaehlerIntegrator28Alarm1"]; } }
        public RenveniaIdWertPaar ZaehlerIntegrator29Alarm1 { get { return PropertyDictionary["ZaehlerIntegrator29Alarm1"]; } }
        /// <summary>
        /// Ends the Alarm1 run. Like the two Art runs, it covers every integrator from 1 to 30
        /// exactly once.
        /// </summary>
        public RenveniaIdWertPaar ZaehlerIntegrator30Alarm1 { get { return PropertyDictionary["ZaehlerIntegrator30Alarm1"]; } }
        /// <summary>
        /// Starts the Alarm2 run, 1 to 30, also without a suffix. Its keys are leading parts of the
        /// Alarm2Art keys and, for 22 to 30, of the Alarm2Typ keys. For example,
        /// "ZaehlerIntegrator22Alarm2" precedes both "ZaehlerIntegrator22Alarm2Art" and
        /// "ZaehlerIntegrator22Alarm2Typ".
        /// </summary>
        public RenveniaIdWertPaar ZaehlerIntegrator1Alarm2 { get { return PropertyDictionary["ZaehlerIntegrator1Alarm2"]; } }
        public RenveniaIdWertPaar ZaehlerIntegrator2Alarm2 { get { return PropertyDictionary["ZaehlerIntegrator2Alarm2"]; } }
        public RenveniaIdWertPaar ZaehlerIntegrator3Alarm2 { get { return PropertyDictionary["ZaehlerIntegrator3Alarm2"]; } }
        public RenveniaIdWertPaar ZaehlerIntegrator4Alarm2 { get { return PropertyDictionary["ZaehlerIntegrator4Alarm2"]; } }
        public RenveniaIdWertPaar ZaehlerIntegrator5Alarm2 { get { return PropertyDictionary["ZaehlerIntegrator5Alarm2"]; } }
        public RenveniaIdWertPaar ZaehlerIntegrator6Alarm2 { get { return PropertyDictionary["ZaehlerIntegrator6Alarm2"]; } }
        public RenveniaIdWertPaar ZaehlerIntegrator7Alarm2 { get { return PropertyDictionary["ZaehlerIntegrator7Alarm2"]; } }
        public RenveniaIdWertPaar ZaehlerIntegrator8Alarm2 { get { return PropertyDictionary["ZaehlerIntegrator8Alarm2"]; } }
        public RenveniaIdWertPaar ZaehlerIntegrator9Alarm2 { get { return PropertyDictionary["ZaehlerIntegrator9Alarm2"]; } }
        public RenveniaIdWertPaar ZaehlerIntegrator10Alarm2 { get { return PropertyDictionary["ZaehlerIntegrator10Alarm2"]; } }
        public RenveniaIdWertPaar ZaehlerIntegrator11Alarm2 { get { return PropertyDictionary["ZaehlerIntegrator11Alarm2"]; } }
        public RenveniaIdWertPaar ZaehlerIntegrator12Alarm2 { get { return PropertyDictionary["ZaehlerIntegrator12Alarm2"]; } }
        public RenveniaIdWertPaar ZaehlerIntegrator13Alarm2 { get { return PropertyDictionary["ZaehlerIntegrator13Alarm2"]; } }
        public RenveniaIdWertPaar ZaehlerIntegrator14Alarm2 { get { return PropertyDictionary["ZaehlerIntegrator14Alarm2"]; } }
        public RenveniaIdWertPaar ZaehlerIntegrator15Alarm2 { get { return PropertyDictionary["ZaehlerIntegrator15Alarm2"]; } }
        public RenveniaIdWertPaar ZaehlerIntegrator16Alarm2 { get { return PropertyDictionary["ZaehlerIntegrator16Alarm2"]; } }
        public RenveniaIdWertPaar ZaehlerIntegrator17Alarm2 { get { return PropertyDictionary["ZaehlerIntegrator17Alarm2"]; } }
        public RenveniaIdWertPaar ZaehlerIntegrator18Alarm2 { get { return PropertyDictionary["ZaehlerIntegrator18Alarm2"]; } }
        public RenveniaIdWertPaar ZaehlerIntegrator19Alarm2 { get { return PropertyDictionary["ZaehlerIntegrator19Alarm2"]; } }
        public RenveniaIdWertPaar ZaehlerIntegrator20Alarm2 { get { return PropertyDictionary["ZaehlerIntegrator20Alarm2"]; } }
        public RenveniaIdWertPaar ZaehlerIntegrator21Alarm2 { get { return PropertyDictionary["ZaehlerIntegrator21Alarm2"]; } }
        public RenveniaIdWertPaar ZaehlerIntegrator22Alarm2 { get { return PropertyDictionary["ZaehlerIntegrator22Alarm2"]; } }
        public RenveniaIdWertPaar ZaehlerIntegrator23Alarm2 { get { return PropertyDictionary["ZaehlerIntegrator23Alarm2"]; } }
        public RenveniaIdWertPaar ZaehlerIntegrator24Alarm2 { get { return PropertyDictionary["ZaehlerIntegrator24Alarm2"]; } }
        public RenveniaIdWertPaar ZaehlerIntegrator25Alarm2 { get { return PropertyDictionary["ZaehlerIntegrator25Alarm2"]; } }
        public RenveniaIdWertPaar ZaehlerIntegrator26Alarm2 { get { return PropertyDictionary["ZaehlerIntegrator26Alarm2"]; } }
        public RenveniaIdWertPaar ZaehlerIntegrator27Alarm2 { get { return PropertyDictionary["ZaehlerIntegrator27Alarm2"]; } }
        public RenveniaIdWertPaar ZaehlerIntegrator28Alarm2 { get { return PropertyDictionary["ZaehlerIntegrator28Alarm2"]; } }
        public RenveniaIdWertPaar ZaehlerIntegrator29Alarm2 { get { return PropertyDictionary["ZaehlerIntegrator29Alarm2"]; } }
        /// <summary>
        /// Ends the Alarm2 run. Together the Alarm1 and Alarm2 runs hold 60 getters, one of each
        /// for every integrator from 1 to 30.
        /// </summary>
        public RenveniaIdWertPaar ZaehlerIntegrator30Alarm2 { get { return PropertyDictionary["ZaehlerIntegrator30Alarm2"]; } }
        /// <summary>
        /// Starts the Alarm1PW run, which covers integrators 1 to 23 in twenty-three getters. No
        /// getter with an Alarm2PW suffix appears in this file.
        /// </summary>
        public RenveniaIdWertPaar ZaehlerIntegrator1Alarm1PW { get { return PropertyDictionary["ZaehlerIntegrator1Alarm1PW"]; } }
        public RenveniaIdWertPaar ZaehlerIntegrator2Alarm1PW { get { return PropertyDictionary["ZaehlerIntegrator2Alarm1PW"]; } }
        public RenveniaIdWertPaar ZaehlerIntegrator3Alarm1PW { get { return PropertyDictionary["ZaehlerIntegrator3Alarm1PW"]; } }
        public RenveniaIdWertPaar ZaehlerIntegrator4Alarm1PW { get { return PropertyDictionary["ZaehlerIntegrator4Alarm1PW"]; } }
        public RenveniaIdWertPaar ZaehlerIntegrator5Alarm1PW { get { return PropertyDictionary["ZaehlerIntegrator5Alarm1PW"]; } }
        public RenveniaIdWertPaar ZaehlerIntegrator6Alarm1PW { get { return PropertyDictionary["ZaehlerIntegrator6Alarm1PW"]; } }
        public RenveniaIdWertPaar ZaehlerIntegrator7Alarm1PW { get { return PropertyDictionary["ZaehlerIntegrator7Alarm1PW"]; } }
        public RenveniaIdWertPaar ZaehlerIntegrator8Alarm1PW { get { return PropertyDictionary["ZaehlerIntegrator8Alarm1PW"]; } }
        public RenveniaIdWertPaar ZaehlerIntegrator9Alarm1PW { get { return PropertyDictionary["ZaehlerIntegrator9Alarm1PW"]; } }
        /// <summary>
        /// Whatever the indexer returns, null included, reaches the caller unchanged. A caller that
        /// uses the result without checking it fails at its own call site, not inside this getter.
        /// </summary>
        public RenveniaIdWertPaar ZaehlerIntegrator10Alarm1PW { get { return PropertyDictionary["ZaehlerIntegrator10Alarm1PW"]; } }
        public RenveniaIdWertPaar ZaehlerIntegrator11Alarm1PW { get { return PropertyDictionary["ZaehlerIntegrator11Alarm1PW"]; } }
        public RenveniaIdWertPaar ZaehlerIntegrator12Alarm1PW { get { return PropertyDictionary["ZaehlerIntegrator12Alarm1PW"]; } }
        public RenveniaIdWertPaar ZaehlerIntegrator13Alarm1PW { get { return PropertyDictionary["ZaehlerIntegrator13Alarm1PW"]; } }
        public RenveniaIdWertPaar ZaehlerIntegrator14Alarm1PW { get { return PropertyDictionary["ZaehlerIntegrator14Alarm1PW"]; } }
        public RenveniaIdWertPaar ZaehlerIntegrator15Alarm1PW { get { return PropertyDictionary["ZaehlerIntegrator15Alarm1PW"]; } }
        public RenveniaIdWertPaar ZaehlerIntegrator16Alarm1PW { get { return PropertyDictionary["ZaehlerIntegrator16Alarm1PW"]; } }
        public RenveniaIdWertPaar ZaehlerIntegrator17Alarm1PW { get { return PropertyDictionary["ZaehlerIntegrator17Alarm1PW"]; } }
        public RenveniaIdWertPaar ZaehlerIntegrator18Alarm1PW { get { return PropertyDictionary["ZaehlerIntegrator18Alarm1PW"]; } }
        public RenveniaIdWertPaar ZaehlerIntegrator19Alarm1PW { get { return PropertyDictionary["ZaehlerIntegrator19Alarm1PW"]; } }
        public RenveniaIdWertPaar ZaehlerIntegrator20Alarm1PW { get { return PropertyDictionary["ZaehlerIntegrator20Alarm1PW"]; } }
        public RenveniaIdWertPaar ZaehlerIntegrator21Alarm1PW { get { return PropertyDictionary["ZaehlerIntegrator21Alarm1PW"]; } }
        public RenveniaIdWertPaar ZaehlerIntegrator22Alarm1PW { get { return PropertyDictionary["ZaehlerIntegrator22Alarm1PW"]; } }
        /// <summary>
        /// Last getter of the file, which holds 9 + 4 × 30 + 23 = 152 getters, all with the same
        /// one-line body. Integrators 24 to 30 have Alarm1Art, Alarm2Art, Alarm1 and Alarm2 getters
        /// here but no Alarm1PW.
        /// </summary>
        public RenveniaIdWertPaar ZaehlerIntegrator23Alarm1PW { get { return PropertyDictionary["ZaehlerIntegrator23Alarm1PW"]; } }

        #endregion Properties
    }


} // Renvenia.Model
