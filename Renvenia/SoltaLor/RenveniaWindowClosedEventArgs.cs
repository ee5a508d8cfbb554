/*
 * Carries the reason a RenveniaWindow closed as a RenveniaWindow.GrundFuerSchliessen value, fixed
 * at construction and read through Ausloeser.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using System.Windows.Resources;

namespace Renvenia.SoltaLor
{
        /// <summary>
        /// Objekt, das beim Schließen eines RenveniaWindows als Parameter übergeben wird
        /// </summary>
        public class RenveniaWindowClosedEventArgs : EventArgs
        {

                private RenveniaWindow.GrundFuerSchliessen m_Ausloeser;
                /// <summary>
                /// Read-only: without a setter, the reason given to the constructor is the one
                /// every handler sees.
                /// </summary>
                public RenveniaWindow.GrundFuerSchliessen Ausloeser
                {
                        get { return m_Ausloeser; }

                }

                public RenveniaWindowClosedEventArgs(RenveniaWindow.GrundFuerSchliessen ausloeser)
                {
                        m_Ausloeser = ausloeser;
                }


        }
}
