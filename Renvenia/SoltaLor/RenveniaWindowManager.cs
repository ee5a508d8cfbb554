using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using System.Collections.Generic;
using Renvenia.SoltaLor;

namespace Renvenia.SoltaLor
{
        #region WindowManager
        // Der Windowmanager öffnet und schließt alle Fenster, die im System angezeigt werden
        // Der Windowmanager wird mit einem Canvas angelegt, auf welchem die Fenster angezeigt werden
        // ShowWindow: Fenster wird geöffnet, das bestimmte PopupFenster wird in der Message-Fkt gestartet
        // WindowClosed: Alle Fenster melden ihr Schließen an den WindowManager, der sie entfernt
        // closeAllWindows: schließt alle offenen Fenster
        #endregion
        public class RenveniaWindowManager
        {
                /// <summary>
                /// Every window shown through this manager lives as a direct child of this canvas.
                /// </summary>
                private Canvas m_WindowCanvas = null;


                /// <summary>
                /// Windowmanager muss mit einem Standart-Fenster Canvas angelegt werden
                /// </summary>
                /// <param name="surface"></param>
                public RenveniaWindowManager(Canvas surface)
                {
                        m_WindowCanvas = surface;
                }


                /// <summary>
                /// Alle Fenster werden hier geöffnet. Es wird WindowClosed dem WindowClosedEvent hinzugefügt, so wird im WindowClosed-Event das Closen verarbeitet, Neues Fenster wird hinzugefügt
                /// und mittels einer neuen Message kann anschließend die Funktionalität des Fenster (zB Message-String setzen) angepasst werden
                /// </summary>
                /// <param name="neuesFenster"></param>
                public void ShowWindow(RenveniaWindow neuesFenster)
                {
                        // Eventhandler anmelden
                        neuesFenster.WindowClosed += new EventHandler(WindowClosed);
                        // Adding to Children is the only sanctioned way to place a RenveniaWindow.
                        // Calling Add() directly is refused with NeverAddRenveniaWindowException.
                        m_WindowCanvas.Children.Add(neuesFenster);
                        neuesFenster.Message(new RenveniaMessage(RenveniaMessage.MessageType.Show));
                }


                /// <summary>
                /// Schließt alle offenen Popupfenster, zB bei Logout
                /// </summary>
                public void closeAllWindows()
                {
                        foreach (var element in m_WindowCanvas.Children)
                        {
                                // IsSubclassOf is false for RenveniaWindow itself. Only windows of
                                // derived types are closed here; plain RenveniaWindow instances
                                // stay.
                                if (element.GetType().IsSubclassOf(typeof(RenveniaWindow)))
                                {
                                        RenveniaWindow window = (RenveniaWindow)element;
                                        // This relies on Entfernen leading to WindowClosed, which
                                        // removes the window from Children. Otherwise the same
                                        // window is found again on every pass.
                                        window.Message(new RenveniaMessage(RenveniaMessage.MessageType.Entfernen));

                                        closeAllWindows();      //da die children Liste sich verändert, muss rekursiv aufgerufen werden. Ist kürzer, als das aktuelle element gespeichert werden muss, danach die children durchlaufen zu können
                                        // The enumeration must stop here, because enumerating
                                        // Children after it has changed throws.
                                        break;

                                }
                        }
                }


                #region Eventhandler für das RenveniaFenster
                /// <summary>
                /// Entfernt das aktuell übergebene Fenster und ist am WindowClosed-Event des Fensters angemeldet
                /// </summary>
                /// <param name="sender"></param>
                /// <param name="e"></param>
                void WindowClosed(object sender, EventArgs e)
                {
                        // The sender must be a RenveniaWindow; any other sender makes this cast
                        // throw InvalidCastException.
                        RenveniaWindow window = (RenveniaWindow)sender;
                        m_WindowCanvas.Children.Remove(window);
                        GC.Collect(); //garbage collector fragen ob freigeben kann
                }
                #endregion

        }
}
