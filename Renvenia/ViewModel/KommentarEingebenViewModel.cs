/*
 * Drives a comment-entry dialog: the view binds the typed text to EingabeTextInhalt and uses
 * OkCommand or CancelCommand. Only OK writes the text to the device. The target address uses the
 * index of the first window in the root grid that implements IFensterTyp, but only when that
 * window shows a bargraph, diagram, digital diagram or text picture with an index from 0 to 9;
 * otherwise the index is 0. Both commands then remove the first KommentarEingebenDialog found in
 * the root grid, which closes the dialog.
 */
namespace Renvenia.ViewModel
{
    using System;
    using System.ComponentModel;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;

    using Renvenia.Command;
    using Renvenia.RenveniaBasics;
    using Renvenia.Model;
    using Renvenia.View;

    using Ls600OnlineVisualisierung;

    public class KommentarEingebenViewModel : ViewModelBase
    {
        #region Initialization
        private KommentarEingebenModel _model;
        public KommentarEingebenModel Model
        {
            get { return this._model; }
            private set { this._model = value; }
        }

        public KommentarEingebenViewModel()
        {
            // The model is built for the Ls600 module address and registered with the
            // communication, so its values are exchanged with the device for as long as this view
            // model lives.
            this.Model = new KommentarEingebenModel(RenveniaDeviceModultabelle.ModulAdresseLs600);

            AddModelToKommunikation(this.Model);
        }
        #endregion

        #region Base Class Overrides
        /// <summary>
        /// Model changes are not forwarded to the view; the dialog only reads the typed text when a
        /// command runs.
        /// </summary>
        protected override void ModelPropertyChangedRoutedEvent(object sender, PropertyChangedEventArgs e)
        {
        }
        #endregion

        #region public Properties
        /// <summary>
        /// Fixed maximum of 160 characters for the view to bind to; nothing in this class shortens
        /// or rejects longer text.
        /// </summary>
        public int MaxTextlaenge
        {
            get { return 160; }
        }

        private string eingabeTextInhalt;
        /// <summary>
        /// Plain field without change notification; its value is read only when OkCommand executes.
        /// </summary>
        public string EingabeTextInhalt
        {
            get { return this.eingabeTextInhalt; }
            set { this.eingabeTextInhalt = value; }
        }

        /// <summary>
        /// Each read creates a fresh command; false means the text is discarded and the dialog is
        /// only closed.
        /// </summary>
        public ICommand CancelCommand
        {
            get { return new KommentarExitCommand(this, false); }
        }

        /// <summary>
        /// Each read creates a fresh command; true means the text is written to the device before
        /// the dialog is closed.
        /// </summary>
        public ICommand OkCommand
        {
            get { return new KommentarExitCommand(this, true); }
        }
        #endregion

        #region Inner Classes
        /// <summary>
        /// One command class serves both buttons; the flag given to the constructor decides whether
        /// the comment is written.
        /// </summary>
        class KommentarExitCommand : System.Windows.Input.ICommand
        {
            private System.EventHandler _CanExecuteChanged;
            public event System.EventHandler CanExecuteChanged
            {
                add { this._CanExecuteChanged += value; }
                remove { this._CanExecuteChanged -= value; }
            }

            private KommentarEingebenViewModel m_KommentarEingebenViewModel;
            private bool m_KommentarUebernehmen = false;

            public KommentarExitCommand(KommentarEingebenViewModel kommentarEingebenViewModel, bool kommentarUebernehmen)
            {
                m_KommentarEingebenViewModel = kommentarEingebenViewModel;
                m_KommentarUebernehmen = kommentarUebernehmen;
            }

            public void Execute(object parameter)
            {
                // The root grid is found only when the root visual is exactly MainPage, because
                // the type check uses equality and does not match subclasses. If it stays null, a
                // non-empty comment is still written with picture index 0, but the dialog is not
                // removed.
                Grid RootGrid = null;
                if (Application.Current.RootVisual.GetType() == typeof(MainPage))
                {
                    RootGrid = ((MainPage)Application.Current.RootVisual).LayoutRoot;
                }

                if (m_KommentarUebernehmen)
                {
                    string neuerKommentar = m_KommentarEingebenViewModel.EingabeTextInhalt;
                    // Null or empty text writes nothing, but the dialog is still closed below.
                    if (!String.IsNullOrEmpty(neuerKommentar))
                    {
                        int bildIndex = 0;
                        if (RootGrid != null)
                        {
                            // Only the first IFensterTyp child is examined, because the loop
                            // breaks after it whatever its type. For example, a first window
                            // showing a DiagrammPicture with index 3 gives bildIndex 3, while a
                            // first window showing a ProcessPicture leaves it at 0.
                            foreach (UIElement elem in RootGrid.Children)
                            {
                                if (elem is IFensterTyp)
                                {
                                    Bedienbild bild = ((IFensterTyp)elem).Bild;
                                    if( (bild.Typ == Bedienbild.OvBedienBild.BargraphPicture) ||
                                        (bild.Typ == Bedienbild.OvBedienBild.DiagrammPicture) ||
                                        (bild.Typ == Bedienbild.OvBedienBild.DigitalDiagrammPicture) ||
                                        (bild.Typ == Bedienbild.OvBedienBild.TextPicture)
                                      )
                                    {
                                        if( (bild.Index >= 0) &&
                                            (bild.Index < 10)
                                          )
                                        {
                                            bildIndex = bild.Index;
                                        }
                                    }
                                    break;
                                }
                            }
                        }

                        // The written identifier is made from the Ls600 module address, the number
                        // 161 and the picture index found above; the last two parts are 0.
                        RenveniaIdentifier idToWrite = new RenveniaIdentifier(RenveniaDeviceModultabelle.ModulAdresseLs600, 161, bildIndex, 0, 0);

                        RenveniaIdWertPaar idWertPaarToWrite = new RenveniaIdWertPaar(idToWrite, neuerKommentar);

                        // The id/value pair is handed to the shared data watcher singleton, which
                        // performs the write.
                        Renvenia.RenveniaDatenbank.RenveniaDatenWaechterSingleton.Instance.SchreibeId(idWertPaarToWrite, true);
                    }
                }

                if (RootGrid != null)
                {
                    Type KommentarDialogType = typeof(KommentarEingebenDialog);
                    // The loop breaks right after Remove. This is needed because continuing to
                    // enumerate Children after changing it would fail, and it also means only the
                    // first matching dialog is removed.
                    foreach (UIElement elem in RootGrid.Children)
                    {
                        if (elem.GetType() == KommentarDialogType)
                        {
                            RootGrid.Children.Remove(elem);
                            break;
                        }
                    }
                }
            }

            /// <summary>
            /// The buttons are always enabled.
            /// </summary>
            public bool CanExecute(object parameter)
            {
                return true;
            }

            /// <summary>
            /// Raises CanExecuteChanged to any subscribers so that bound controls query CanExecute
            /// again.
            /// </summary>
            public void Invalidate()
            {
                if (this._CanExecuteChanged != null)
                {
                    this._CanExecuteChanged(this, new EventArgs());
                }
            }
        }
        #endregion
    }
}
