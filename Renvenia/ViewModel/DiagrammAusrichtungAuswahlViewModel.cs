/*
 * Selects which diagram view to open for one picture index. Setting BildIndex replaces the model
 * with one created for that index and registers it. When that model reports a valid
 * SchreiberBildDarstellung for the same index, the handler queues either the analog/digital or the
 * digital-only diagram command, chosen by DiagrammArtAnzeige. BildIndex must be set before Model
 * is used, because the constructor creates no model.
 */
using System;
using System.Windows.Input;

using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;


using Renvenia.Command;
using Renvenia.RenveniaBasics;
using static Renvenia.RenveniaBasics.Bedienbild;
using Renvenia.Model;

using static Extern.KonfigSystemIO.SystemIO;

namespace Renvenia.ViewModel
{
    public class DiagrammAusrichtungAuswahlViewModel : ViewModelBase
    {

        public enum DiagrammArt
        { 
            /// <summary>
            /// The enum values double as array positions in the handler: 0 picks
            /// OpenDiagramViewCommand and 1 picks OpenDigitalDiagramViewCommand.
            /// </summary>
            AnalogDigital = 0,
            DigitalOnly = 1
        }

        #region Attribute

        private DiagrammArt m_lDiagrammArt;

        private int m_BildIndex = 0;

        private DiagrammAusrichtungAuswahlModel m_Model;

        #endregion


        #region Konstruktor

        public DiagrammAusrichtungAuswahlViewModel()
        {
            DiagrammArtAnzeige = DiagrammArt.AnalogDigital;
        }

        #endregion

               

        protected override void ModelPropertyChangedRoutedEvent(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case "SchreiberBildDarstellung":
                    // The index check ignores updates from a model for a different picture, and an
                    // invalid value queues nothing.
                    if (Model.GruppenIndex == this.BildIndex &&
                        Model.SchreiberBildDarstellung.WertIstGueltig)
                    {
                        // Both commands receive the same picture index and the display value cast
                        // to TDiagrammTyp; only the one chosen below is queued.
                        ICommand[] diagrammTyp = { new OpenDiagramViewCommand(BildIndex, (TDiagrammTyp)Model.SchreiberBildDarstellung.iWert),
                                                   new OpenDigitalDiagramViewCommand(BildIndex, (TDiagrammTyp)Model.SchreiberBildDarstellung.iWert)
                        
                                                 };

                        CommandProzessor.Instance.addCommand(diagrammTyp[(int)DiagrammArtAnzeige]);
                    }
                    break;
                default:
                    break;
            }
        }


        #region Eigenschaften (bindungsrelevant)

        public DiagrammAusrichtungAuswahlModel Model
        {
            get { return m_Model; }
        }


        /// <summary>
        /// Getter/Setter für BildIndex
        /// </summary>
        public int BildIndex
        {
            get { return m_BildIndex; }
            set 
            { 
                // Every assignment, even of the same value, drops the old model from communication
                // and registers a new one, then notifies Model so bindings read the new instance.
                m_BildIndex = value;
                
                // Das Model, an diese Instanz angepasst neu anlegen und in Kommunikation einbetten
                if (m_Model != null)
                {
                    removeModelFromKommunikation(m_Model);
                }
                m_Model = new DiagrammAusrichtungAuswahlModel(RenveniaDeviceModultabelle.ModulAdresseLs600, m_BildIndex);
                AddModelToKommunikation(m_Model);
                
                // Damit stößt die View die Aktualisierung des Binding          
                OnChanged("Model");
            }
        }

        public DiagrammAusrichtungAuswahlViewModel.DiagrammArt DiagrammArtAnzeige
        {
            get { return m_lDiagrammArt; }
            // No change notification is raised; the value only matters at the next
            // SchreiberBildDarstellung update.
            set { m_lDiagrammArt = value; }
        }

        /// <summary>
        /// Getter für Wartemeldung - Bildschirmhintergrundfarbe
        /// </summary>
        public Brush WaitScreenScreenColor
        {
            get { return SystemProvider.Instance.DebugColor; }
        }

        /// <summary>
        /// Getter für Wartemeldung - Sichtbarkeit Textelement
        /// </summary>
        public Visibility WaitScreenTextVisibility
        {
            get { return SystemProvider.Instance.PcSimulationAktiv ? Visibility.Visible : Visibility.Collapsed; }
        }


        #endregion

    }
}
