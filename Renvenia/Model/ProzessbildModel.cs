/*
 * Describes, for one process picture number, where seven display settings live. The constructor
 * builds each RenveniaIdWertPaar directly from five identifier parts, with the picture number as
 * the third part, and the properties fetch entries by key from the inherited PropertyDictionary.
 * Two entries use group 90 and five use group 92, and within each group the fourth part separates
 * the settings.
 */
using Renvenia.RenveniaBasics;
using System.Collections.Generic;

namespace Renvenia.Model
{
    public class ProzessbildModel : IdentifierBasedModel
    {
        /// <summary>
        /// prozessBild is used unchanged, so picture 4's name is (modulAdresse, 90, 4, 4, 0) and
        /// its X position is (modulAdresse, 92, 4, 0, 0).
        /// </summary>
        public ProzessbildModel(int modulAdresse, int prozessBild)
            : base(modulAdresse)
        {
            this.PropertyDictionary = new Dictionary<string, RenveniaIdWertPaar>
            {
                { "ProzessbildHintergrundFarbe",     new RenveniaIdWertPaar(modulAdresse, 90, prozessBild, 2, 0) },  
                { "ProzessbildName",        new RenveniaIdWertPaar(modulAdresse, 90, prozessBild, 4, 0) },  

                // Hintergrundbild
                { "ProzessbildHintergrundBildXPosition",        
                    new RenveniaIdWertPaar(modulAdresse, 92, prozessBild, 0, 0) },
                { "ProzessbildHintergrundBildYPosition",        
                    new RenveniaIdWertPaar(modulAdresse, 92, prozessBild, 1, 0) },
                { "ProzessbildHintergrundBildSichtbar",        
                    new RenveniaIdWertPaar(modulAdresse, 92, prozessBild, 2, 0) },
                { "ProzessbildHintergrundBildZentriert",        
                    new RenveniaIdWertPaar(modulAdresse, 92, prozessBild, 3, 0) },
                { "ProzessbildHintergrundBildIndex",        
                    new RenveniaIdWertPaar(modulAdresse, 92, prozessBild, 4, 0) },
            };
        }
        /// <summary>
        /// Group 90 with fourth part 2; the name uses fourth part 4 in the same group.
        /// </summary>
        public RenveniaIdWertPaar ProzessbildHintergrundFarbe
        {
            get { return PropertyDictionary["ProzessbildHintergrundFarbe"]; }
        }
        public RenveniaIdWertPaar ProzessbildName
        {
            get { return PropertyDictionary["ProzessbildName"]; }
        }
        /// <summary>
        /// The five background-image entries take fourth parts 0 to 4 of group 92 for the same
        /// picture, in the order X, Y, visible, centred, index.
        /// </summary>
        public RenveniaIdWertPaar ProzessbildHintergrundBildXPosition
        {
            get { return PropertyDictionary["ProzessbildHintergrundBildXPosition"]; }
        }
        public RenveniaIdWertPaar ProzessbildHintergrundBildYPosition
        {
            get { return PropertyDictionary["ProzessbildHintergrundBildYPosition"]; }
        }
        public RenveniaIdWertPaar ProzessbildHintergrundBildSichtbar
        {
            get { return PropertyDictionary["ProzessbildHintergrundBildSichtbar"]; }
        }
        public RenveniaIdWertPaar ProzessbildHintergrundBildZentriert
        {
            get { return PropertyDictionary["ProzessbildHintergrundBildZentriert"]; }
        }
        /// <summary>
        /// Fourth part 4 of group 92, the last background-image entry.
        /// </summary>
        public RenveniaIdWertPaar ProzessbildHintergrundBildIndex
        {
            get { return PropertyDictionary["ProzessbildHintergrundBildIndex"]; }
        }
    }
}
