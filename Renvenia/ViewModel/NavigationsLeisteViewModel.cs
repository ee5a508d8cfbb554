/*
 * Backs the navigation bar. The view model registers a home-button model for the Ls600 module
 * address and turns that model's yes/no flag into a number the view can bind to. The command
 * properties hand out a fresh command object on each read. NextCommand searches the main page's
 * layout grid for the window on screen and queues an OpenNextViewCommand for it on the shared
 * CommandProzessor. When the root visual is not the main page, or no child reports a window,
 * nothing is queued.
 */
using System.ComponentModel;
using static Extern.KonfigSystemIO.SystemIO;
using Renvenia.Command;
using Renvenia.Model;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Renvenia.RenveniaBasics;
using System;

namespace Renvenia.ViewModel
{
    public class NavigationsLeisteViewModel : ViewModelBase
    {
        #region Allgemene Funktionen
        /// <summary>
        /// Created for the Ls600 module address; its HomeButtonAktiv value feeds HomeButtonActive
        /// below.
        /// </summary>
        HomeButtonModel m_HomeButtonModel = new HomeButtonModel(RenveniaDeviceModultabelle.ModulAdresseLs600);

        public NavigationsLeisteViewModel()
        {
            // Adds the model to communication; this view model reacts to its property changes in
            // ModelPropertyChangedRoutedEvent.
            AddModelToKommunikation(m_HomeButtonModel);
        }


        protected override void ModelPropertyChangedRoutedEvent(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                // The model calls the value HomeButtonAktiv, while the bound property here is
                // HomeButtonActive, so the name is translated before notifying; all other model
                // properties are ignored.
                case "HomeButtonAktiv":
                    OnChanged("HomeButtonActive");
                    break;
            }
        }

        #endregion

        #region Kommandos
        public ICommand CommandNextButton
        {
            get
            {
                // Each read builds a new command; only NextCommand receives this view model, the
                // other three take no arguments.
                return new NextCommand(this);
            }
        }

        public ICommand CommandHomeButton
        {
            get
            {
                return new OpenHomeViewCommand();
            }
        }

        public ICommand CommandAlarmMenu
        {
            get
            {
                return new OpenAlarmMenuCommand();
            }
        }

        public ICommand CommandVisualisierungMenu
        {
            get
            {
                return new OpenAnzeigeMenuCommand();
            }
        }
        #endregion

        #region Getter
        public double HomeButtonActive
        {
            get
            {
                double returnvalue = 0.0;
                // Gives 1.0 only when the model's integer equals TFktJaNein._ja; any other value,
                // including other enum members, gives 0.0.
                if ( (TFktJaNein)m_HomeButtonModel.HomeButtonAktiv.iWert == TFktJaNein._ja)
                {
                    returnvalue = 1.0;
                }
                return returnvalue;
            }
        }
        #endregion
    }


    /// <summary>
    /// Command behind the next button; CanExecute always returns true, so it is enabled whatever
    /// the state.
    /// </summary>
    public class NextCommand : ICommand
    {
        #region Variablen
        public event EventHandler CanExecuteChanged;
        #endregion

        #region Zugriff auf Main Layout Screen
        private System.Windows.Controls.Grid MainLayoutRoot
        {
            get
            {
                // Exact type comparison, so a RootVisual whose type is a subclass of MainPage also
                // yields null.
                if (Application.Current.RootVisual.GetType() == typeof(Ls600OnlineVisualisierung.MainPage))
                {
                    return (((Ls600OnlineVisualisierung.MainPage)(Application.Current.RootVisual)).LayoutRoot);
                }
                else
                {
                    return null;
                }
            }
        }

        #endregion

        #region Main
        public NextCommand(NavigationsLeisteViewModel navigationsLeisteViewModel)
        {
            m_NavigationsLeisteViewModel = navigationsLeisteViewModel;
        }

        public void Execute(object parameter)
        {
            Bedienbild bild = getActiveWindowType();
            if (bild != null)
            {
                // The view switch is queued on the shared CommandProzessor rather than run here; a
                // null Bild queues nothing.
                CommandProzessor.Instance.addCommand(new OpenNextViewCommand(bild));
            }
        }

        private Bedienbild getActiveWindowType()
        {
            Bedienbild bild = null;
            Grid layout = MainLayoutRoot;
            if (layout != null)
            {
                // The loop does not stop at the first match: when several children implement
                // IFensterTyp, the last one in Children order supplies the Bild.
                foreach (var item in layout.Children)
                {
                    if (item is Renvenia.View.IFensterTyp)
                    {
                        bild = ((Renvenia.View.IFensterTyp)item).Bild;
                    }
                }
            }
            return bild;
        }

        private NavigationsLeisteViewModel m_NavigationsLeisteViewModel;

        public bool CanExecute(object parameter)
        {
            return true;
        }

        /// <summary>
        /// Raises CanExecuteChanged for its subscribers; with none attached it does nothing.
        /// </summary>
        public void Invalidate()
        {
            if (null != CanExecuteChanged)
            {
                CanExecuteChanged(this, new EventArgs());
            }
        }
        #endregion
    }
}
