/*
 * Names the one file tied to a process picture number, stores it under a single key in the
 * inherited FileDictionary and reads it back through the ProzessbildXml property.
 */
using System;
using System.Collections.Generic;
using Renvenia.RenveniaBasics;

namespace Renvenia.Model
{
    public class ProzessbildXmlModel : FileBasedModel
    {
        public ProzessbildXmlModel(int modulAdresse, int prozessBild)
            : base (modulAdresse)
        {
            // d2 pads to at least two digits: 5 gives process_c05_02.xml, 12 gives
            // process_c12_02.xml, and 123 keeps all three digits.
            string prozessbildnummerString = String.Format("{0:d2}", prozessBild);
            this.FileDictionary = new Dictionary<string, ModelFileWrapper>
            {
                { "ProzessbildXml", new ModelFileWrapper(String.Format("{0}{1}{2}", "process_c", prozessbildnummerString, "_02.xml"), true) },  
            };
        }
        public ModelFileWrapper ProzessbildXml
        {
            get { return FileDictionary["ProzessbildXml"]; }
        }
    }
}
