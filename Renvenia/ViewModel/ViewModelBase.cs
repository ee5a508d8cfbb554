/*
 * Base for view models: it raises PropertyChanged for bindings and connects a view model to a
 * communication model. AddModelToKommunikation registers the model with ModelVerwaltung and
 * subscribes a WeakEventListener to the model's PropertyChanged, which forwards each change to
 * KommModel_PropertyChanged. When a property whose name contains Selektor changes, the model's
 * dependent attribute entries are re-pointed to the identifiers belonging to the new selector.
 * Each re-pointed entry is cleared and announced through the model's OnChanged. Every change,
 * selector or not, then goes to the virtual ModelPropertyChangedRoutedEvent for subclasses.
 */
using System;
using System.Windows;
using System.ComponentModel;
using System.Windows.Controls;
using Renvenia.RenveniaBasics;
using Renvenia.RenveniaDatenbank;
using Renvenia.Model;
using Renvenia.Command;
using Renvenia.RenveniaKommunikation;
using Extern.Zugriffsfunktionen;

namespace Renvenia.ViewModel
{
    public class ViewModelBase : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Virtual so subclasses can extend notification; the event is raised only when there is at
        /// least one subscriber.
        /// </summary>
        virtual public void OnChanged(String propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #region Behandlung der Selektoren

        /// <summary>
        /// Called for every change of a registered model. Whenever the property name contains
        /// Selektor, the sender must be an IdentifierBasedModel, since the dictionary is then read
        /// through mySender.
        /// </summary>
        private void KommModel_PropertyChanged(Object sender, PropertyChangedEventArgs e)
        {
            IdentifierBasedModel mySender = sender as IdentifierBasedModel;
            // The property name serves both as dictionary key and as the source of the index
            // suffix.
            String selektorindex = e.PropertyName;

            // Selektoren finden
            if (selektorindex.Contains("Selektor"))
            {
                // Selektorwert holen
                RenveniaSelektor propertySelektor = new RenveniaSelektor(mySender.PropertyDictionary[selektorindex].Wert);

                // die abhängigen Eigenschaften der Zuordnungssklasse setzen 
                // Eigenschaft "Index" der Zuordnungsklasse holen
                String AdressindexZuordnungskasse = selektorindex.Replace("Selektor", "");

                // PropertyDictionary setzen
                //      Selektor
                setPropertyId(mySender, propertySelektor, AdressindexZuordnungskasse);

                // PropertyDictionary setzen
                //      
                //      Bezeichnung
                String ZielPropertyName_bezeichnung = "Bezeichner" + AdressindexZuordnungskasse;
                // Each target name is the attribute prefix plus the suffix: for Selektor3 the
                // suffix is 3, so this entry is Bezeichner3 and the next are Beschreibung3,
                // Kommaformat3 and so on. Replace removes every occurrence of Selektor, so a name
                // of just Selektor yields an empty suffix. The first setPropertyId above uses the
                // bare suffix, such as 3, as target name and the selector itself as identifier.
                RenveniaIdentifier IdSelektorAttributBezeichnung = HandleSelektorAttribute.getSelektorBezeichnerAttribut(propertySelektor);
                setPropertyId(mySender, IdSelektorAttributBezeichnung, ZielPropertyName_bezeichnung);
                
                //      Beschreibung
                String ZielPropertyName_Beschreibung = "Beschreibung" + AdressindexZuordnungskasse;
                // If a getter returns null, setPropertyId leaves that target entry unchanged.
                RenveniaIdentifier IdSelektorAttributBeschreibung = HandleSelektorAttribute.getSelektorBeschreibungAttribut(propertySelektor);
                setPropertyId(mySender, IdSelektorAttributBeschreibung, ZielPropertyName_Beschreibung);
                
                //      Kommaformat
                String ZielPropertyName_Kommaformat = "Kommaformat" + AdressindexZuordnungskasse;
                RenveniaIdentifier IdSelektorAttributKommaformat = HandleSelektorAttribute.getSelektorKommaformatAttribut(propertySelektor);
                setPropertyId(mySender, IdSelektorAttributKommaformat, ZielPropertyName_Kommaformat);
                
                //      AnzeigebereichAnfang
                String ZielPropertyName_AnzeigebereichAnfang = "AnzeigebereichAnfang" + AdressindexZuordnungskasse;
                RenveniaIdentifier IdSelektorAttributAnzeigebereichAnfang = HandleSelektorAttribute.getSelektorAnzeigebereichAnfangAttribut(propertySelektor);
                setPropertyId(mySender, IdSelektorAttributAnzeigebereichAnfang, ZielPropertyName_AnzeigebereichAnfang);
                
                //      AnzeigebereichEnde
                String ZielPropertyName_AnzeigebereichEnde = "AnzeigebereichEnde" + AdressindexZuordnungskasse;
                RenveniaIdentifier IdSelektorAttributAnzeigebereichEnde = HandleSelektorAttribute.getSelektorAnzeigebereichEndeAttribut(propertySelektor);
                setPropertyId(mySender, IdSelektorAttributAnzeigebereichEnde, ZielPropertyName_AnzeigebereichEnde);

                //      Alarm1Grenzwert
                String ZielPropertyName_Alarm1Grenzwert = "Alarm1Grenzwert" + AdressindexZuordnungskasse;
                // The Alarm1 and Alarm2 attributes follow the same pattern with their own getters;
                // the order of these calls is also the order of the OnChanged notifications for
                // entries that change.
                RenveniaIdentifier IdSelektorAttributAlarm1Grenzwert = HandleSelektorAttribute.getSelektorAlarm1GrenzwertAttribut(propertySelektor);
                setPropertyId(mySender, IdSelektorAttributAlarm1Grenzwert, ZielPropertyName_Alarm1Grenzwert);
                
                //      Alarm2Grenzwert
                String ZielPropertyName_Alarm2Grenzwert = "Alarm2Grenzwert" + AdressindexZuordnungskasse;
                RenveniaIdentifier IdSelektorAttributAlarm2Grenzwert = HandleSelektorAttribute.getSelektorAlarm2GrenzwertAttribut(propertySelektor);
                setPropertyId(mySender, IdSelektorAttributAlarm2Grenzwert, ZielPropertyName_Alarm2Grenzwert);

                //      Alarm1Typ
                String ZielPropertyName_Alarm1Typ = "Alarm1Typ" + AdressindexZuordnungskasse;
                RenveniaIdentifier IdSelektorAttributAlarm1Typ = HandleSelektorAttribute.getSelektorAlarm1TypAttribut(propertySelektor);
                setPropertyId(mySender, IdSelektorAttributAlarm1Typ, ZielPropertyName_Alarm1Typ);
                
                //      Alarm2Typ
                String ZielPropertyName_Alarm2Typ = "Alarm2Typ" + AdressindexZuordnungskasse;
                RenveniaIdentifier IdSelektorAttributAlarm2Typ = HandleSelektorAttribute.getSelektorAlarm2TypAttribut(propertySelektor);
                setPropertyId(mySender, IdSelektorAttributAlarm2Typ, ZielPropertyName_Alarm2Typ);

                //      Alarm1Art
                String ZielPropertyName_Alarm1Art = "Alarm1Art" + AdressindexZuordnungskasse;
                RenveniaIdentifier IdSelektorAttributAlarm1Art = HandleSelektorAttribute.getSelektorAlarm1ArtAttribut(propertySelektor);
                setPropertyId(mySender, IdSelektorAttributAlarm1Art, ZielPropertyName_Alarm1Art);
                
                //      Alarm2Art
                String ZielPropertyName_Alarm2Art = "Alarm2Art" + AdressindexZuordnungskasse;
                RenveniaIdentifier IdSelektorAttributAlarm2Art = HandleSelektorAttribute.getSelektorAlarm2ArtAttribut(propertySelektor);
                setPropertyId(mySender, IdSelektorAttributAlarm2Art, ZielPropertyName_Alarm2Art);

                //      Alarm1Text
                String ZielPropertyName_Alarm1Text = "Alarm1Text" + AdressindexZuordnungskasse;
                RenveniaIdentifier IdSelektorAttributAlarm1Text = HandleSelektorAttribute.getSelektorAlarm1TextAttribut(propertySelektor);
                setPropertyId(mySender, IdSelektorAttributAlarm1Text, ZielPropertyName_Alarm1Text);

                //      Alarm2Text
                String ZielPropertyName_Alarm2Text = "Alarm2Text" + AdressindexZuordnungskasse;
                RenveniaIdentifier IdSelektorAttributAlarm2Text = HandleSelektorAttribute.getSelektorAlarm2TextAttribut(propertySelektor);
                setPropertyId(mySender, IdSelektorAttributAlarm2Text, ZielPropertyName_Alarm2Text);

                //      Alarm1Prozesswert
                String ZielPropertyName_Alarm1Prozesswert = "Alarm1Prozesswert" + AdressindexZuordnungskasse;
                RenveniaIdentifier IdSelektorAttributAlarm1Prozesswert = HandleSelektorAttribute.getSelektorAlarm1ProzesswertAttribut(propertySelektor);
                setPropertyId(mySender, IdSelektorAttributAlarm1Prozesswert, ZielPropertyName_Alarm1Prozesswert);

                //      Alarm2Prozesswert
                String ZielPropertyName_Alarm2Prozesswert = "Alarm2Prozesswert" + AdressindexZuordnungskasse;
                RenveniaIdentifier IdSelektorAttributAlarm2Prozesswert = HandleSelektorAttribute.getSelektorAlarm2ProzesswertAttribut(propertySelektor);
                setPropertyId(mySender, IdSelektorAttributAlarm2Prozesswert, ZielPropertyName_Alarm2Prozesswert);

                //      Einheit
                String ZielPropertyName_Einheit = "Einheit" + AdressindexZuordnungskasse;
                // A target name missing from the model's dictionary is skipped, so a model is
                // updated only for the attributes it declares.
                RenveniaIdentifier IdSelektorAttributEinheit = HandleSelektorAttribute.getSelektorEinheitAttribut(propertySelektor);
                setPropertyId(mySender, IdSelektorAttributEinheit, ZielPropertyName_Einheit);
            }

            // für Klassen, die über dieses Event weiteres machen wollen ein virtuelles Verhalten zur Verfügung stellen
            ModelPropertyChangedRoutedEvent(sender, e);
        }

        /// <summary>
        /// Re-points one dictionary entry to a new identifier. Nothing happens when the identifier
        /// is null, when the model has no entry under that name, or when the entry already uses
        /// that identifier (compared with !=). Because of this, repeated selector events do not
        /// clear the values again.
        /// </summary>
        private static void setPropertyId(IdentifierBasedModel myModel, RenveniaIdentifier selektorId, String zielPropertyName)
        {
            if (selektorId != null)
            {
                if (myModel.PropertyDictionary.ContainsKey(zielPropertyName))
                {
                    // aktuell vorhandene ID und Daten holen
                    RenveniaIdWertPaar iwp = myModel.PropertyDictionary[zielPropertyName];

                    // Only a change of identifier discards the old value, validity and stamp;
                    // otherwise the entry keeps its data.
                    if (iwp.Id != selektorId)
                    {
                        // alle benötigten Daten im PropertyDictionary setzen und dann erst alle      
                        // daran interessierten Stelle synchron signalisieren

                        // Attribute aktualisieren
                        iwp.Id = selektorId;

                        // Werte löschen, da sie nicht mehr gültig sind
                        iwp.Wert = "";
                        iwp.WertIstGueltig = false;

                        // Stempel löschen
                        iwp.Stempel = null;

                        // Model Eigenschaftsänderung signalisieren
                        myModel.OnChanged(zielPropertyName);
                    }
                }
            }
        }

        /// <summary>
        /// virtuelles Verhalten für Klassen, die über dieses Event weiteres machen wollen
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected virtual void ModelPropertyChangedRoutedEvent(Object sender, PropertyChangedEventArgs e)
        {
        }
        #endregion

        /// <summary>
        /// Registrierung am WeakEvent und Uebergabe vom Model zum Kommunikationsverwaltungmodell.
        /// (spiegelt auch der Zustand im Model)
        /// </summary>
        /// <param name="model">übergebenes Model</param>
        protected void AddModelToKommunikation(IModel model)
        {
            // In the designer nothing is registered, so design-time view models neither join
            // ModelVerwaltung nor subscribe to the model.
            if (!System.ComponentModel.DesignerProperties.IsInDesignTool )
            {
                // Registration with ModelVerwaltung comes before the subscription.
                ModelVerwaltung.instance.addModel(model);

                registerForWeakEvent(model);
            }
        }

        /// <summary>
        /// Registrierung für den WeakEvent
        /// </summary>
        /// <param name="longLivingInstance">long lebende KomModell Instanz</param>
        private void registerForWeakEvent(IModel longLivingInstance)
        {
            // Weakeventlistener für PropertyChanged
            var weakListener = new WeakEventListener<ViewModelBase, IModel, PropertyChangedEventArgs>(this, longLivingInstance);
            // Only the listener's OnEvent is attached to the model, so the model's event list
            // refers to the listener rather than to this view model.
            longLivingInstance.PropertyChanged += weakListener.OnEvent;
            // The lambdas take the view model and the source as parameters instead of capturing
            // this, so the stored delegates themselves hold no reference to the view model; the
            // listener's constructor receives it directly.
            weakListener.OnEventAction = (instance, source, e) => instance.KommModel_PropertyChanged(source, e);
            // When the listener invokes this action, it unsubscribes its own OnEvent from the
            // model's PropertyChanged.
            weakListener.OnDetachAction = (listener, source) => source.PropertyChanged -= listener.OnEvent;
        }

        /// <summary>
        /// Entfernen vom Model aus der Kommunikationsverwaltungsmodell.
        /// (spiegelt auch der Zustand im Model wieder)
        /// </summary>
        /// <param name="model">übergebenes Model</param>
        protected static void removeModelFromKommunikation(IModel model)
        {
            // Only ModelVerwaltung is updated here; the PropertyChanged subscription made by
            // registerForWeakEvent is not touched. The method is static, so it can be called
            // without a view model instance.
            if (!System.ComponentModel.DesignerProperties.IsInDesignTool)
            {
                ModelVerwaltung.instance.removeModel(model);
            }
        }

    }
}
