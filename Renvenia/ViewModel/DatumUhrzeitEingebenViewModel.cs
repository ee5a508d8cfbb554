/*
 * Backs a dialog for entering date and time. On construction it creates and registers a model and
 * pre-fills six string fields with the current local time. The fields are plain properties without
 * change notification, so the pre-fill raises OnChanged for each one itself. ExitCommand closes
 * the dialog by removing the first DatumUhrzeitEingebenDialog child from the main page's layout
 * grid, and model property changes are ignored.
 */
using System;
using System.Collections.Generic;
using System.Windows.Input;

using System.Windows;
using System.Windows.Controls;


using Renvenia.Model;
using Renvenia.Command;
using Renvenia.RenveniaBasics;
using static Renvenia.RenveniaBasics.Bedienbild;
using Renvenia.View;

namespace Renvenia.ViewModel
{
    public class DatumUhrzeitEingebenViewModel : ViewModelBase
    {
        #region Attribute



        #region Kommunikationsobjekte

        private Model.DatumUhrzeitEingebenModel m_Model;

        #endregion

        /// <summary>
        /// Input fields hold text as typed or pre-filled, not parsed numbers.
        /// </summary>
        private String m_EingabeStunde;
        private String m_EingabeMinuten;
        private String m_EingabeSekunden;
        private String m_EingabeTag;
        private String m_EingabeMonat;
        private String m_EingabeJahr;

        #endregion

        public Model.DatumUhrzeitEingebenModel Model
        {
            get { return m_Model; }
            // Only the constructor assigns the model.
            private set { m_Model = value; }
        }

        #region Konstruktor
        public DatumUhrzeitEingebenViewModel()
        {
            this.Model = new DatumUhrzeitEingebenModel(Renvenia.RenveniaBasics.RenveniaDeviceModultabelle.ModulAdresseLs600);
            AddModelToKommunikation(this.Model);

            #region Eingabefelder vorbesetzen

            EingagefelderVorbesetzen();
            #endregion
        }
        #endregion

        /// <summary>
        /// Returns at once, so no model property change affects the input fields.
        /// </summary>
        protected override void ModelPropertyChangedRoutedEvent(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Nix los hier
            return;
        }


        #region Hilfsmethoden

        // vorbesetzen mit der Systemzeit
        private void EingagefelderVorbesetzen()
        {
            // Values are written without zero padding, e.g. 09:05:03 on 7 March gives "9", "5",
            // "3", "7" and "3" for hour, minute, second, day and month.
            DateTime dt = DateTime.Now;

            EingabeStunde = dt.Hour.ToString();
            // The setters do not notify, so each field needs its own OnChanged call for bound
            // views to show the pre-filled value.
            OnChanged("EingabeStunde");

            EingabeMinuten = dt.Minute.ToString();
            OnChanged("EingabeMinuten");

            EingabeSekunden = dt.Second.ToString();
            OnChanged("EingabeSekunden");

            EingabeTag = dt.Day.ToString();
            OnChanged("EingabeTag");

            EingabeMonat = dt.Month.ToString();
            OnChanged("EingabeMonat");

            EingabeJahr = dt.Year.ToString();
            OnChanged("EingabeJahr");
        }


        #endregion

        #region Eigenschaften (bindungsrelevant)
        /// <summary>
        /// Getter/Setter für Eingabewert EingabeStunde
        /// </summary>
        public String EingabeStunde
        {
            get { return m_EingabeStunde; }
            set { m_EingabeStunde = value; }
        }

        /// <summary>
        /// Getter/Setter für Eingabewert EingabeMinuten
        /// </summary>
        public String EingabeMinuten
        {
            get { return m_EingabeMinuten; }
            set { m_EingabeMinuten = value; }
        }

        /// <summary>
        /// Getter/Setter für Eingabewert EingabeSekunden
        /// </summary>
        public String EingabeSekunden
        {
            get { return m_EingabeSekunden; }
            set { m_EingabeSekunden = value; }
        }

        /// <summary>
        /// Getter/Setter für Eingabewert EingabeTag
        /// </summary>
        public String EingabeTag
        {
            get { return m_EingabeTag; }
            set { m_EingabeTag = value; }
        }

        /// <summary>
        /// Getter/Setter für Eingabewert EingabeMonat
        /// </summary>
        public String EingabeMonat
        {
            get { return m_EingabeMonat; }
            set { m_EingabeMonat = value; }
        }

        /// <summary>
        /// Getter/Setter für Eingabewert EingabeJahr
        /// </summary>
        public String EingabeJahr
        {
            get { return m_EingabeJahr; }
            set { m_EingabeJahr = value; }
        }

        #endregion

        public ICommand ExitCommand
        {
            get
            {
                // Each read returns a new command instance holding this view model.
                return new DatumUhrzeitExitCommand(this);
            }
        }

#region Kapselungsklasse für Buttons

        private class DatumUhrzeitExitCommand : ICommand
        {
            public event EventHandler CanExecuteChanged;

            private DatumUhrzeitEingebenViewModel m_ViewModel;

            public DatumUhrzeitExitCommand(DatumUhrzeitEingebenViewModel viewModel)
                : base()
            {
                m_ViewModel = viewModel;
            }


            public void Execute(object parameter)
            {
                Grid mainPageLayoutRoot = null;

                // The comparison is on the exact type, so the layout root is only found when the
                // root visual is that main page type itself and not a subclass; otherwise Execute
                // does nothing.
                if (Application.Current.RootVisual.GetType() == typeof(Ls600OnlineVisualisierung.MainPage))
                {
                    mainPageLayoutRoot = ((Ls600OnlineVisualisierung.MainPage)Application.Current.RootVisual).LayoutRoot;
                }
                if (mainPageLayoutRoot != null)
                {
                    if (parameter as String == "Ok")
                    {
                    }

                    
                    // Element vom Typ DatumUhrzeitEingebenDialog rausnehmen
                    Type t = typeof(Renvenia.View.DatumUhrzeitEingebenDialog);

                    // Only the first child whose exact type is the dialog is removed; the break is
                    // needed because removing from Children while the foreach continues would
                    // invalidate the enumerator.
                    foreach (UIElement e in mainPageLayoutRoot.Children)
                    {
                        if (e.GetType() == t)
                        {
                            mainPageLayoutRoot.Children.Remove(e);
                            break;
                        }
                    }
                }
            }
            

            /// <summary>
            /// Always executable; Invalidate raises CanExecuteChanged only when handlers are
            /// attached.
            /// </summary>
            public bool CanExecute(object parameter)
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

        #endregion
    }
}
