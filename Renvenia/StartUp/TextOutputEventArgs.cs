/*
 * Carries the status text that StartUpContext passes to TextOutput subscribers; outside PC
 * simulation the text is null.
 */
using System;

namespace Renvenia.StartUp
{
    public class TextOutputEventArgs : EventArgs
    {
        private readonly String text;

        public TextOutputEventArgs(String text)
        {
            this.text = text;
        }

        public String Text
        {
            get
            {
                return text;
            }
        }
    }
}
