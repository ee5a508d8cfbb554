/*
 * Base for commands that replace the current content of the main page's layout grid with one new
 * view. Execute first calls closeAllWindows, then openWindow, which asks the subclass for the view
 * through createNewView. Both steps act only when the root visual is exactly a MainPage, and a
 * null view leaves the grid cleared.
 */
using System.Windows.Controls;
using System.Windows;
using System.Collections.Generic;
using Renvenia.RenveniaBasics;
using Renvenia.View;
using Renvenia.Model;

namespace Renvenia.Command
{
    public abstract class OpenViewCommand : CommandBase
    {
        protected OpenViewCommand() : base() { }
        
        /// <summary>
        /// Uses an exact type comparison, so a root visual of any other type, a subclass of
        /// MainPage included, yields null.
        /// </summary>
        protected Grid MainLayoutRoot
        {
            get
            {
                if(Application.Current.RootVisual.GetType() == typeof(Ls600OnlineVisualisierung.MainPage))
                {
                    Ls600OnlineVisualisierung.MainPage mainPage = (Ls600OnlineVisualisierung.MainPage)Application.Current.RootVisual;
                    return mainPage.LayoutRoot;
                }
                return null;
            }
        }

        protected virtual void closeAllWindows()
        {
            Grid LayoutElement = MainLayoutRoot;
            if (LayoutElement != null)
            {
                List<FrameworkElement> removelist = new List<FrameworkElement>();
                FrameworkElement ele;
                // Every child must be a FrameworkElement, since the cast throws otherwise;
                // children named isoStoreLoeschenButton, RenveniaDebugFenster or assemblyData are
                // kept, and all others are removed in a second pass after the model queue is
                // cleared.
                foreach (var child in LayoutElement.Children)
                {
                    ele = (FrameworkElement)child;
                    //remove all but important ones
                    if (ele.Name != "isoStoreLoeschenButton" && ele.Name != "RenveniaDebugFenster" && ele.Name != "assemblyData")
                    {
                        removelist.Add(ele);
                    }
                }

                foreach (var entry in removelist)
                {
                    ele = entry;
                    LayoutElement.Children.Remove(ele);
                }
                
                // clear SubmitModelTable
                ModelVerwaltung.instance.clearModelQueue();      
            }
        }

        protected virtual void openWindow()
        {
            Grid LayoutElement = MainLayoutRoot;

            if (LayoutElement != null)
            {
                //Hole WindowInstance
                FrameworkElement Window = createNewView();
                
                // Each new view is placed at the top left with a 10 px margin and fixed to 640 by
                // 480 before it is added.
                if (Window!=null) 
                {
                    Window.HorizontalAlignment = HorizontalAlignment.Left;
                    Window.VerticalAlignment = VerticalAlignment.Top;
                    Window.Margin = new Thickness(10, 10, 0, 0);
                    Window.Height = 480;
                    Window.Width = 640;
                    
                    //Füge Fenster zu den Kinder hinzu
                    LayoutElement.Children.Add(Window);

                    /// Speichere gefundenes Flashfenster ins Datenarchiv
                    /// Wird für die Fehlerbehandlung (z.B.Reset) benötigt

                    if (Window is IFensterTyp)
                    {
                        // Only views implementing IFensterTyp have their Bild recorded.
                        IFensterTyp FensterTyp = Window as IFensterTyp;
                        LetztesBildVorResetHandler.schreibeAktuellesBild(FensterTyp.Bild);
                    }

                }
            }
        }

        /// <summary>
        /// Subclasses return the view to show, or null to only close windows.
        /// </summary>
        protected abstract FrameworkElement createNewView();

        public override void Execute(object parameter)
        {
            //zwingend sonst kann auch sonderzeichen nicht wieder geschlossen werden!
            closeAllWindows();
            openWindow();
        }

        public override bool CanExecute(object parameter)
        {
            return true;
        }  
    }
}
