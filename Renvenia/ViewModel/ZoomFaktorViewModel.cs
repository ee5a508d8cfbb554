/*
 * Backs a zoom selection dialog: it registers a ZoomFaktorModel with the communication layer and
 * offers a fixed list of seven ratio strings. The chosen entry is stored in AuswahlZoomfaktor
 * without raising change notifications. ExitCommand closes the dialog by removing the first
 * ZoomFaktorDialog instance it finds in the main page's LayoutRoot.
 */
using System;
using System.Collections.Generic;
using Renvenia.Model;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Ls600OnlineVisualisierung;
using Renvenia.View;
using Renvenia.RenveniaBasics;


namespace Renvenia.ViewModel
{
    public class ZoomFaktorViewModel : ViewModelBase
    {
        private ZoomFaktorModel m_Model;

        public ZoomFaktorModel Model { get => m_Model; private set => m_Model = value; }

        private object m_AuswahlZoomfaktor;

        /// <summary>
        /// DatenListe and MenuEntrys both return this same instance. readonly fixes only the
        /// reference, so changes to its contents show through both.
        /// </summary>
        private readonly List<string> m_MenuEntrys = new List<string>(new string[] { "1:1", "1:2", "1:5", "1:10", "1:20", "1:50", "1:100" });

        public ZoomFaktorViewModel()
        {
            Model = new ZoomFaktorModel(RenveniaDeviceModultabelle.ModulAdresseLs600);
            AddModelToKommunikation(Model);
        }

        /// <summary>
        /// Overridden with an empty body, so model changes cause no notifications from this view
        /// model.
        /// </summary>
        protected override void ModelPropertyChangedRoutedEvent(object sender, System.ComponentModel.PropertyChangedEventArgs e){}

        public System.Collections.IEnumerable DatenListe
        {
            get
            {
                return m_MenuEntrys;
            }
        }

        // Property für die Liste (Listbox)
        public List<string> MenuEntrys
        {

            get
            {
                return m_MenuEntrys;
            }
        }

 
        public object AuswahlZoomfaktor { get => m_AuswahlZoomfaktor; set => m_AuswahlZoomfaktor = value; }


        public ICommand ExitCommand
        {
            get
            {
                return new ZoomFaktorExitCommand(this);
            }
        }

        private class ZoomFaktorExitCommand : ICommand
        {
            ZoomFaktorViewModel m_ViewModel = null;

            public event EventHandler CanExecuteChanged;
            public ZoomFaktorExitCommand(ZoomFaktorViewModel viewModel)
            {
                m_ViewModel = viewModel;
            }

            public void Execute(Object parameter)
            {
                // Zeiger auf Grid mit den View-Instanzen holen 
                Grid LayoutRoot = null;
                // If the root visual is anything other than MainPage, LayoutRoot stays null and
                // Execute does nothing.
                if (Application.Current.RootVisual.GetType() == typeof(Ls600OnlineVisualisierung.MainPage))
                {
                    LayoutRoot = (Application.Current.RootVisual as Ls600OnlineVisualisierung.MainPage).LayoutRoot; // holt Instanzenliste
                }

                if (LayoutRoot != null)
                {
                    Type type = typeof(Renvenia.View.ZoomFaktorDialog);
                    foreach (UIElement v in LayoutRoot.Children)
                    {
                        // GetType equality matches ZoomFaktorDialog exactly, not derived types.
                        if (v.GetType() == type)
                        {
                            LayoutRoot.Children.Remove(v);
                            // Breaking right after Remove is required, because changing Children
                            // while foreach enumerates it would invalidate the enumerator; so only
                            // the first match is removed.
                            break;
                        }
                    }
                }
            }

            /// <summary>
            /// Always executable, so CanExecuteChanged fires only through Invalidate.
            /// </summary>
            public Boolean CanExecute(Object parameter)
            {
                return true;
            }

            public void Invalidate()
            {
                if (CanExecuteChanged != null)
                {
                    CanExecuteChanged(this, new EventArgs());
                }
            }

        }


    }
}
