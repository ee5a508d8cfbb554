/*
 * Declares a single file entry, alarmlist.xml, so the FileBasedModel base requests only that file
 * and reports it as AlarmListenXml. Its one-argument constructor turns compressed transfer on.
 */
using System.Collections.Generic;
using System.Windows;

namespace Renvenia.Model
{
    public class AlarmlisteXmlModel : FileBasedModel
    {
        public AlarmlisteXmlModel(int modulAdresse)
            :base(modulAdresse)
        {
            
            FileDictionary = new Dictionary<string, ModelFileWrapper>()
            {
                {  "AlarmListenXml", new ModelFileWrapper("alarmlist.xml") },
            };
        }

        #region Schnittstellen Properties -> müssen vom Control verwendet werden

        public ModelFileWrapper AlarmListenXml { get { return FileDictionary["AlarmListenXml"]; } }

        #endregion
    }
}
