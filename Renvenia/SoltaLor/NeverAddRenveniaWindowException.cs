/*
 * Defines a NotSupportedException subtype for a RenveniaWindow inserted with Add() instead of
 * through the window manager's ShowWindow().
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace Renvenia.SoltaLor
{
        public class NeverAddRenveniaWindowException : NotSupportedException
        {

                /// <summary>
                /// The parameterless form supplies a fixed German message naming ShowWindow() as
                /// the allowed route.
                /// </summary>
                public NeverAddRenveniaWindowException()
                    : base("Ein RenveniaWindow darf nicht mit Add() hinzugefügt werden! Ein RenveniaWindow, oder eine Klasse, die von RenveniaWindow vererbt wurde, darf nur mit dem WindowManager über ShowWindow() eingefügt werden!")
                {
                }


                /// <summary>
                /// Lets callers replace the default text with their own message.
                /// </summary>
                public NeverAddRenveniaWindowException(string message)
                    : base(message)
                {
                }

        }
}
