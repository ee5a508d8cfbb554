/*
 * A window type that adds nothing to RenveniaWindow; its empty constructor leaves everything to
 * the base class.
 */
using System.Windows;

namespace Renvenia.SoltaLor
{
    public class RenveniaScrollWindow : RenveniaWindow
    {
        //#########################
        //|     Konstruktoren     |
        //#########################
        public RenveniaScrollWindow()
        {

        }

    }
}
