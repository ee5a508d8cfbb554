/*
 * Model for two alarm colors of one module. Both identifiers are registered under keys equal to
 * the property names, so the base class's polling reports changes under the names the getters
 * expose.
 */
using Renvenia.RenveniaBasics;

namespace Renvenia.Model
{
    public class AlarmFarbenModel : IdentifierBasedModel
    {
        public AlarmFarbenModel(int modulAdresse) : base(modulAdresse)
        {
            PropertyDictionary = new System.Collections.Generic.Dictionary<string, RenveniaIdWertPaar>
                {
                    {"FarbeAlarm1", new RenveniaIdWertPaar(new RenveniaIdentifier(modulAdresse, RenveniaBlock.LIM1, 0, 5, 0))},
                    {"FarbeAlarm2", new RenveniaIdWertPaar(new RenveniaIdentifier(modulAdresse, RenveniaBlock.LIM1, 0, 6, 0))}
                };
        }

        public RenveniaIdWertPaar FarbeAlarm1
        {
            get
            {
                return PropertyDictionary["FarbeAlarm1"];
            }
        }
        
        public RenveniaIdWertPaar FarbeAlarm2
        {
            get
            {
                return PropertyDictionary["FarbeAlarm2"];
            }
        }
    }
}
