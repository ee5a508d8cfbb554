/*
 * Declares a single file entry, eventlist.xml, so the FileBasedModel base requests only that file
 * and reports it as EventListenXml. Its one-argument constructor turns compressed transfer on.
 */
using System.Collections.Generic;
using System.Windows;

namespace Renvenia.Model
{
    public class EventlisteXmlModel : FileBasedModel
    {
        public EventlisteXmlModel(int modulAdresse)
            : base(modulAdresse)
        {
            FileDictionary = new Dictionary<string, ModelFileWrapper>()
            {
                {  "EventListenXml", new ModelFileWrapper("eventlist.xml") },
            };
        }

        #region Schnittstellen Properties -> müssen vom Control verwendet werden

        public ModelFileWrapper EventListenXml { get { return FileDictionary["EventListenXml"]; } }

        #endregion
    }
}
