/*
 * Carries the text and index of a clicked button to RenveniaButtonClicked handlers. Both values
 * are fixed in the constructor and can only be read afterwards, so a handler can tell buttons
 * apart by index.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace Renvenia.SoltaLor
{
    public class RenveniaButtonClickedEventArgs : EventArgs
    {
        private String m_ButtonEventText;
        private int m_Index;

        public RenveniaButtonClickedEventArgs(String buttonText, int buttonIndex)
        {
            m_ButtonEventText = buttonText;
            m_Index = buttonIndex;
        }

        public String ButtonEventText
        {
            get
            {
                return m_ButtonEventText;
            }
        }

        public int ButtonIndex
        {
            get
            {
                return m_Index;
            }
        }
    }
}
