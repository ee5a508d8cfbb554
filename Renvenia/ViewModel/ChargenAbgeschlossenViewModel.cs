/*
 * Exposes the fields of a ChargenAbgeschlossenModel as read-only string properties for binding: a
 * title line plus ten left and ten right column texts, each read from the model's Wert. The model
 * is registered with communication in the constructor for index 0 and replaced whenever BildIndex
 * is set. Change notifications from the model arrive in ModelPropertyChangedRoutedEvent and are
 * re-raised under the view model's own property names, so the view refreshes without binding to
 * the model directly.
 */
using System;
using System.ComponentModel;
using Renvenia.Model;
using Renvenia.RenveniaBasics;
namespace Renvenia.ViewModel
{
    public class ChargenAbgeschlossenViewModel : ViewModelBase
    {
        /// <summary>
        /// Model whose values every getter reads; it is created in the constructor and only ever
        /// replaced with a new instance, so getters can dereference it without a check.
        /// </summary>
        ChargenAbgeschlossenModel m_ChargenModel;
        private int m_BildIndex = 0;
        
        public ChargenAbgeschlossenViewModel()
        {
            // Starts with index 0, which matches the initial value of m_BildIndex.
            m_ChargenModel = new ChargenAbgeschlossenModel(RenveniaDeviceModultabelle.ModulAdresseLs600, 0);
            AddModelToKommunikation(m_ChargenModel);
        }

        /// <summary>
        /// Translates model property names into view model property names; names not listed here
        /// raise nothing.
        /// </summary>
        protected override void ModelPropertyChangedRoutedEvent(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {

                // Both source values feed the title, so a change to either re-raises
                // TitelZeilenText.
                case "ChargenBildText":
                case "ChargenName":
                    OnChanged("TitelZeilenText");
                    break;
                                
                // Each right column maps one-to-one to the property of the same name.
                case "RechteSpalte1":
                    OnChanged("RechteSpalte1");
                    break;
                case "RechteSpalte2":
                    OnChanged("RechteSpalte2");
                    break;
                case "RechteSpalte3":
                    OnChanged("RechteSpalte3");
                    break;
                case "RechteSpalte4":
                    OnChanged("RechteSpalte4");
                    break;
                case "RechteSpalte5":
                    OnChanged("RechteSpalte5");
                    break;
                case "RechteSpalte6":
                    OnChanged("RechteSpalte6");
                    break;
                case "RechteSpalte7":
                    OnChanged("RechteSpalte7");
                    break;
                case "RechteSpalte8":
                    OnChanged("RechteSpalte8");
                    break;
                case "RechteSpalte9":
                    OnChanged("RechteSpalte9");
                    break;
                case "RechteSpalte10":
                    OnChanged("RechteSpalte10");
                    break;
                // A change to any left column re-raises all ten left column properties, so the
                // whole left side is refreshed together.
                case "LinkeSpalte1":
                case "LinkeSpalte2":
                case "LinkeSpalte3":
                case "LinkeSpalte4":
                case "LinkeSpalte5":
                case "LinkeSpalte6":
                case "LinkeSpalte7":
                case "LinkeSpalte8":
                case "LinkeSpalte9":
                case "LinkeSpalte10":
                    OnChanged("LinkeSpalte1");
                    OnChanged("LinkeSpalte2");
                    OnChanged("LinkeSpalte3");
                    OnChanged("LinkeSpalte4");
                    OnChanged("LinkeSpalte5");
                    OnChanged("LinkeSpalte6");
                    OnChanged("LinkeSpalte7");
                    OnChanged("LinkeSpalte8");
                    OnChanged("LinkeSpalte9");
                    OnChanged("LinkeSpalte10");
                    break;
            }
        }

        /// <summary>
        /// Stores the new index and swaps in a fresh model built for it.
        /// </summary>
        public int BildIndex
        {
            get
            {
                return m_BildIndex;
            }
            set
            {
                m_BildIndex = value;
                // The previous model is unregistered before the replacement is registered, so only
                // one model of this view model stays in communication.
                if (m_ChargenModel != null)
                {
                    removeModelFromKommunikation(m_ChargenModel);
                }
                m_ChargenModel = new ChargenAbgeschlossenModel(RenveniaDeviceModultabelle.ModulAdresseLs600, m_BildIndex);
                AddModelToKommunikation(m_ChargenModel);
                // Raises only "Model"; the title and column properties are not re-raised here and
                // rely on the new model's own change notifications.
                OnChanged("Model");
            }
        }

        public string TitelZeilenText
        {
            get
            {
                // Joins the two model values with " - "; for example "X" and "Y" give "X - Y".
                return m_ChargenModel.ChargenBildText.Wert + " - " + m_ChargenModel.ChargenName.Wert;
            }
        }

        public string LinkeSpalte1
        {
            get
            {
                // Each left column property passes the matching model field's Wert through
                // unchanged.
                return m_ChargenModel.LinkeSpalte1.Wert;
            }
        }
        public string LinkeSpalte2
        {
            get
            {
                return m_ChargenModel.LinkeSpalte2.Wert;
            }
        }
        public string LinkeSpalte3
        {
            get
            {
                return m_ChargenModel.LinkeSpalte3.Wert;
            }
        }
        public string LinkeSpalte4
        {
            get
            {
                return m_ChargenModel.LinkeSpalte4.Wert;
            }
        }
        public string LinkeSpalte5
        {
            get
            {
                return m_ChargenModel.LinkeSpalte5.Wert;
            }
        }
        public string LinkeSpalte6
        {
            get
            {
                return m_ChargenModel.LinkeSpalte6.Wert;
            }
        }
        public string LinkeSpalte7
        {
            get
            {
                return m_ChargenModel.LinkeSpalte7.Wert;
            }
        }
        public string LinkeSpalte8
        {
            get
            {
                return m_ChargenModel.LinkeSpalte8.Wert;
            }
        }
        public string LinkeSpalte9
        {
            get
            {
                return m_ChargenModel.LinkeSpalte9.Wert;
            }
        }
        public string LinkeSpalte10
        {
            get
            {
                return m_ChargenModel.LinkeSpalte10.Wert;
            }
        }

        public string RechteSpalte1
        {
            get
            {
                // Each right column property passes the matching model field's Wert through
                // unchanged.
                return m_ChargenModel.RechteSpalte1.Wert;
            }
        }
        public string RechteSpalte2
        {
            get
            {
                return m_ChargenModel.RechteSpalte2.Wert;
            }
        }
        public string RechteSpalte3
        {
            get
            {
                return m_ChargenModel.RechteSpalte3.Wert;
            }
        }
        public string RechteSpalte4
        {
            get
            {
                return m_ChargenModel.RechteSpalte4.Wert;
            }
        }
        public string RechteSpalte5
        {
            get
            {
                return m_ChargenModel.RechteSpalte5.Wert;
            }
        }
        public string RechteSpalte6
        {
            get
            {
                return m_ChargenModel.RechteSpalte6.Wert;
            }
        }
        public string RechteSpalte7
        {
            get
            {
                return m_ChargenModel.RechteSpalte7.Wert;
            }
        }
        public string RechteSpalte8
        {
            get
            {
                return m_ChargenModel.RechteSpalte8.Wert;
            }
        }
        public string RechteSpalte9
        {
            get
            {
                return m_ChargenModel.RechteSpalte9.Wert;
            }
        }
        public string RechteSpalte10
        {
            get
            {
                return m_ChargenModel.RechteSpalte10.Wert;
            }
        }
    }

}
