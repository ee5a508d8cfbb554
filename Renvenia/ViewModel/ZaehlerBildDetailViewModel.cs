/*
 * Presents one of thirty counter-integrator channels of a ZaehlerModel as bindable properties,
 * with the channel picked by the zero-based ZIIndex. The constructor builds the counter model and
 * an AlarmFarbenModel for the same module address and hands both to the base class through
 * AddModelToKommunikation. When a model reports a changed property,
 * ModelPropertyChangedRoutedEvent folds the thirty channel-specific names into one channel-neutral
 * name and raises OnChanged for it. Each getter then switches on ZIIndex to read the matching
 * channel, so ZIIndex is the state all getters share. Time strings pass through ZIZeitGueltig, and
 * the alarm brush combines alarm flags with colours from the colour model.
 */
namespace Renvenia.ViewModel
{
  using System;
  using System.ComponentModel;
  using System.Windows;
  using System.Windows.Media;


  using Renvenia.Model;
  using Renvenia.RenveniaBasics;

  /// <summary>
  /// Die LS600 zeigt 30 Zähler ind der Visualisierung.<br/>
  /// Das Vorgehen ist auf allen Visualisierungsseiten dasselbe.<br/>
  /// Details zur Vorgehensweise sind auf der Seite AngelegteMessstellenViewModel zu finden.<br/>
  /// </summary>
  public class ZaehlerBildDetailViewModel
    : ViewModelBase
  {
    //Aufbau gleich wie die Liste, siehe AngelegteMessstellenViewModel
    private ZaehlerModel m_ZaehlerModel;
    /// <summary>
    /// Supplies the two alarm colours that AnalogwertFarbeAlarm reads. It is created with the same
    /// module address constant as m_ZaehlerModel and is exposed unchanged through ModelAlarmFarben.
    /// </summary>
    private AlarmFarbenModel m_ModelAlarmFarben;

    /// <summary>
    /// Placeholder that ZIZeitGueltig returns for the two fixed timestamp strings it rejects. Its
    /// layout, a date part, then " | ", then a time part, matches what the same method builds for
    /// ordinary values, so a masked field and a normal field take the same width in the view.
    /// </summary>
    private string zeitwertungueltig="**.**.**** | **:**:**";
    /// <summary>
    /// Zero-based channel selection shared by every channel getter below: 0 reads the
    /// ZaehlerIntegrator1 fields and 29 reads the ZaehlerIntegrator30 fields. Starting at 0 means
    /// the first channel is shown before anything sets ZIIndex.
    /// </summary>
    private int m_ZIIndex = 0;
    /// <summary>
    /// Backing value for BargraphHintergrundHoehe. No code in this class writes it after
    /// initialisation, so the property always reports 270.
    /// </summary>
    private int bargraphhoehe = 270;
    
    /// <summary>
    /// Erzeugt ein neues ZaehlerBildDetailViewModel
    /// </summary>
    public ZaehlerBildDetailViewModel()
    {
      // Erstellen des Zähler- und des Alarmfarben-Models
      m_ZaehlerModel = new ZaehlerModel(RenveniaDeviceModultabelle.ModulAdresseLs600);
      // Both models are built with RenveniaDeviceModultabelle.ModulAdresseLs600, so the counter
      // values and the alarm colours are tied to the same module address constant.
      m_ModelAlarmFarben = new AlarmFarbenModel(RenveniaDeviceModultabelle.ModulAdresseLs600);

      // Each model is handed to the base class only after both fields are assigned, so none of the
      // getters below can meet a null model once the constructor has returned.
      AddModelToKommunikation(m_ZaehlerModel);
      AddModelToKommunikation(m_ModelAlarmFarben);
    }


    /// <summary>
    /// Maps the name of a changed model property to the view-model properties that depend on it and
    /// raises OnChanged for each of them. Channel-specific names are collapsed: a change on any of
    /// the thirty channels raises the same aggregate name, whatever ZIIndex is. For example, a
    /// change of ZaehlerIntegrator7Wert while ZIIndex is 2 still raises ZIWert; the binding
    /// re-reads it and gets channel 3's pair again, which costs only an extra refresh. The sender
    /// is not inspected, so names from both models arrive in the same switch.
    /// </summary>
    protected override void ModelPropertyChangedRoutedEvent(object sender, PropertyChangedEventArgs e)
    {
      // String matching is exact and case-sensitive. A model property whose name does not appear
      // in any case label ends up in the default branch and raises the type, scale and alarm-type
      // group instead.
      switch (e.PropertyName)
      {
        // The title text is the same for every channel, so it is refreshed here whatever ZIIndex
        // is, and the ZIIndex setter does not raise it.
        case "ZahlerBildText":
          OnChanged("TitelZeilenText");
          break;
        // Thirty labels, one per channel, share a single body; adding a channel means adding a
        // label in every group of this switch and a case in every getter below.
        case "ZaehlerIntegrator1Beschreibung":
        case "ZaehlerIntegrator2Beschreibung":
        case "ZaehlerIntegrator3Beschreibung":
        case "ZaehlerIntegrator4Beschreibung":
        case "ZaehlerIntegrator5Beschreibung":
        case "ZaehlerIntegrator6Beschreibung":
        case "ZaehlerIntegrator7Beschreibung":
        case "ZaehlerIntegrator8Beschreibung":
        case "ZaehlerIntegrator9Beschreibung":
        case "ZaehlerIntegrator10Beschreibung":
        case "ZaehlerIntegrator11Beschreibung":
        case "ZaehlerIntegrator12Beschreibung":
        case "ZaehlerIntegrator13Beschreibung":
        case "ZaehlerIntegrator14Beschreibung":
        case "ZaehlerIntegrator15Beschreibung":
        case "ZaehlerIntegrator16Beschreibung":
        case "ZaehlerIntegrator17Beschreibung":
        case "ZaehlerIntegrator18Beschreibung":
        case "ZaehlerIntegrator19Beschreibung":
        case "ZaehlerIntegrator20Beschreibung":
        case "ZaehlerIntegrator21Beschreibung":
        case "ZaehlerIntegrator22Beschreibung":
        case "ZaehlerIntegrator23Beschreibung":
        case "ZaehlerIntegrator24Beschreibung":
        case "ZaehlerIntegrator25Beschreibung":
        case "ZaehlerIntegrator26Beschreibung":
        case "ZaehlerIntegrator27Beschreibung":
        case "ZaehlerIntegrator28Beschreibung":
        case "ZaehlerIntegrator29Beschreibung":
        case "ZaehlerIntegrator30Beschreibung":
            // Any description change raises ZIBeschreibung, whose getter then returns only the
            // description of the selected channel.
            OnChanged("ZIBeschreibung");
          break;
        // The only case that refreshes both the current and the previous value pair together, so
        // bindings to ZIWert and ZIWertAb both re-read after the separator changes.
        case "DezimalTrennzeichen":
            OnChanged("ZIWert");
            OnChanged("ZIWertAb");
            break;
        // Value changes of all thirty channels share this body; filtering by channel is left to
        // the ZIWert getter.
        case "ZaehlerIntegrator1Wert":
        case "ZaehlerIntegrator2Wert":
        case "ZaehlerIntegrator3Wert":
        case "ZaehlerIntegrator4Wert":
        case "ZaehlerIntegrator5Wert":
        case "ZaehlerIntegrator6Wert":
        case "ZaehlerIntegrator7Wert":
        case "ZaehlerIntegrator8Wert":
        case "ZaehlerIntegrator9Wert":
        case "ZaehlerIntegrator10Wert":
        case "ZaehlerIntegrator11Wert":
        case "ZaehlerIntegrator12Wert":
        case "ZaehlerIntegrator13Wert":
        case "ZaehlerIntegrator14Wert":
        case "ZaehlerIntegrator15Wert":
        case "ZaehlerIntegrator16Wert":
        case "ZaehlerIntegrator17Wert":
        case "ZaehlerIntegrator18Wert":
        case "ZaehlerIntegrator19Wert":
        case "ZaehlerIntegrator20Wert":
        case "ZaehlerIntegrator21Wert":
        case "ZaehlerIntegrator22Wert":
        case "ZaehlerIntegrator23Wert":
        case "ZaehlerIntegrator24Wert":
        case "ZaehlerIntegrator25Wert":
        case "ZaehlerIntegrator26Wert":
        case "ZaehlerIntegrator27Wert":
        case "ZaehlerIntegrator28Wert":
        case "ZaehlerIntegrator29Wert":
        case "ZaehlerIntegrator30Wert":
            // Raised for every channel's value change, including channels that are not selected;
            // the re-read then returns the selected channel's unchanged pair.
            OnChanged("ZIWert");
          break;
        // Unit changes of the current value; the unit of the previous value has its own group
        // further down with the EinheitAb names.
        case "ZaehlerIntegrator1Einheit":
        case "ZaehlerIntegrator2Einheit":
        case "ZaehlerIntegrator3Einheit":
        case "ZaehlerIntegrator4Einheit":
        case "ZaehlerIntegrator5Einheit":
        case "ZaehlerIntegrator6Einheit":
        case "ZaehlerIntegrator7Einheit":
        case "ZaehlerIntegrator8Einheit":
        case "ZaehlerIntegrator9Einheit":
        case "ZaehlerIntegrator10Einheit":
        case "ZaehlerIntegrator11Einheit":
        case "ZaehlerIntegrator12Einheit":
        case "ZaehlerIntegrator13Einheit":
        case "ZaehlerIntegrator14Einheit":
        case "ZaehlerIntegrator15Einheit":
        case "ZaehlerIntegrator16Einheit":
        case "ZaehlerIntegrator17Einheit":
        case "ZaehlerIntegrator18Einheit":
        case "ZaehlerIntegrator19Einheit":
        case "ZaehlerIntegrator20Einheit":
        case "ZaehlerIntegrator21Einheit":
        case "ZaehlerIntegrator22Einheit":
        case "ZaehlerIntegrator23Einheit":
        case "ZaehlerIntegrator24Einheit":
        case "ZaehlerIntegrator25Einheit":
        case "ZaehlerIntegrator26Einheit":
        case "ZaehlerIntegrator27Einheit":
        case "ZaehlerIntegrator28Einheit":
        case "ZaehlerIntegrator29Einheit":
        case "ZaehlerIntegrator30Einheit":
            // Only ZIEinheit is raised; ZIEinheitAb stays untouched because it reads different
            // model fields.
            OnChanged("ZIEinheit");
          break;

        // Decimal-place changes of the current value. They affect two bindings, which is why this
        // body raises two names.
        case "ZaehlerIntegrator1Komma":
        case "ZaehlerIntegrator2Komma":
        case "ZaehlerIntegrator3Komma":
        case "ZaehlerIntegrator4Komma":
        case "ZaehlerIntegrator5Komma":
        case "ZaehlerIntegrator6Komma":
        case "ZaehlerIntegrator7Komma":
        case "ZaehlerIntegrator8Komma":
        case "ZaehlerIntegrator9Komma":
        case "ZaehlerIntegrator10Komma":
        case "ZaehlerIntegrator11Komma":
        case "ZaehlerIntegrator12Komma":
        case "ZaehlerIntegrator13Komma":
        case "ZaehlerIntegrator14Komma":
        case "ZaehlerIntegrator15Komma":
        case "ZaehlerIntegrator16Komma":
        case "ZaehlerIntegrator17Komma":
        case "ZaehlerIntegrator18Komma":
        case "ZaehlerIntegrator19Komma":
        case "ZaehlerIntegrator20Komma":
        case "ZaehlerIntegrator21Komma":
        case "ZaehlerIntegrator22Komma":
        case "ZaehlerIntegrator23Komma":
        case "ZaehlerIntegrator24Komma":
        case "ZaehlerIntegrator25Komma":
        case "ZaehlerIntegrator26Komma":
        case "ZaehlerIntegrator27Komma":
        case "ZaehlerIntegrator28Komma":
        case "ZaehlerIntegrator29Komma":
        case "ZaehlerIntegrator30Komma":
            // The format pair and the value pair are both raised, so a view that renders the value
            // with its decimal places re-reads both. ZIKommaFormat is raised first.
            OnChanged("ZIKommaFormat");
            OnChanged("ZIWert");
         break;



        // Start time of the running period for each channel; the resulting string is formatted at
        // read time by ZIZeitGueltig, not here.
        case "ZaehlerIntegrator1StartAkt":
        case "ZaehlerIntegrator2StartAkt":
        case "ZaehlerIntegrator3StartAkt":
        case "ZaehlerIntegrator4StartAkt":
        case "ZaehlerIntegrator5StartAkt":
        case "ZaehlerIntegrator6StartAkt":
        case "ZaehlerIntegrator7StartAkt":
        case "ZaehlerIntegrator8StartAkt":
        case "ZaehlerIntegrator9StartAkt":
        case "ZaehlerIntegrator10StartAkt":
        case "ZaehlerIntegrator11StartAkt":
        case "ZaehlerIntegrator12StartAkt":
        case "ZaehlerIntegrator13StartAkt":
        case "ZaehlerIntegrator14StartAkt":
        case "ZaehlerIntegrator15StartAkt":
        case "ZaehlerIntegrator16StartAkt":
        case "ZaehlerIntegrator17StartAkt":
        case "ZaehlerIntegrator18StartAkt":
        case "ZaehlerIntegrator19StartAkt":
        case "ZaehlerIntegrator20StartAkt":
        case "ZaehlerIntegrator21StartAkt":
        case "ZaehlerIntegrator22StartAkt":
        case "ZaehlerIntegrator23StartAkt":
        case "ZaehlerIntegrator24StartAkt":
        case "ZaehlerIntegrator25StartAkt":
        case "ZaehlerIntegrator26StartAkt":
        case "ZaehlerIntegrator27StartAkt":
        case "ZaehlerIntegrator28StartAkt":
        case "ZaehlerIntegrator29StartAkt":
        case "ZaehlerIntegrator30StartAkt":
            // Only the name is raised; the ZIStartZeitAkt getter does the channel selection and
            // the formatting when the binding reads it.
            OnChanged("ZIStartZeitAkt");
            break;

        // Stop time counterpart of the group above, with the same formatting through ZIZeitGueltig
        // on read.
        case "ZaehlerIntegrator1StopAkt":
        case "ZaehlerIntegrator2StopAkt":
        case "ZaehlerIntegrator3StopAkt":
        case "ZaehlerIntegrator4StopAkt":
        case "ZaehlerIntegrator5StopAkt":
        case "ZaehlerIntegrator6StopAkt":
        case "ZaehlerIntegrator7StopAkt":
        case "ZaehlerIntegrator8StopAkt":
        case "ZaehlerIntegrator9StopAkt":
        case "ZaehlerIntegrator10StopAkt":
        case "ZaehlerIntegrator11StopAkt":
        case "ZaehlerIntegrator12StopAkt":
        case "ZaehlerIntegrator13StopAkt":
        case "ZaehlerIntegrator14StopAkt":
        case "ZaehlerIntegrator15StopAkt":
        case "ZaehlerIntegrator16StopAkt":
        case "ZaehlerIntegrator17StopAkt":
        case "ZaehlerIntegrator18StopAkt":
        case "ZaehlerIntegrator19StopAkt":
        case "ZaehlerIntegrator20StopAkt":
        case "ZaehlerIntegrator21StopAkt":
        case "ZaehlerIntegrator22StopAkt":
        case "ZaehlerIntegrator23StopAkt":
        case "ZaehlerIntegrator24StopAkt":
        case "ZaehlerIntegrator25StopAkt":
        case "ZaehlerIntegrator26StopAkt":
        case "ZaehlerIntegrator27StopAkt":
        case "ZaehlerIntegrator28StopAkt":
        case "ZaehlerIntegrator29StopAkt":
        case "ZaehlerIntegrator30StopAkt":
            OnChanged("ZIStopZeitAkt");
            break;

        // Value of the previous period, kept apart from the current value; a DezimalTrennzeichen
        // change also raises ZIWertAb through its own case above.
        case "ZaehlerIntegrator1WertAb":
        case "ZaehlerIntegrator2WertAb":
        case "ZaehlerIntegrator3WertAb":
        case "ZaehlerIntegrator4WertAb":
        case "ZaehlerIntegrator5WertAb":
        case "ZaehlerIntegrator6WertAb":
        case "ZaehlerIntegrator7WertAb":
        case "ZaehlerIntegrator8WertAb":
        case "ZaehlerIntegrator9WertAb":
        case "ZaehlerIntegrator10WertAb":
        case "ZaehlerIntegrator11WertAb":
        case "ZaehlerIntegrator12WertAb":
        case "ZaehlerIntegrator13WertAb":
        case "ZaehlerIntegrator14WertAb":
        case "ZaehlerIntegrator15WertAb":
        case "ZaehlerIntegrator16WertAb":
        case "ZaehlerIntegrator17WertAb":
        case "ZaehlerIntegrator18WertAb":
        case "ZaehlerIntegrator19WertAb":
        case "ZaehlerIntegrator20WertAb":
        case "ZaehlerIntegrator21WertAb":
        case "ZaehlerIntegrator22WertAb":
        case "ZaehlerIntegrator23WertAb":
        case "ZaehlerIntegrator24WertAb":
        case "ZaehlerIntegrator25WertAb":
        case "ZaehlerIntegrator26WertAb":
        case "ZaehlerIntegrator27WertAb":
        case "ZaehlerIntegrator28WertAb":
        case "ZaehlerIntegrator29WertAb":
        case "ZaehlerIntegrator30WertAb":
            // Raised for any channel; the getter returns the selected channel's previous value
            // pair.
            OnChanged("ZIWertAb");
            break;

        // Decimal-place changes of the previous value mirror the Komma group for the current
        // value.
        case "ZaehlerIntegrator1KommaAb":
        case "ZaehlerIntegrator2KommaAb":
        case "ZaehlerIntegrator3KommaAb":
        case "ZaehlerIntegrator4KommaAb":
        case "ZaehlerIntegrator5KommaAb":
        case "ZaehlerIntegrator6KommaAb":
        case "ZaehlerIntegrator7KommaAb":
        case "ZaehlerIntegrator8KommaAb":
        case "ZaehlerIntegrator9KommaAb":
        case "ZaehlerIntegrator10KommaAb":
        case "ZaehlerIntegrator11KommaAb":
        case "ZaehlerIntegrator12KommaAb":
        case "ZaehlerIntegrator13KommaAb":
        case "ZaehlerIntegrator14KommaAb":
        case "ZaehlerIntegrator15KommaAb":
        case "ZaehlerIntegrator16KommaAb":
        case "ZaehlerIntegrator17KommaAb":
        case "ZaehlerIntegrator18KommaAb":
        case "ZaehlerIntegrator19KommaAb":
        case "ZaehlerIntegrator20KommaAb":
        case "ZaehlerIntegrator21KommaAb":
        case "ZaehlerIntegrator22KommaAb":
        case "ZaehlerIntegrator23KommaAb":
        case "ZaehlerIntegrator24KommaAb":
        case "ZaehlerIntegrator25KommaAb":
        case "ZaehlerIntegrator26KommaAb":
        case "ZaehlerIntegrator27KommaAb":
        case "ZaehlerIntegrator28KommaAb":
        case "ZaehlerIntegrator29KommaAb":
        case "ZaehlerIntegrator30KommaAb":
            // Format first, then value, the same order as in the Komma group, so both
            // previous-value bindings refresh together.
            OnChanged("ZIKommaFormatAb");
            OnChanged("ZIWertAb");
            break;

        // Start time of the previous period; like the current times, it goes through ZIZeitGueltig
        // on read.
        case "ZaehlerIntegrator1StartAb":
        case "ZaehlerIntegrator2StartAb":
        case "ZaehlerIntegrator3StartAb":
        case "ZaehlerIntegrator4StartAb":
        case "ZaehlerIntegrator5StartAb":
        case "ZaehlerIntegrator6StartAb":
        case "ZaehlerIntegrator7StartAb":
        case "ZaehlerIntegrator8StartAb":
        case "ZaehlerIntegrator9StartAb":
        case "ZaehlerIntegrator10StartAb":
        case "ZaehlerIntegrator11StartAb":
        case "ZaehlerIntegrator12StartAb":
        case "ZaehlerIntegrator13StartAb":
        case "ZaehlerIntegrator14StartAb":
        case "ZaehlerIntegrator15StartAb":
        case "ZaehlerIntegrator16StartAb":
        case "ZaehlerIntegrator17StartAb":
        case "ZaehlerIntegrator18StartAb":
        case "ZaehlerIntegrator19StartAb":
        case "ZaehlerIntegrator20StartAb":
        case "ZaehlerIntegrator21StartAb":
        case "ZaehlerIntegrator22StartAb":
        case "ZaehlerIntegrator23StartAb":
        case "ZaehlerIntegrator24StartAb":
        case "ZaehlerIntegrator25StartAb":
        case "ZaehlerIntegrator26StartAb":
        case "ZaehlerIntegrator27StartAb":
        case "ZaehlerIntegrator28StartAb":
        case "ZaehlerIntegrator29StartAb":
        case "ZaehlerIntegrator30StartAb":
            OnChanged("ZIStartZeitAb");
            break;

        // Stop time of the previous period for each channel.
        case "ZaehlerIntegrator1StopAb":
        case "ZaehlerIntegrator2StopAb":
        case "ZaehlerIntegrator3StopAb":
        case "ZaehlerIntegrator4StopAb":
        case "ZaehlerIntegrator5StopAb":
        case "ZaehlerIntegrator6StopAb":
        case "ZaehlerIntegrator7StopAb":
        case "ZaehlerIntegrator8StopAb":
        case "ZaehlerIntegrator9StopAb":
        case "ZaehlerIntegrator10StopAb":
        case "ZaehlerIntegrator11StopAb":
        case "ZaehlerIntegrator12StopAb":
        case "ZaehlerIntegrator13StopAb":
        case "ZaehlerIntegrator14StopAb":
        case "ZaehlerIntegrator15StopAb":
        case "ZaehlerIntegrator16StopAb":
        case "ZaehlerIntegrator17StopAb":
        case "ZaehlerIntegrator18StopAb":
        case "ZaehlerIntegrator19StopAb":
        case "ZaehlerIntegrator20StopAb":
        case "ZaehlerIntegrator21StopAb":
        case "ZaehlerIntegrator22StopAb":
        case "ZaehlerIntegrator23StopAb":
        case "ZaehlerIntegrator24StopAb":
        case "ZaehlerIntegrator25StopAb":
        case "ZaehlerIntegrator26StopAb":
        case "ZaehlerIntegrator27StopAb":
        case "ZaehlerIntegrator28StopAb":
        case "ZaehlerIntegrator29StopAb":
        case "ZaehlerIntegrator30StopAb":
            OnChanged("ZIStopZeitAb");
            break;

        // Unit of the previous value; separate from ZIEinheit because the model keeps a separate
        // EinheitAb field per channel.
        case "ZaehlerIntegrator1EinheitAb":
        case "ZaehlerIntegrator2EinheitAb":
        case "ZaehlerIntegrator3EinheitAb":
        case "ZaehlerIntegrator4EinheitAb":
        case "ZaehlerIntegrator5EinheitAb":
        case "ZaehlerIntegrator6EinheitAb":
        case "ZaehlerIntegrator7EinheitAb":
        case "ZaehlerIntegrator8EinheitAb":
        case "ZaehlerIntegrator9EinheitAb":
        case "ZaehlerIntegrator10EinheitAb":
        case "ZaehlerIntegrator11EinheitAb":
        case "ZaehlerIntegrator12EinheitAb":
        case "ZaehlerIntegrator13EinheitAb":
        case "ZaehlerIntegrator14EinheitAb":
        case "ZaehlerIntegrator15EinheitAb":
        case "ZaehlerIntegrator16EinheitAb":
        case "ZaehlerIntegrator17EinheitAb":
        case "ZaehlerIntegrator18EinheitAb":
        case "ZaehlerIntegrator19EinheitAb":
        case "ZaehlerIntegrator20EinheitAb":
        case "ZaehlerIntegrator21EinheitAb":
        case "ZaehlerIntegrator22EinheitAb":
        case "ZaehlerIntegrator23EinheitAb":
        case "ZaehlerIntegrator24EinheitAb":
        case "ZaehlerIntegrator25EinheitAb":
        case "ZaehlerIntegrator26EinheitAb":
        case "ZaehlerIntegrator27EinheitAb":
        case "ZaehlerIntegrator28EinheitAb":
        case "ZaehlerIntegrator29EinheitAb":
        case "ZaehlerIntegrator30EinheitAb":
            OnChanged("ZIEinheitAb");
            break;

        // Art of alarm 1 for each channel; the getter returns it as a raw integer.
        case "ZaehlerIntegrator1Alarm1Art":
        case "ZaehlerIntegrator2Alarm1Art":
        case "ZaehlerIntegrator3Alarm1Art":
        case "ZaehlerIntegrator4Alarm1Art":
        case "ZaehlerIntegrator5Alarm1Art":
        case "ZaehlerIntegrator6Alarm1Art":
        case "ZaehlerIntegrator7Alarm1Art":
        case "ZaehlerIntegrator8Alarm1Art":
        case "ZaehlerIntegrator9Alarm1Art":
        case "ZaehlerIntegrator10Alarm1Art":
        case "ZaehlerIntegrator11Alarm1Art":
        case "ZaehlerIntegrator12Alarm1Art":
        case "ZaehlerIntegrator13Alarm1Art":
        case "ZaehlerIntegrator14Alarm1Art":
        case "ZaehlerIntegrator15Alarm1Art":
        case "ZaehlerIntegrator16Alarm1Art":
        case "ZaehlerIntegrator17Alarm1Art":
        case "ZaehlerIntegrator18Alarm1Art":
        case "ZaehlerIntegrator19Alarm1Art":
        case "ZaehlerIntegrator20Alarm1Art":
        case "ZaehlerIntegrator21Alarm1Art":
        case "ZaehlerIntegrator22Alarm1Art":
        case "ZaehlerIntegrator23Alarm1Art":
        case "ZaehlerIntegrator24Alarm1Art":
        case "ZaehlerIntegrator25Alarm1Art":
        case "ZaehlerIntegrator26Alarm1Art":
        case "ZaehlerIntegrator27Alarm1Art":
        case "ZaehlerIntegrator28Alarm1Art":
        case "ZaehlerIntegrator29Alarm1Art":
        case "ZaehlerIntegrator30Alarm1Art":
            // Refreshes Alarm1Art for whichever channel is selected.
            OnChanged("Alarm1Art");
            break;

        // Art of alarm 2, handled like the alarm 1 group above.
        case "ZaehlerIntegrator1Alarm2Art":
        case "ZaehlerIntegrator2Alarm2Art":
        case "ZaehlerIntegrator3Alarm2Art":
        case "ZaehlerIntegrator4Alarm2Art":
        case "ZaehlerIntegrator5Alarm2Art":
        case "ZaehlerIntegrator6Alarm2Art":
        case "ZaehlerIntegrator7Alarm2Art":
        case "ZaehlerIntegrator8Alarm2Art":
        case "ZaehlerIntegrator9Alarm2Art":
        case "ZaehlerIntegrator10Alarm2Art":
        case "ZaehlerIntegrator11Alarm2Art":
        case "ZaehlerIntegrator12Alarm2Art":
        case "ZaehlerIntegrator13Alarm2Art":
        case "ZaehlerIntegrator14Alarm2Art":
        case "ZaehlerIntegrator15Alarm2Art":
        case "ZaehlerIntegrator16Alarm2Art":
        case "ZaehlerIntegrator17Alarm2Art":
        case "ZaehlerIntegrator18Alarm2Art":
        case "ZaehlerIntegrator19Alarm2Art":
        case "ZaehlerIntegrator20Alarm2Art":
        case "ZaehlerIntegrator21Alarm2Art":
        case "ZaehlerIntegrator22Alarm2Art":
        case "ZaehlerIntegrator23Alarm2Art":
        case "ZaehlerIntegrator24Alarm2Art":
        case "ZaehlerIntegrator25Alarm2Art":
        case "ZaehlerIntegrator26Alarm2Art":
        case "ZaehlerIntegrator27Alarm2Art":
        case "ZaehlerIntegrator28Alarm2Art":
        case "ZaehlerIntegrator29Alarm2Art":
        case "ZaehlerIntegrator30Alarm2Art":
            OnChanged("Alarm2Art");
            break;

        // Alarm 1 limit values of all channels; the getter returns the selected one as a double.
        case "ZaehlerIntegrator1Alarm1":
        case "ZaehlerIntegrator2Alarm1":
        case "ZaehlerIntegrator3Alarm1":
        case "ZaehlerIntegrator4Alarm1":
        case "ZaehlerIntegrator5Alarm1":
        case "ZaehlerIntegrator6Alarm1":
        case "ZaehlerIntegrator7Alarm1":
        case "ZaehlerIntegrator8Alarm1":
        case "ZaehlerIntegrator9Alarm1":
        case "ZaehlerIntegrator10Alarm1":
        case "ZaehlerIntegrator11Alarm1":
        case "ZaehlerIntegrator12Alarm1":
        case "ZaehlerIntegrator13Alarm1":
        case "ZaehlerIntegrator14Alarm1":
        case "ZaehlerIntegrator15Alarm1":
        case "ZaehlerIntegrator16Alarm1":
        case "ZaehlerIntegrator17Alarm1":
        case "ZaehlerIntegrator18Alarm1":
        case "ZaehlerIntegrator19Alarm1":
        case "ZaehlerIntegrator20Alarm1":
        case "ZaehlerIntegrator21Alarm1":
        case "ZaehlerIntegrator22Alarm1":
        case "ZaehlerIntegrator23Alarm1":
        case "ZaehlerIntegrator24Alarm1":
        case "ZaehlerIntegrator25Alarm1":
        case "ZaehlerIntegrator26Alarm1":
        case "ZaehlerIntegrator27Alarm1":
        case "ZaehlerIntegrator28Alarm1":
        case "ZaehlerIntegrator29Alarm1":
        case "ZaehlerIntegrator30Alarm1":
            // Only Alarm1Wert is raised; the limit value is not part of the colour or flag
            // computation in this class.
            OnChanged("Alarm1Wert");
            break;

        // Alarm 2 limit values, handled like the alarm 1 group.
        case "ZaehlerIntegrator1Alarm2":
        case "ZaehlerIntegrator2Alarm2":
        case "ZaehlerIntegrator3Alarm2":
        case "ZaehlerIntegrator4Alarm2":
        case "ZaehlerIntegrator5Alarm2":
        case "ZaehlerIntegrator6Alarm2":
        case "ZaehlerIntegrator7Alarm2":
        case "ZaehlerIntegrator8Alarm2":
        case "ZaehlerIntegrator9Alarm2":
        case "ZaehlerIntegrator10Alarm2":
        case "ZaehlerIntegrator11Alarm2":
        case "ZaehlerIntegrator12Alarm2":
        case "ZaehlerIntegrator13Alarm2":
        case "ZaehlerIntegrator14Alarm2":
        case "ZaehlerIntegrator15Alarm2":
        case "ZaehlerIntegrator16Alarm2":
        case "ZaehlerIntegrator17Alarm2":
        case "ZaehlerIntegrator18Alarm2":
        case "ZaehlerIntegrator19Alarm2":
        case "ZaehlerIntegrator20Alarm2":
        case "ZaehlerIntegrator21Alarm2":
        case "ZaehlerIntegrator22Alarm2":
        case "ZaehlerIntegrator23Alarm2":
        case "ZaehlerIntegrator24Alarm2":
        case "ZaehlerIntegrator25Alarm2":
        case "ZaehlerIntegrator26Alarm2":
        case "ZaehlerIntegrator27Alarm2":
        case "ZaehlerIntegrator28Alarm2":
        case "ZaehlerIntegrator29Alarm2":
        case "ZaehlerIntegrator30Alarm2":
            OnChanged("Alarm2Wert");
            break;

        // The PW flags of alarm 1 and alarm 2 share one body because isAlarm1Aktiv, isAlarm2Aktiv
        // and AnalogwertFarbeAlarm all read them; a change of either flag on any channel raises
        // all four names below.
        case "ZaehlerIntegrator1Alarm1PW":
        case "ZaehlerIntegrator2Alarm1PW":
        case "ZaehlerIntegrator3Alarm1PW":
        case "ZaehlerIntegrator4Alarm1PW":
        case "ZaehlerIntegrator5Alarm1PW":
        case "ZaehlerIntegrator6Alarm1PW":
        case "ZaehlerIntegrator7Alarm1PW":
        case "ZaehlerIntegrator8Alarm1PW":
        case "ZaehlerIntegrator9Alarm1PW":
        case "ZaehlerIntegrator10Alarm1PW":
        case "ZaehlerIntegrator11Alarm1PW":
        case "ZaehlerIntegrator12Alarm1PW":
        case "ZaehlerIntegrator13Alarm1PW":
        case "ZaehlerIntegrator14Alarm1PW":
        case "ZaehlerIntegrator15Alarm1PW":
        case "ZaehlerIntegrator16Alarm1PW":
        case "ZaehlerIntegrator17Alarm1PW":
        case "ZaehlerIntegrator18Alarm1PW":
        case "ZaehlerIntegrator19Alarm1PW":
        case "ZaehlerIntegrator20Alarm1PW":
        case "ZaehlerIntegrator21Alarm1PW":
        case "ZaehlerIntegrator22Alarm1PW":
        case "ZaehlerIntegrator23Alarm1PW":
        case "ZaehlerIntegrator24Alarm1PW":
        case "ZaehlerIntegrator25Alarm1PW":
        case "ZaehlerIntegrator26Alarm1PW":
        case "ZaehlerIntegrator27Alarm1PW":
        case "ZaehlerIntegrator28Alarm1PW":
        case "ZaehlerIntegrator29Alarm1PW":
        case "ZaehlerIntegrator30Alarm1PW":
        case "ZaehlerIntegrator1Alarm2PW":
        case "ZaehlerIntegrator2Alarm2PW":
        case "ZaehlerIntegrator3Alarm2PW":
        case "ZaehlerIntegrator4Alarm2PW":
        case "ZaehlerIntegrator5Alarm2PW":
        case "ZaehlerIntegrator6Alarm2PW":
        case "ZaehlerIntegrator7Alarm2PW":
        case "ZaehlerIntegrator8Alarm2PW":
        case "ZaehlerIntegrator9Alarm2PW":
        case "ZaehlerIntegrator10Alarm2PW":
        case "ZaehlerIntegrator11Alarm2PW":
        case "ZaehlerIntegrator12Alarm2PW":
        case "ZaehlerIntegrator13Alarm2PW":
        case "ZaehlerIntegrator14Alarm2PW":
        case "ZaehlerIntegrator15Alarm2PW":
        case "ZaehlerIntegrator16Alarm2PW":
        case "ZaehlerIntegrator17Alarm2PW":
        case "ZaehlerIntegrator18Alarm2PW":
        case "ZaehlerIntegrator19Alarm2PW":
        case "ZaehlerIntegrator20Alarm2PW":
        case "ZaehlerIntegrator21Alarm2PW":
        case "ZaehlerIntegrator22Alarm2PW":
        case "ZaehlerIntegrator23Alarm2PW":
        case "ZaehlerIntegrator24Alarm2PW":
        case "ZaehlerIntegrator25Alarm2PW":
        case "ZaehlerIntegrator26Alarm2PW":
        case "ZaehlerIntegrator27Alarm2PW":
        case "ZaehlerIntegrator28Alarm2PW":
        case "ZaehlerIntegrator29Alarm2PW":
        case "ZaehlerIntegrator30Alarm2PW":
            // The colour is raised before the flags it is computed from. Each getter recomputes
            // from the model on read, so this order does not change the values the bindings
            // receive.
            OnChanged("AnalogwertFarbeAlarm");
            // BargraphFarbe is refreshed together with the alarm state; its getter reads a single
            // fixed resource key.
            OnChanged("BargraphFarbe");
            OnChanged("isAlarm1Aktiv");
            OnChanged("isAlarm2Aktiv");
            break;
        // Every name not listed above lands here, including the type, scale and alarm-type names
        // of every channel and any property of the alarm colour model, and all of them raise the
        // same five properties below.
        default:
            // Typ, Skala und Alarmtypen haben keine eigenen Fälle
            OnChanged("ZITyp");
            OnChanged("ZISkalaAnfang");
            OnChanged("ZISkalaEnde");
            OnChanged("Alarm1Typ");
            OnChanged("Alarm2Typ");
            break;
      }
    }


    /// <summary>
    /// Das Model für den Zähler
    /// </summary>
    public ZaehlerModel ModelZaehler
    {
      // Gives the view the same ZaehlerModel instance that every getter in this class reads from.
      get
      {
        return m_ZaehlerModel;
      }
    }

    /// <summary>
    /// Das Model für die Alarmfarben
    /// </summary>
    public AlarmFarbenModel ModelAlarmFarben
    {
      // Gives the view the same AlarmFarbenModel instance that AnalogwertFarbeAlarm reads its
      // colours from.
      get
      {
        return m_ModelAlarmFarben;
      }
    }

    /// <summary>
    /// Der Zeilenkommentar des Zählers
    /// </summary>
    public string TitelZeilenText
    {
      // Reads the title text straight from the model on each access; its change notification comes
      // from the ZahlerBildText case in ModelPropertyChangedRoutedEvent.
      get {return  m_ZaehlerModel.ZahlerBildText.Wert;}
    }
    /// <summary>
    /// Der darzustellende Zählerintegratorkanal - kann zwischen 1 und 30 liegen
    /// es wird von 0 bis 29 gezählt
    /// </summary>
    public int ZIIndex
    {
      // Returns the stored index as it was set, without clamping.
      get
      {
        return m_ZIIndex;
      }
      // The setter accepts any int without a range check. Outside 0 to 29 most getters fall to
      // their default branch: a new default-constructed RenveniaIdWertPaar, an empty time string,
      // 0, 0.0 or false. ZITyp instead receives code 0 from Get_ZITyp.
      set
      {
        // Stored before any notification, so bindings that react to the events below already read
        // the new channel.
        m_ZIIndex = value;

        // Raises 24 names: the 22 properties whose getters read ZIIndex, AnalogwertFarbeAlarm
        // which is built from two of them, and BargraphFarbe. Notifications are raised even when
        // the new index equals the old one. TitelZeilenText, ZIFarbe and BargraphHintergrundHoehe
        // are left out because they do not depend on the channel.
        OnChanged("ZIBeschreibung");
        OnChanged("ZIWert");
        OnChanged("ZIEinheit");
        OnChanged("ZIStartZeitAkt");
        OnChanged("ZIStopZeitAkt");
        OnChanged("Alarm1Wert");
        OnChanged("Alarm2Wert");
        OnChanged("ZIWertAb");
        OnChanged("ZIEinheitAb");
        OnChanged("ZIStartZeitAb");
        OnChanged("ZIStopZeitAb");
        OnChanged("ZIKommaFormat");
        OnChanged("ZIKommaFormatAb");
        OnChanged("ZITyp");
        OnChanged("ZISkalaAnfang");
        OnChanged("ZISkalaEnde");
        OnChanged("Alarm1Typ");
        OnChanged("Alarm2Typ");
        OnChanged("Alarm1Art");
        OnChanged("Alarm2Art");
        OnChanged("isAlarm1Aktiv");
        OnChanged("isAlarm2Aktiv");
        OnChanged("AnalogwertFarbeAlarm");
        OnChanged("BargraphFarbe");
      }
    }

    /// <summary>
    /// Ein Brush, welches die Barkraph-Farbe liefert
    /// </summary>
    public Brush BargraphFarbe
    {
      // Returns the application-wide resource brush stored under the key Mittelgrau-Schrift on
      // every read. It looks at neither ZIIndex nor the alarm flags, although both the ZIIndex
      // setter and the PW case raise it.
      get
      {
        // Holen die Brushes aus dem Ressources
        return (Brush)Application.Current.Resources["Mittelgrau-Schrift"];
      }
    }


    /// <summary>
    /// Liefert Status der Alarmfarbe
    /// </summary>      
    public Brush AnalogwertFarbeAlarm
    {
      // Starts from the resource brush Weiß-Schrift and replaces it with an alarm colour when an
      // alarm is active and its art equals _alarm_list. Alarm 2 is tested after alarm 1, so when
      // both qualify, alarm 2's colour is returned. Example: alarm 1 active with list art and
      // alarm 2 inactive gives the FarbeAlarm1 brush; both alarms inactive give Weiß-Schrift.
      get
      {

        // Holen die Brushes aus dem Ressources
        Brush brFarbe = (Brush)Application.Current.Resources["Weiß-Schrift"];
        // Assigned only inside the two branches below; when neither alarm qualifies it is never
        // used.
        TRGBColor rgbFarbe;

        // Both conditions must hold: an active alarm whose art is anything other than _alarm_list
        // leaves the brush at its default.
        if (this.isAlarm1Aktiv && (this.Alarm1Art == (int)Extern.KonfigSystemIO.SystemIO.TAlarmArt._alarm_list))
        {
          // The integer iWert of FarbeAlarm1 is passed to TRGBColor, whose Color property then
          // fills a new SolidColorBrush.
          rgbFarbe = new RenveniaBasics.TRGBColor(m_ModelAlarmFarben.FarbeAlarm1.iWert);
          // A new brush is created on every read in which alarm 1 qualifies.
          brFarbe = new SolidColorBrush(rgbFarbe.Color);
        }
        // This is a separate if rather than an else-if, so it runs even after alarm 1 matched;
        // that is what gives alarm 2 precedence.
        if (this.isAlarm2Aktiv && (this.Alarm2Art == (int)Extern.KonfigSystemIO.SystemIO.TAlarmArt._alarm_list))
        {
          // Same conversion as for alarm 1, using FarbeAlarm2 of the colour model.
          rgbFarbe = new RenveniaBasics.TRGBColor(m_ModelAlarmFarben.FarbeAlarm2.iWert);
          brFarbe = new SolidColorBrush(rgbFarbe.Color);
        }

        // Returns either the resource brush or one of the two alarm brushes, never null from the
        // alarm branches.
        return brFarbe;

      }
    }


    /// <summary>
    /// Liefert Status des Alarmes 1 (aktiv = true)
    /// </summary>      
    public bool isAlarm1Aktiv
    {
      // Selects the alarm 1 PW flag of the channel with number ZIIndex+1; for example, ZIIndex 4
      // reads ZaehlerIntegrator5Alarm1PW. An index outside 0 to 29 yields false, so
      // AnalogwertFarbeAlarm then cannot pick the alarm 1 colour.
      get
      {
        // The initial false is overwritten by every branch, default included.
        bool zustand = false;
        // Case n reads the flag of channel n+1; the getter reads ZIIndex again on each access, so
        // it always follows the current selection.
        switch (ZIIndex)
        {
          case 0: zustand = m_ZaehlerModel.ZaehlerIntegrator1Alarm1PW.bWert; break;
          case 1: zustand = m_ZaehlerModel.ZaehlerIntegrator2Alarm1PW.bWert; break;
          case 2: zustand = m_ZaehlerModel.ZaehlerIntegrator3Alarm1PW.bWert; break;
          case 3: zustand = m_ZaehlerModel.ZaehlerIntegrator4Alarm1PW.bWert; break;
          case 4: zustand = m_ZaehlerModel.ZaehlerIntegrator5Alarm1PW.bWert; break;
          case 5: zustand = m_ZaehlerModel.ZaehlerIntegrator6Alarm1PW.bWert; break;
          case 6: zustand = m_ZaehlerModel.ZaehlerIntegrator7Alarm1PW.bWert; break;
          case 7: zustand = m_ZaehlerModel.ZaehlerIntegrator8Alarm1PW.bWert; break;
          case 8: zustand = m_ZaehlerModel.ZaehlerIntegrator9Alarm1PW.bWert; break;
          case 9: zustand = m_ZaehlerModel.ZaehlerIntegrator10Alarm1PW.bWert; break;
          case 10: zustand = m_ZaehlerModel.ZaehlerIntegrator11Alarm1PW.bWert; break;
          case 11: zustand = m_ZaehlerModel.ZaehlerIntegrator12Alarm1PW.bWert; break;
          case 12: zustand = m_ZaehlerModel.ZaehlerIntegrator13Alarm1PW.bWert; break;
          case 13: zustand = m_ZaehlerModel.ZaehlerIntegrator14Alarm1PW.bWert; break;
          case 14: zustand = m_ZaehlerModel.ZaehlerIntegrator15Alarm1PW.bWert; break;
          case 15: zustand = m_ZaehlerModel.ZaehlerIntegrator16Alarm1PW.bWert; break;
          case 16: zustand = m_ZaehlerModel.ZaehlerIntegrator17Alarm1PW.bWert; break;
          case 17: zustand = m_ZaehlerModel.ZaehlerIntegrator18Alarm1PW.bWert; break;
          case 18: zustand = m_ZaehlerModel.ZaehlerIntegrator19Alarm1PW.bWert; break;
          case 19: zustand = m_ZaehlerModel.ZaehlerIntegrator20Alarm1PW.bWert; break;
          case 20: zustand = m_ZaehlerModel.ZaehlerIntegrator21Alarm1PW.bWert; break;
          case 21: zustand = m_ZaehlerModel.ZaehlerIntegrator22Alarm1PW.bWert; break;
          case 22: zustand = m_ZaehlerModel.ZaehlerIntegrator23Alarm1PW.bWert; break;
          case 23: zustand = m_ZaehlerModel.ZaehlerIntegrator24Alarm1PW.bWert; break;
          case 24: zustand = m_ZaehlerModel.ZaehlerIntegrator25Alarm1PW.bWert; break;
          case 25: zustand = m_ZaehlerModel.ZaehlerIntegrator26Alarm1PW.bWert; break;
          case 26: zustand = m_ZaehlerModel.ZaehlerIntegrator27Alarm1PW.bWert; break;
          case 27: zustand = m_ZaehlerModel.ZaehlerIntegrator28Alarm1PW.bWert; break;
          case 28: zustand = m_ZaehlerModel.ZaehlerIntegrator29Alarm1PW.bWert; break;
          case 29: zustand = m_ZaehlerModel.ZaehlerIntegrator30Alarm1PW.bWert; break;
          // Covers negative indices and indices of 30 and more.
          default: zustand = false; break;
        }
        return zustand;
      }
    }

    /// <summary>
    /// Liefert Status des Alarmes 2 (aktiv = true)
    /// </summary>      
    public bool isAlarm2Aktiv
    {
      // Selects the alarm 2 PW flag of the channel with number ZIIndex+1; for example, ZIIndex 0
      // reads ZaehlerIntegrator1Alarm2PW. An index outside 0 to 29 yields false, so the alarm 2
      // colour cannot be chosen.
      get
      {
        bool zustand = false;
        // Same index-to-channel mapping as in isAlarm1Aktiv, reading the Alarm2PW fields.
        switch (ZIIndex)
        {
          case 0: zustand = m_ZaehlerModel.ZaehlerIntegrator1Alarm2PW.bWert; break;
          case 1: zustand = m_ZaehlerModel.ZaehlerIntegrator2Alarm2PW.bWert; break;
          case 2: zustand = m_ZaehlerModel.ZaehlerIntegrator3Alarm2PW.bWert; break;
          case 3: zustand = m_ZaehlerModel.ZaehlerIntegrator4Alarm2PW.bWert; break;
          case 4: zustand = m_ZaehlerModel.ZaehlerIntegrator5Alarm2PW.bWert; break;
          case 5: zustand = m_ZaehlerModel.ZaehlerIntegrator6Alarm2PW.bWert; break;
          case 6: zustand = m_ZaehlerModel.ZaehlerIntegrator7Alarm2PW.bWert; break;
          case 7: zustand = m_ZaehlerModel.ZaehlerIntegrator8Alarm2PW.bWert; break;
          case 8: zustand = m_ZaehlerModel.ZaehlerIntegrator9Alarm2PW.bWert; break;
          case 9: zustand = m_ZaehlerModel.ZaehlerIntegrator10Alarm2PW.bWert; break;
          case 10: zustand = m_ZaehlerModel.ZaehlerIntegrator11Alarm2PW.bWert; break;
          case 11: zustand = m_ZaehlerModel.ZaehlerIntegrator12Alarm2PW.bWert; break;
          case 12: zustand = m_ZaehlerModel.ZaehlerIntegrator13Alarm2PW.bWert; break;
          case 13: zustand = m_ZaehlerModel.ZaehlerIntegrator14Alarm2PW.bWert; break;
          case 14: zustand = m_ZaehlerModel.ZaehlerIntegrator15Alarm2PW.bWert; break;
          case 15: zustand = m_ZaehlerModel.ZaehlerIntegrator16Alarm2PW.bWert; break;
          case 16: zustand = m_ZaehlerModel.ZaehlerIntegrator17Alarm2PW.bWert; break;
          case 17: zustand = m_ZaehlerModel.ZaehlerIntegrator18Alarm2PW.bWert; break;
          case 18: zustand = m_ZaehlerModel.ZaehlerIntegrator19Alarm2PW.bWert; break;
          case 19: zustand = m_ZaehlerModel.ZaehlerIntegrator20Alarm2PW.bWert; break;
          case 20: zustand = m_ZaehlerModel.ZaehlerIntegrator21Alarm2PW.bWert; break;
          case 21: zustand = m_ZaehlerModel.ZaehlerIntegrator22Alarm2PW.bWert; break;
          case 22: zustand = m_ZaehlerModel.ZaehlerIntegrator23Alarm2PW.bWert; break;
          case 23: zustand = m_ZaehlerModel.ZaehlerIntegrator24Alarm2PW.bWert; break;
          case 24: zustand = m_ZaehlerModel.ZaehlerIntegrator25Alarm2PW.bWert; break;
          case 25: zustand = m_ZaehlerModel.ZaehlerIntegrator26Alarm2PW.bWert; break;
          case 26: zustand = m_ZaehlerModel.ZaehlerIntegrator27Alarm2PW.bWert; break;
          case 27: zustand = m_ZaehlerModel.ZaehlerIntegrator28Alarm2PW.bWert; break;
          case 28: zustand = m_ZaehlerModel.ZaehlerIntegrator29Alarm2PW.bWert; break;
          case 29: zustand = m_ZaehlerModel.ZaehlerIntegrator30Alarm2PW.bWert; break;
          // Same fallback as for alarm 1: an index outside the thirty channels reports the alarm
          // as inactive.
          default: zustand = false; break;
        }
        return zustand;
      }
    }
    /// <summary>
    /// Returns the alarm 1 art code of the selected channel as the model's raw integer;
    /// AnalogwertFarbeAlarm compares it with TAlarmArt._alarm_list. An index outside 0 to 29 gives
    /// 0.
    /// </summary>
    public int Alarm1Art
    {
      get
      {
        int art = 0;
        // Case n reads ZaehlerIntegrator(n+1)Alarm1Art; for example, case 12 reads channel 13.
        switch (ZIIndex)
        {
          case 0: art = m_ZaehlerModel.ZaehlerIntegrator1Alarm1Art.iWert; break;
          case 1: art = m_ZaehlerModel.ZaehlerIntegrator2Alarm1Art.iWert; break;
          case 2: art = m_ZaehlerModel.ZaehlerIntegrator3Alarm1Art.iWert; break;
          case 3: art = m_ZaehlerModel.ZaehlerIntegrator4Alarm1Art.iWert; break;
          case 4: art = m_ZaehlerModel.ZaehlerIntegrator5Alarm1Art.iWert; break;
          case 5: art = m_ZaehlerModel.ZaehlerIntegrator6Alarm1Art.iWert; break;
          case 6: art = m_ZaehlerModel.ZaehlerIntegrator7Alarm1Art.iWert; break;
          case 7: art = m_ZaehlerModel.ZaehlerIntegrator8Alarm1Art.iWert; break;
          case 8: art = m_ZaehlerModel.ZaehlerIntegrator9Alarm1Art.iWert; break;
          case 9: art = m_ZaehlerModel.ZaehlerIntegrator10Alarm1Art.iWert; break;
          case 10: art = m_ZaehlerModel.ZaehlerIntegrator11Alarm1Art.iWert; break;
          case 11: art = m_ZaehlerModel.ZaehlerIntegrator12Alarm1Art.iWert; break;
          case 12: art = m_ZaehlerModel.ZaehlerIntegrator13Alarm1Art.iWert; break;
          case 13: art = m_ZaehlerModel.ZaehlerIntegrator14Alarm1Art.iWert; break;
          case 14: art = m_ZaehlerModel.ZaehlerIntegrator15Alarm1Art.iWert; break;
          case 15: art = m_ZaehlerModel.ZaehlerIntegrator16Alarm1Art.iWert; break;
          case 16: art = m_ZaehlerModel.ZaehlerIntegrator17Alarm1Art.iWert; break;
          case 17: art = m_ZaehlerModel.ZaehlerIntegrator18Alarm1Art.iWert; break;
          case 18: art = m_ZaehlerModel.ZaehlerIntegrator19Alarm1Art.iWert; break;
          case 19: art = m_ZaehlerModel.ZaehlerIntegrator20Alarm1Art.iWert; break;
          case 20: art = m_ZaehlerModel.ZaehlerIntegrator21Alarm1Art.iWert; break;
          case 21: art = m_ZaehlerModel.ZaehlerIntegrator22Alarm1Art.iWert; break;
          case 22: art = m_ZaehlerModel.ZaehlerIntegrator23Alarm1Art.iWert; break;
          case 23: art = m_ZaehlerModel.ZaehlerIntegrator24Alarm1Art.iWert; break;
          case 24: art = m_ZaehlerModel.ZaehlerIntegrator25Alarm1Art.iWert; break;
          case 25: art = m_ZaehlerModel.ZaehlerIntegrator26Alarm1Art.iWert; break;
          case 26: art = m_ZaehlerModel.ZaehlerIntegrator27Alarm1Art.iWert; break;
          case 27: art = m_ZaehlerModel.ZaehlerIntegrator28Alarm1Art.iWert; break;
          case 28: art = m_ZaehlerModel.ZaehlerIntegrator29Alarm1Art.iWert; break;
          case 29: art = m_ZaehlerModel.ZaehlerIntegrator30Alarm1Art.iWert; break;
          default: art = 0; break;
        }
        return art;
      }
    }
    /// <summary>
    /// Alarm 2 counterpart of Alarm1Art, with the same mapping and the same 0 for an index outside
    /// 0 to 29; AnalogwertFarbeAlarm compares it with _alarm_list.
    /// </summary>
    public int Alarm2Art
    {
      get
      {
        int art = 0;
        switch (ZIIndex)
        {
          case 0: art = m_ZaehlerModel.ZaehlerIntegrator1Alarm2Art.iWert; break;
          case 1: art = m_ZaehlerModel.ZaehlerIntegrator2Alarm2Art.iWert; break;
          case 2: art = m_ZaehlerModel.ZaehlerIntegrator3Alarm2Art.iWert; break;
          case 3: art = m_ZaehlerModel.ZaehlerIntegrator4Alarm2Art.iWert; break;
          case 4: art = m_ZaehlerModel.ZaehlerIntegrator5Alarm2Art.iWert; break;
          case 5: art = m_ZaehlerModel.ZaehlerIntegrator6Alarm2Art.iWert; break;
          case 6: art = m_ZaehlerModel.ZaehlerIntegrator7Alarm2Art.iWert; break;
          case 7: art = m_ZaehlerModel.ZaehlerIntegrator8Alarm2Art.iWert; break;
          case 8: art = m_ZaehlerModel.ZaehlerIntegrator9Alarm2Art.iWert; break;
          case 9: art = m_ZaehlerModel.ZaehlerIntegrator10Alarm2Art.iWert; break;
          case 10: art = m_ZaehlerModel.ZaehlerIntegrator11Alarm2Art.iWert; break;
          case 11: art = m_ZaehlerModel.ZaehlerIntegrator12Alarm2Art.iWert; break;
          case 12: art = m_ZaehlerModel.ZaehlerIntegrator13Alarm2Art.iWert; break;
          case 13: art = m_ZaehlerModel.ZaehlerIntegrator14Alarm2Art.iWert; break;
          case 14: art = m_ZaehlerModel.ZaehlerIntegrator15Alarm2Art.iWert; break;
          case 15: art = m_ZaehlerModel.ZaehlerIntegrator16Alarm2Art.iWert; break;
          case 16: art = m_ZaehlerModel.ZaehlerIntegrator17Alarm2Art.iWert; break;
          case 17: art = m_ZaehlerModel.ZaehlerIntegrator18Alarm2Art.iWert; break;
          case 18: art = m_ZaehlerModel.ZaehlerIntegrator19Alarm2Art.iWert; break;
          case 19: art = m_ZaehlerModel.ZaehlerIntegrator20Alarm2Art.iWert; break;
          case 20: art = m_ZaehlerModel.ZaehlerIntegrator21Alarm2Art.iWert; break;
          case 21: art = m_ZaehlerModel.ZaehlerIntegrator22Alarm2Art.iWert; break;
          case 22: art = m_ZaehlerModel.ZaehlerIntegrator23Alarm2Art.iWert; break;
          case 23: art = m_ZaehlerModel.ZaehlerIntegrator24Alarm2Art.iWert; break;
          case 24: art = m_ZaehlerModel.ZaehlerIntegrator25Alarm2Art.iWert; break;
          case 25: art = m_ZaehlerModel.ZaehlerIntegrator26Alarm2Art.iWert; break;
          case 26: art = m_ZaehlerModel.ZaehlerIntegrator27Alarm2Art.iWert; break;
          case 27: art = m_ZaehlerModel.ZaehlerIntegrator28Alarm2Art.iWert; break;
          case 28: art = m_ZaehlerModel.ZaehlerIntegrator29Alarm2Art.iWert; break;
          case 29: art = m_ZaehlerModel.ZaehlerIntegrator30Alarm2Art.iWert; break;
          default: art = 0; break;
        }
        return art;
      }
    }


    /// <summary>
    /// Die Beschreibung des aktuell gewählten Zählerintegrators
    /// </summary>
    public RenveniaIdWertPaar ZIBeschreibung
    {
      // Returns whatever pair the model provides for channel ZIIndex+1. An index outside 0 to 29
      // gets a new default-constructed pair instead of null, so bindings to its members still have
      // an object to read.
      get
      {
        // The null start never reaches the caller, because every branch, default included, assigns
        // a pair.
        RenveniaIdWertPaar zibeschreibung = null;
        switch (ZIIndex)
        {
          case 0: zibeschreibung = m_ZaehlerModel.ZaehlerIntegrator1Beschreibung; break;
          case 1: zibeschreibung = m_ZaehlerModel.ZaehlerIntegrator2Beschreibung; break;
          case 2: zibeschreibung = m_ZaehlerModel.ZaehlerIntegrator3Beschreibung; break;
          case 3: zibeschreibung = m_ZaehlerModel.ZaehlerIntegrator4Beschreibung; break;
          case 4: zibeschreibung = m_ZaehlerModel.ZaehlerIntegrator5Beschreibung; break;
          case 5: zibeschreibung = m_ZaehlerModel.ZaehlerIntegrator6Beschreibung; break;
          case 6: zibeschreibung = m_ZaehlerModel.ZaehlerIntegrator7Beschreibung; break;
          case 7: zibeschreibung = m_ZaehlerModel.ZaehlerIntegrator8Beschreibung; break;
          case 8: zibeschreibung = m_ZaehlerModel.ZaehlerIntegrator9Beschreibung; break;
          case 9: zibeschreibung = m_ZaehlerModel.ZaehlerIntegrator10Beschreibung; break;
          case 10: zibeschreibung = m_ZaehlerModel.ZaehlerIntegrator11Beschreibung; break;
          case 11: zibeschreibung = m_ZaehlerModel.ZaehlerIntegrator12Beschreibung; break;
          case 12: zibeschreibung = m_ZaehlerModel.ZaehlerIntegrator13Beschreibung; break;
          case 13: zibeschreibung = m_ZaehlerModel.ZaehlerIntegrator14Beschreibung; break;
          case 14: zibeschreibung = m_ZaehlerModel.ZaehlerIntegrator15Beschreibung; break;
          case 15: zibeschreibung = m_ZaehlerModel.ZaehlerIntegrator16Beschreibung; break;
          case 16: zibeschreibung = m_ZaehlerModel.ZaehlerIntegrator17Beschreibung; break;
          case 17: zibeschreibung = m_ZaehlerModel.ZaehlerIntegrator18Beschreibung; break;
          case 18: zibeschreibung = m_ZaehlerModel.ZaehlerIntegrator19Beschreibung; break;
          case 19: zibeschreibung = m_ZaehlerModel.ZaehlerIntegrator20Beschreibung; break;
          case 20: zibeschreibung = m_ZaehlerModel.ZaehlerIntegrator21Beschreibung; break;
          case 21: zibeschreibung = m_ZaehlerModel.ZaehlerIntegrator22Beschreibung; break;
          case 22: zibeschreibung = m_ZaehlerModel.ZaehlerIntegrator23Beschreibung; break;
          case 23: zibeschreibung = m_ZaehlerModel.ZaehlerIntegrator24Beschreibung; break;
          case 24: zibeschreibung = m_ZaehlerModel.ZaehlerIntegrator25Beschreibung; break;
          case 25: zibeschreibung = m_ZaehlerModel.ZaehlerIntegrator26Beschreibung; break;
          case 26: zibeschreibung = m_ZaehlerModel.ZaehlerIntegrator27Beschreibung; break;
          case 27: zibeschreibung = m_ZaehlerModel.ZaehlerIntegrator28Beschreibung; break;
          case 28: zibeschreibung = m_ZaehlerModel.ZaehlerIntegrator29Beschreibung; break;
          case 29: zibeschreibung = m_ZaehlerModel.ZaehlerIntegrator30Beschreibung; break;
          default: zibeschreibung = new RenveniaIdWertPaar(); break;
        }
        return zibeschreibung;
      }
    }

    /// <summary>
    /// Der Zählertyp (Periodisch/Täglich/Wöchentlich/Monatlich/Jährlich/Gesamtzähler aus ModelZaehler)
    /// </summary>
    public string ZITyp
    {
      // Turns the channel's numeric type code into a label text from the model: 0 selects the
      // Periodisch label, 1 Extern, 2 Taeglich, 3 Woechentlich, 4 Monatlich, 5 Jaehrlich, 6 Gesamt
      // and 7 VonBis. Example: ZIIndex 2 with ZaehlerIntegrator3Typ equal to 4 returns the text of
      // ZaehlerIntegratorTypBezeichnerMonatlich.
      get
      {
        // The lookup goes through Get_ZITyp, which returns 0 for an index outside 0 to 29; that
        // selects the same label as a channel whose type code is 0.
        int t= Get_ZITyp(ZIIndex);
        // Stays null when the code lies outside 0 to 7, because the switch below has no default
        // branch; the binding then receives null.
        string Typ=null;

        // Each label is read from the model at access time, so a changed label text shows up after
        // the next notification for ZITyp.
        switch (t)
        {
         case 0:  Typ = m_ZaehlerModel.ZaehlerIntegratorTypBezeichnerPeriodisch.Wert; break;
         case 1:  Typ = m_ZaehlerModel.ZaehlerIntegratorTypBezeichnerExtern.Wert; break;
         case 2:  Typ = m_ZaehlerModel.ZaehlerIntegratorTypBezeichnerTaeglich.Wert; break;
         case 3:  Typ = m_ZaehlerModel.ZaehlerIntegratorTypBezeichnerWoechentlich.Wert; break;
         case 4:  Typ = m_ZaehlerModel.ZaehlerIntegratorTypBezeichnerMonatlich.Wert; break;
         case 5:  Typ = m_ZaehlerModel.ZaehlerIntegratorTypBezeichnerJaehrlich.Wert; break;
         case 6:  Typ = m_ZaehlerModel.ZaehlerIntegratorTypBezeichnerGesamt.Wert; break;
         case 7:  Typ = m_ZaehlerModel.ZaehlerIntegratorTypBezeichnerVonBis.Wert; break;
        }  
        // Refreshed by the default case of ModelPropertyChangedRoutedEvent and by the ZIIndex
        // setter.
        return Typ;
      }
    }


    /// <summary>
    /// Holt den Zählerintegratortyp für den gewünschten Index
    /// </summary>
    public int Get_ZITyp(int Index)
    {
      // Takes the index as a parameter instead of reading ZIIndex, so any channel's type can be
      // queried without changing the selection. The value 0 is both the starting value and the
      // result for an index outside 0 to 29, since the switch has no default branch.
      int ZaehlerTyp = 0;
      // Case n reads ZaehlerIntegrator(n+1)Typ; for example, Index 29 reads the type of channel
      // 30.
      switch (Index)
      {
        case 0: ZaehlerTyp = m_ZaehlerModel.ZaehlerIntegrator1Typ.iWert; break;
        case 1: ZaehlerTyp = m_ZaehlerModel.ZaehlerIntegrator2Typ.iWert; break;
        case 2: ZaehlerTyp = m_ZaehlerModel.ZaehlerIntegrator3Typ.iWert; break;
        case 3: ZaehlerTyp = m_ZaehlerModel.ZaehlerIntegrator4Typ.iWert; break;
        case 4: ZaehlerTyp = m_ZaehlerModel.ZaehlerIntegrator5Typ.iWert; break;
        case 5: ZaehlerTyp = m_ZaehlerModel.ZaehlerIntegrator6Typ.iWert; break;
        case 6: ZaehlerTyp = m_ZaehlerModel.ZaehlerIntegrator7Typ.iWert; break;
        case 7: ZaehlerTyp = m_ZaehlerModel.ZaehlerIntegrator8Typ.iWert; break;
        case 8: ZaehlerTyp = m_ZaehlerModel.ZaehlerIntegrator9Typ.iWert; break;
        case 9: ZaehlerTyp = m_ZaehlerModel.ZaehlerIntegrator10Typ.iWert; break;
        case 10: ZaehlerTyp = m_ZaehlerModel.ZaehlerIntegrator11Typ.iWert; break;
        case 11: ZaehlerTyp = m_ZaehlerModel.ZaehlerIntegrator12Typ.iWert; break;
        case 12: ZaehlerTyp = m_ZaehlerModel.ZaehlerIntegrator13Typ.iWert; break;
        case 13: ZaehlerTyp = m_ZaehlerModel.ZaehlerIntegrator14Typ.iWert; break;
        case 14: ZaehlerTyp = m_ZaehlerModel.ZaehlerIntegrator15Typ.iWert; break;
        case 15: ZaehlerTyp = m_ZaehlerModel.ZaehlerIntegrator16Typ.iWert; break;
        case 16: ZaehlerTyp = m_ZaehlerModel.ZaehlerIntegrator17Typ.iWert; break;
        case 17: ZaehlerTyp = m_ZaehlerModel.ZaehlerIntegrator18Typ.iWert; break;
        case 18: ZaehlerTyp = m_ZaehlerModel.ZaehlerIntegrator19Typ.iWert; break;
        case 19: ZaehlerTyp = m_ZaehlerModel.ZaehlerIntegrator20Typ.iWert; break;
        case 20: ZaehlerTyp = m_ZaehlerModel.ZaehlerIntegrator21Typ.iWert; break;
        case 21: ZaehlerTyp = m_ZaehlerModel.ZaehlerIntegrator22Typ.iWert; break;
        case 22: ZaehlerTyp = m_ZaehlerModel.ZaehlerIntegrator23Typ.iWert; break;
        case 23: ZaehlerTyp = m_ZaehlerModel.ZaehlerIntegrator24Typ.iWert; break;
        case 24: ZaehlerTyp = m_ZaehlerModel.ZaehlerIntegrator25Typ.iWert; break;
        case 25: ZaehlerTyp = m_ZaehlerModel.ZaehlerIntegrator26Typ.iWert; break;
        case 26: ZaehlerTyp = m_ZaehlerModel.ZaehlerIntegrator27Typ.iWert; break;
        case 27: ZaehlerTyp = m_ZaehlerModel.ZaehlerIntegrator28Typ.iWert; break;
        case 28: ZaehlerTyp = m_ZaehlerModel.ZaehlerIntegrator29Typ.iWert; break;
        case 29: ZaehlerTyp = m_ZaehlerModel.ZaehlerIntegrator30Typ.iWert; break;
      }

      // Returns the raw code; converting it to text is left to ZITyp.
      return ZaehlerTyp;
    }


    /// <summary>
    /// Der Wert des aktuell gewählten Zählerintegrators mit Zusatzinformationen
    /// </summary>
    public RenveniaIdWertPaar ZIWert
    {
      // Returns the value pair of the selected channel. Notifications for it come from the Wert,
      // Komma and DezimalTrennzeichen cases and from the ZIIndex setter.
      get
      {
        // Replaced in every branch; an index outside 0 to 29 yields a new default-constructed
        // pair.
        RenveniaIdWertPaar ziwert = null;

        // Case n reads ZaehlerIntegrator(n+1)Wert, so ZIIndex 9 shows the value of channel 10.
        switch (ZIIndex)
        {
          case 0: ziwert = m_ZaehlerModel.ZaehlerIntegrator1Wert; break;
          case 1: ziwert = m_ZaehlerModel.ZaehlerIntegrator2Wert; break;
          case 2: ziwert = m_ZaehlerModel.ZaehlerIntegrator3Wert; break;
          case 3: ziwert = m_ZaehlerModel.ZaehlerIntegrator4Wert; break;
          case 4: ziwert = m_ZaehlerModel.ZaehlerIntegrator5Wert; break;
          case 5: ziwert = m_ZaehlerModel.ZaehlerIntegrator6Wert; break;
          case 6: ziwert = m_ZaehlerModel.ZaehlerIntegrator7Wert; break;
          case 7: ziwert = m_ZaehlerModel.ZaehlerIntegrator8Wert; break;
          case 8: ziwert = m_ZaehlerModel.ZaehlerIntegrator9Wert; break;
          case 9: ziwert = m_ZaehlerModel.ZaehlerIntegrator10Wert; break;
          case 10: ziwert = m_ZaehlerModel.ZaehlerIntegrator11Wert; break;
          case 11: ziwert = m_ZaehlerModel.ZaehlerIntegrator12Wert; break;
          case 12: ziwert = m_ZaehlerModel.ZaehlerIntegrator13Wert; break;
          case 13: ziwert = m_ZaehlerModel.ZaehlerIntegrator14Wert; break;
          case 14: ziwert = m_ZaehlerModel.ZaehlerIntegrator15Wert; break;
          case 15: ziwert = m_ZaehlerModel.ZaehlerIntegrator16Wert; break;
          case 16: ziwert = m_ZaehlerModel.ZaehlerIntegrator17Wert; break;
          case 17: ziwert = m_ZaehlerModel.ZaehlerIntegrator18Wert; break;
          case 18: ziwert = m_ZaehlerModel.ZaehlerIntegrator19Wert; break;
          case 19: ziwert = m_ZaehlerModel.ZaehlerIntegrator20Wert; break;
          case 20: ziwert = m_ZaehlerModel.ZaehlerIntegrator21Wert; break;
          case 21: ziwert = m_ZaehlerModel.ZaehlerIntegrator22Wert; break;
          case 22: ziwert = m_ZaehlerModel.ZaehlerIntegrator23Wert; break;
          case 23: ziwert = m_ZaehlerModel.ZaehlerIntegrator24Wert; break;
          case 24: ziwert = m_ZaehlerModel.ZaehlerIntegrator25Wert; break;
          case 25: ziwert = m_ZaehlerModel.ZaehlerIntegrator26Wert; break;
          case 26: ziwert = m_ZaehlerModel.ZaehlerIntegrator27Wert; break;
          case 27: ziwert = m_ZaehlerModel.ZaehlerIntegrator28Wert; break;
          case 28: ziwert = m_ZaehlerModel.ZaehlerIntegrator29Wert; break;
          case 29: ziwert = m_ZaehlerModel.ZaehlerIntegrator30Wert; break;
          default: ziwert = new RenveniaIdWertPaar(); break;
        }
        return ziwert;
      }
    }

    /// <summary>
    /// Die Einheit des aktuell gewählten Zählerintegrators
    /// </summary>
    public RenveniaIdWertPaar ZIEinheit
    {
      // Returns the unit pair of the current value for the selected channel; an index outside 0 to
      // 29 gives a new default-constructed pair.
      get
      {
        RenveniaIdWertPaar ZEinheit = null;

        // Case n reads ZaehlerIntegrator(n+1)Einheit; for example, case 0 reads channel 1.
        switch (ZIIndex)
        {
          case 0: ZEinheit = m_ZaehlerModel.ZaehlerIntegrator1Einheit; break;
          case 1: ZEinheit = m_ZaehlerModel.ZaehlerIntegrator2Einheit; break;
          case 2: ZEinheit = m_ZaehlerModel.ZaehlerIntegrator3Einheit; break;
          case 3: ZEinheit = m_ZaehlerModel.ZaehlerIntegrator4Einheit; break;
          case 4: ZEinheit = m_ZaehlerModel.ZaehlerIntegrator5Einheit; break;
          case 5: ZEinheit = m_ZaehlerModel.ZaehlerIntegrator6Einheit; break;
          case 6: ZEinheit = m_ZaehlerModel.ZaehlerIntegrator7Einheit; break;
          case 7: ZEinheit = m_ZaehlerModel.ZaehlerIntegrator8Einheit; break;
          case 8: ZEinheit = m_ZaehlerModel.ZaehlerIntegrator9Einheit; break;
          case 9: ZEinheit = m_ZaehlerModel.ZaehlerIntegrator10Einheit; break;
          case 10: ZEinheit = m_ZaehlerModel.ZaehlerIntegrator11Einheit; break;
          case 11: ZEinheit = m_ZaehlerModel.ZaehlerIntegrator12Einheit; break;
          case 12: ZEinheit = m_ZaehlerModel.ZaehlerIntegrator13Einheit; break;
          case 13: ZEinheit = m_ZaehlerModel.ZaehlerIntegrator14Einheit; break;
          case 14: ZEinheit = m_ZaehlerModel.ZaehlerIntegrator15Einheit; break;
          case 15: ZEinheit = m_ZaehlerModel.ZaehlerIntegrator16Einheit; break;
          case 16: ZEinheit = m_ZaehlerModel.ZaehlerIntegrator17Einheit; break;
          case 17: ZEinheit = m_ZaehlerModel.ZaehlerIntegrator18Einheit; break;
          case 18: ZEinheit = m_ZaehlerModel.ZaehlerIntegrator19Einheit; break;
          case 19: ZEinheit = m_ZaehlerModel.ZaehlerIntegrator20Einheit; break;
          case 20: ZEinheit = m_ZaehlerModel.ZaehlerIntegrator21Einheit; break;
          case 21: ZEinheit = m_ZaehlerModel.ZaehlerIntegrator22Einheit; break;
          case 22: ZEinheit = m_ZaehlerModel.ZaehlerIntegrator23Einheit; break;
          case 23: ZEinheit = m_ZaehlerModel.ZaehlerIntegrator24Einheit; break;
          case 24: ZEinheit = m_ZaehlerModel.ZaehlerIntegrator25Einheit; break;
          case 25: ZEinheit = m_ZaehlerModel.ZaehlerIntegrator26Einheit; break;
          case 26: ZEinheit = m_ZaehlerModel.ZaehlerIntegrator27Einheit; break;
          case 27: ZEinheit = m_ZaehlerModel.ZaehlerIntegrator28Einheit; break;
          case 28: ZEinheit = m_ZaehlerModel.ZaehlerIntegrator29Einheit; break;
          case 29: ZEinheit = m_ZaehlerModel.ZaehlerIntegrator30Einheit; break;
          default: ZEinheit = new RenveniaIdWertPaar(); break;
        }
        return ZEinheit;
      }
    }

    /// <summary>
    /// Die aktuelle Startzeit des aktuell gewählten Zählerintegrators
    /// </summary>
    public string ZIStartZeitAkt
    {
      // Picks the raw current start time of the selected channel and passes it through
      // ZIZeitGueltig, so the binding receives the placeholder, a string shorter than ten
      // characters unchanged, or the date and time split by " |".
      get
      {
        // An index outside 0 to 29 leaves an empty string, which ZIZeitGueltig returns unchanged.
        string ZStartZeitAkt = "" ;

        // Case n reads ZaehlerIntegrator(n+1)StartAkt; the .Wert string is taken as delivered by
        // the model.
        switch (ZIIndex)
        {
          case 0: ZStartZeitAkt = m_ZaehlerModel.ZaehlerIntegrator1StartAkt.Wert; break;
          case 1: ZStartZeitAkt = m_ZaehlerModel.ZaehlerIntegrator2StartAkt.Wert; break;
          case 2: ZStartZeitAkt = m_ZaehlerModel.ZaehlerIntegrator3StartAkt.Wert; break;
          case 3: ZStartZeitAkt = m_ZaehlerModel.ZaehlerIntegrator4StartAkt.Wert; break;
          case 4: ZStartZeitAkt = m_ZaehlerModel.ZaehlerIntegrator5StartAkt.Wert; break;
          case 5: ZStartZeitAkt = m_ZaehlerModel.ZaehlerIntegrator6StartAkt.Wert; break;
          case 6: ZStartZeitAkt = m_ZaehlerModel.ZaehlerIntegrator7StartAkt.Wert; break;
          case 7: ZStartZeitAkt = m_ZaehlerModel.ZaehlerIntegrator8StartAkt.Wert; break;
          case 8: ZStartZeitAkt = m_ZaehlerModel.ZaehlerIntegrator9StartAkt.Wert; break;
          case 9: ZStartZeitAkt = m_ZaehlerModel.ZaehlerIntegrator10StartAkt.Wert; break;
          case 10: ZStartZeitAkt = m_ZaehlerModel.ZaehlerIntegrator11StartAkt.Wert; break;
          case 11: ZStartZeitAkt = m_ZaehlerModel.ZaehlerIntegrator12StartAkt.Wert; break;
          case 12: ZStartZeitAkt = m_ZaehlerModel.ZaehlerIntegrator13StartAkt.Wert; break;
          case 13: ZStartZeitAkt = m_ZaehlerModel.ZaehlerIntegrator14StartAkt.Wert; break;
          case 14: ZStartZeitAkt = m_ZaehlerModel.ZaehlerIntegrator15StartAkt.Wert; break;
          case 15: ZStartZeitAkt = m_ZaehlerModel.ZaehlerIntegrator16StartAkt.Wert; break;
          case 16: ZStartZeitAkt = m_ZaehlerModel.ZaehlerIntegrator17StartAkt.Wert; break;
          case 17: ZStartZeitAkt = m_ZaehlerModel.ZaehlerIntegrator18StartAkt.Wert; break;
          case 18: ZStartZeitAkt = m_ZaehlerModel.ZaehlerIntegrator19StartAkt.Wert; break;
          case 19: ZStartZeitAkt = m_ZaehlerModel.ZaehlerIntegrator20StartAkt.Wert; break;
          case 20: ZStartZeitAkt = m_ZaehlerModel.ZaehlerIntegrator21StartAkt.Wert; break;
          case 21: ZStartZeitAkt = m_ZaehlerModel.ZaehlerIntegrator22StartAkt.Wert; break;
          case 22: ZStartZeitAkt = m_ZaehlerModel.ZaehlerIntegrator23StartAkt.Wert; break;
          case 23: ZStartZeitAkt = m_ZaehlerModel.ZaehlerIntegrator24StartAkt.Wert; break;
          case 24: ZStartZeitAkt = m_ZaehlerModel.ZaehlerIntegrator25StartAkt.Wert; break;
          case 25: ZStartZeitAkt = m_ZaehlerModel.ZaehlerIntegrator26StartAkt.Wert; break;
          case 26: ZStartZeitAkt = m_ZaehlerModel.ZaehlerIntegrator27StartAkt.Wert; break;
          case 27: ZStartZeitAkt = m_ZaehlerModel.ZaehlerIntegrator28StartAkt.Wert; break;
          case 28: ZStartZeitAkt = m_ZaehlerModel.ZaehlerIntegrator29StartAkt.Wert; break;
          case 29: ZStartZeitAkt = m_ZaehlerModel.ZaehlerIntegrator30StartAkt.Wert; break;
          default: ZStartZeitAkt = ""; break;
        }
        // Formatting at read time means the model keeps the raw string and only the displayed text
        // carries the separator.
        return ZIZeitGueltig(ZStartZeitAkt);
      }
    }


    /// <summary>
    /// Die aktuelle Stopzeit des aktuell gewählten Zählerintegrators
    /// </summary>
    public string ZIStopZeitAkt
    {
      // Current stop time of the selected channel, formatted by ZIZeitGueltig exactly like
      // ZIStartZeitAkt.
      get
      {
        string ZStopZeitAkt = "";
        // Case n reads ZaehlerIntegrator(n+1)StopAkt; an index outside 0 to 29 ends with an empty
        // string.
        switch (ZIIndex)
        {
          case 0: ZStopZeitAkt = m_ZaehlerModel.ZaehlerIntegrator1StopAkt.Wert; break;
          case 1: ZStopZeitAkt = m_ZaehlerModel.ZaehlerIntegrator2StopAkt.Wert; break;
          case 2: ZStopZeitAkt = m_ZaehlerModel.ZaehlerIntegrator3StopAkt.Wert; break;
          case 3: ZStopZeitAkt = m_ZaehlerModel.ZaehlerIntegrator4StopAkt.Wert; break;
          case 4: ZStopZeitAkt = m_ZaehlerModel.ZaehlerIntegrator5StopAkt.Wert; break;
          case 5: ZStopZeitAkt = m_ZaehlerModel.ZaehlerIntegrator6StopAkt.Wert; break;
          case 6: ZStopZeitAkt = m_ZaehlerModel.ZaehlerIntegrator7StopAkt.Wert; break;
          case 7: ZStopZeitAkt = m_ZaehlerModel.ZaehlerIntegrator8StopAkt.Wert; break;
          case 8: ZStopZeitAkt = m_ZaehlerModel.ZaehlerIntegrator9StopAkt.Wert; break;
          case 9: ZStopZeitAkt = m_ZaehlerModel.ZaehlerIntegrator10StopAkt.Wert; break;
          case 10: ZStopZeitAkt = m_ZaehlerModel.ZaehlerIntegrator11StopAkt.Wert; break;
          case 11: ZStopZeitAkt = m_ZaehlerModel.ZaehlerIntegrator12StopAkt.Wert; break;
          case 12: ZStopZeitAkt = m_ZaehlerModel.ZaehlerIntegrator13StopAkt.Wert; break;
          case 13: ZStopZeitAkt = m_ZaehlerModel.ZaehlerIntegrator14StopAkt.Wert; break;
          case 14: ZStopZeitAkt = m_ZaehlerModel.ZaehlerIntegrator15StopAkt.Wert; break;
          case 15: ZStopZeitAkt = m_ZaehlerModel.ZaehlerIntegrator16StopAkt.Wert; break;
          case 16: ZStopZeitAkt = m_ZaehlerModel.ZaehlerIntegrator17StopAkt.Wert; break;
          case 17: ZStopZeitAkt = m_ZaehlerModel.ZaehlerIntegrator18StopAkt.Wert; break;
          case 18: ZStopZeitAkt = m_ZaehlerModel.ZaehlerIntegrator19StopAkt.Wert; break;
          case 19: ZStopZeitAkt = m_ZaehlerModel.ZaehlerIntegrator20StopAkt.Wert; break;
          case 20: ZStopZeitAkt = m_ZaehlerModel.ZaehlerIntegrator21StopAkt.Wert; break;
          case 21: ZStopZeitAkt = m_ZaehlerModel.ZaehlerIntegrator22StopAkt.Wert; break;
          case 22: ZStopZeitAkt = m_ZaehlerModel.ZaehlerIntegrator23StopAkt.Wert; break;
          case 23: ZStopZeitAkt = m_ZaehlerModel.ZaehlerIntegrator24StopAkt.Wert; break;
          case 24: ZStopZeitAkt = m_ZaehlerModel.ZaehlerIntegrator25StopAkt.Wert; break;
          case 25: ZStopZeitAkt = m_ZaehlerModel.ZaehlerIntegrator26StopAkt.Wert; break;
          case 26: ZStopZeitAkt = m_ZaehlerModel.ZaehlerIntegrator27StopAkt.Wert; break;
          case 27: ZStopZeitAkt = m_ZaehlerModel.ZaehlerIntegrator28StopAkt.Wert; break;
          case 28: ZStopZeitAkt = m_ZaehlerModel.ZaehlerIntegrator29StopAkt.Wert; break;
          case 29: ZStopZeitAkt = m_ZaehlerModel.ZaehlerIntegrator30StopAkt.Wert; break;
          default: ZStopZeitAkt = ""; break;
        }
        // The same masking and " |" insertion as for the start time apply here.
        return ZIZeitGueltig(ZStopZeitAkt);
      }
    }


    /// <summary>
    /// Der letzte Wert des aktuell gewählten Zählerintegrators mit Zusatzinformationen
    /// </summary>
    public RenveniaIdWertPaar ZIWertAb
    {
      // Returns the previous-period value pair of the selected channel. Notifications come from
      // the WertAb, KommaAb and DezimalTrennzeichen cases and from the ZIIndex setter.
      get
      {
        RenveniaIdWertPaar ziwertab = null;
        // Case n reads ZaehlerIntegrator(n+1)WertAb; an index outside 0 to 29 yields a new
        // default-constructed pair.
        switch (ZIIndex)
        {
          case 0: ziwertab = m_ZaehlerModel.ZaehlerIntegrator1WertAb; break;
          case 1: ziwertab = m_ZaehlerModel.ZaehlerIntegrator2WertAb; break;
          case 2: ziwertab = m_ZaehlerModel.ZaehlerIntegrator3WertAb; break;
          case 3: ziwertab = m_ZaehlerModel.ZaehlerIntegrator4WertAb; break;
          case 4: ziwertab = m_ZaehlerModel.ZaehlerIntegrator5WertAb; break;
          case 5: ziwertab = m_ZaehlerModel.ZaehlerIntegrator6WertAb; break;
          case 6: ziwertab = m_ZaehlerModel.ZaehlerIntegrator7WertAb; break;
          case 7: ziwertab = m_ZaehlerModel.ZaehlerIntegrator8WertAb; break;
          case 8: ziwertab = m_ZaehlerModel.ZaehlerIntegrator9WertAb; break;
          case 9: ziwertab = m_ZaehlerModel.ZaehlerIntegrator10WertAb; break;
          case 10: ziwertab = m_ZaehlerModel.ZaehlerIntegrator11WertAb; break;
          case 11: ziwertab = m_ZaehlerModel.ZaehlerIntegrator12WertAb; break;
          case 12: ziwertab = m_ZaehlerModel.ZaehlerIntegrator13WertAb; break;
          case 13: ziwertab = m_ZaehlerModel.ZaehlerIntegrator14WertAb; break;
          case 14: ziwertab = m_ZaehlerModel.ZaehlerIntegrator15WertAb; break;
          case 15: ziwertab = m_ZaehlerModel.ZaehlerIntegrator16WertAb; break;
          case 16: ziwertab = m_ZaehlerModel.ZaehlerIntegrator17WertAb; break;
          case 17: ziwertab = m_ZaehlerModel.ZaehlerIntegrator18WertAb; break;
          case 18: ziwertab = m_ZaehlerModel.ZaehlerIntegrator19WertAb; break;
          case 19: ziwertab = m_ZaehlerModel.ZaehlerIntegrator20WertAb; break;
          case 20: ziwertab = m_ZaehlerModel.ZaehlerIntegrator21WertAb; break;
          case 21: ziwertab = m_ZaehlerModel.ZaehlerIntegrator22WertAb; break;
          case 22: ziwertab = m_ZaehlerModel.ZaehlerIntegrator23WertAb; break;
          case 23: ziwertab = m_ZaehlerModel.ZaehlerIntegrator24WertAb; break;
          case 24: ziwertab = m_ZaehlerModel.ZaehlerIntegrator25WertAb; break;
          case 25: ziwertab = m_ZaehlerModel.ZaehlerIntegrator26WertAb; break;
          case 26: ziwertab = m_ZaehlerModel.ZaehlerIntegrator27WertAb; break;
          case 27: ziwertab = m_ZaehlerModel.ZaehlerIntegrator28WertAb; break;
          case 28: ziwertab = m_ZaehlerModel.ZaehlerIntegrator29WertAb; break;
          case 29: ziwertab = m_ZaehlerModel.ZaehlerIntegrator30WertAb; break;
          default: ziwertab = new RenveniaIdWertPaar(); break;
        }
        return ziwertab;
      }
    }

    /// <summary>
    /// Die Einheit des letzten Wertes des aktuell gewählten Zählerintegrators
    /// </summary>
    public RenveniaIdWertPaar ZIEinheitAb
    {
      // Unit pair of the previous value for the selected channel; it is refreshed only by the
      // EinheitAb group and the ZIIndex setter.
      get
      {
        RenveniaIdWertPaar ZEinheitAb = null;
        // Case n reads ZaehlerIntegrator(n+1)EinheitAb, for example case 5 reads channel 6.
        switch (ZIIndex)
        {
          case 0: ZEinheitAb = m_ZaehlerModel.ZaehlerIntegrator1EinheitAb; break;
          case 1: ZEinheitAb = m_ZaehlerModel.ZaehlerIntegrator2EinheitAb; break;
          case 2: ZEinheitAb = m_ZaehlerModel.ZaehlerIntegrator3EinheitAb; break;
          case 3: ZEinheitAb = m_ZaehlerModel.ZaehlerIntegrator4EinheitAb; break;
          case 4: ZEinheitAb = m_ZaehlerModel.ZaehlerIntegrator5EinheitAb; break;
          case 5: ZEinheitAb = m_ZaehlerModel.ZaehlerIntegrator6EinheitAb; break;
          case 6: ZEinheitAb = m_ZaehlerModel.ZaehlerIntegrator7EinheitAb; break;
          case 7: ZEinheitAb = m_ZaehlerModel.ZaehlerIntegrator8EinheitAb; break;
          case 8: ZEinheitAb = m_ZaehlerModel.ZaehlerIntegrator9EinheitAb; break;
          case 9: ZEinheitAb = m_ZaehlerModel.ZaehlerIntegrator10EinheitAb; break;
          case 10: ZEinheitAb = m_ZaehlerModel.ZaehlerIntegrator11EinheitAb; break;
          case 11: ZEinheitAb = m_ZaehlerModel.ZaehlerIntegrator12EinheitAb; break;
          case 12: ZEinheitAb = m_ZaehlerModel.ZaehlerIntegrator13EinheitAb; break;
          case 13: ZEinheitAb = m_ZaehlerModel.ZaehlerIntegrator14EinheitAb; break;
          case 14: ZEinheitAb = m_ZaehlerModel.ZaehlerIntegrator15EinheitAb; break;
          case 15: ZEinheitAb = m_ZaehlerModel.ZaehlerIntegrator16EinheitAb; break;
          case 16: ZEinheitAb = m_ZaehlerModel.ZaehlerIntegrator17EinheitAb; break;
          case 17: ZEinheitAb = m_ZaehlerModel.ZaehlerIntegrator18EinheitAb; break;
          case 18: ZEinheitAb = m_ZaehlerModel.ZaehlerIntegrator19EinheitAb; break;
          case 19: ZEinheitAb = m_ZaehlerModel.ZaehlerIntegrator20EinheitAb; break;
          case 20: ZEinheitAb = m_ZaehlerModel.ZaehlerIntegrator21EinheitAb; break;
          case 21: ZEinheitAb = m_ZaehlerModel.ZaehlerIntegrator22EinheitAb; break;
          case 22: ZEinheitAb = m_ZaehlerModel.ZaehlerIntegrator23EinheitAb; break;
          case 23: ZEinheitAb = m_ZaehlerModel.ZaehlerIntegrator24EinheitAb; break;
          case 24: ZEinheitAb = m_ZaehlerModel.ZaehlerIntegrator25EinheitAb; break;
          case 25: ZEinheitAb = m_ZaehlerModel.ZaehlerIntegrator26EinheitAb; break;
          case 26: ZEinheitAb = m_ZaehlerModel.ZaehlerIntegrator27EinheitAb; break;
          case 27: ZEinheitAb = m_ZaehlerModel.ZaehlerIntegrator28EinheitAb; break;
          case 28: ZEinheitAb = m_ZaehlerModel.ZaehlerIntegrator29EinheitAb; break;
          case 29: ZEinheitAb = m_ZaehlerModel.ZaehlerIntegrator30EinheitAb; break;
          default: ZEinheitAb = new RenveniaIdWertPaar(); break;
        }
        return ZEinheitAb;
      }
    }


    /// <summary>
    /// Die Startzeit von des letzten Wertes für den aktuell gewählten Zählerintegrators
    /// </summary>
    public string ZIStartZeitAb
    {
      // Start time of the previous period for the selected channel, returned through
      // ZIZeitGueltig.
      get
      {
        string ZStartZeitAb = "";

        // Case n reads ZaehlerIntegrator(n+1)StartAb; an index outside 0 to 29 keeps the empty
        // string.
        switch (ZIIndex)
        {
          case 0: ZStartZeitAb = m_ZaehlerModel.ZaehlerIntegrator1StartAb.Wert; break;
          case 1: ZStartZeitAb = m_ZaehlerModel.ZaehlerIntegrator2StartAb.Wert; break;
          case 2: ZStartZeitAb = m_ZaehlerModel.ZaehlerIntegrator3StartAb.Wert; break;
          case 3: ZStartZeitAb = m_ZaehlerModel.ZaehlerIntegrator4StartAb.Wert; break;
          case 4: ZStartZeitAb = m_ZaehlerModel.ZaehlerIntegrator5StartAb.Wert; break;
          case 5: ZStartZeitAb = m_ZaehlerModel.ZaehlerIntegrator6StartAb.Wert; break;
          case 6: ZStartZeitAb = m_ZaehlerModel.ZaehlerIntegrator7StartAb.Wert; break;
          case 7: ZStartZeitAb = m_ZaehlerModel.ZaehlerIntegrator8StartAb.Wert; break;
          case 8: ZStartZeitAb = m_ZaehlerModel.ZaehlerIntegrator9StartAb.Wert; break;
          case 9: ZStartZeitAb = m_ZaehlerModel.ZaehlerIntegrator10StartAb.Wert; break;
          case 10: ZStartZeitAb = m_ZaehlerModel.ZaehlerIntegrator11StartAb.Wert; break;
          case 11: ZStartZeitAb = m_ZaehlerModel.ZaehlerIntegrator12StartAb.Wert; break;
          case 12: ZStartZeitAb = m_ZaehlerModel.ZaehlerIntegrator13StartAb.Wert; break;
          case 13: ZStartZeitAb = m_ZaehlerModel.ZaehlerIntegrator14StartAb.Wert; break;
          case 14: ZStartZeitAb = m_ZaehlerModel.ZaehlerIntegrator15StartAb.Wert; break;
          case 15: ZStartZeitAb = m_ZaehlerModel.ZaehlerIntegrator16StartAb.Wert; break;
          case 16: ZStartZeitAb = m_ZaehlerModel.ZaehlerIntegrator17StartAb.Wert; break;
          case 17: ZStartZeitAb = m_ZaehlerModel.ZaehlerIntegrator18StartAb.Wert; break;
          case 18: ZStartZeitAb = m_ZaehlerModel.ZaehlerIntegrator19StartAb.Wert; break;
          case 19: ZStartZeitAb = m_ZaehlerModel.ZaehlerIntegrator20StartAb.Wert; break;
          case 20: ZStartZeitAb = m_ZaehlerModel.ZaehlerIntegrator21StartAb.Wert; break;
          case 21: ZStartZeitAb = m_ZaehlerModel.ZaehlerIntegrator22StartAb.Wert; break;
          case 22: ZStartZeitAb = m_ZaehlerModel.ZaehlerIntegrator23StartAb.Wert; break;
          case 23: ZStartZeitAb = m_ZaehlerModel.ZaehlerIntegrator24StartAb.Wert; break;
          case 24: ZStartZeitAb = m_ZaehlerModel.ZaehlerIntegrator25StartAb.Wert; break;
          case 25: ZStartZeitAb = m_ZaehlerModel.ZaehlerIntegrator26StartAb.Wert; break;
          case 26: ZStartZeitAb = m_ZaehlerModel.ZaehlerIntegrator27StartAb.Wert; break;
          case 27: ZStartZeitAb = m_ZaehlerModel.ZaehlerIntegrator28StartAb.Wert; break;
          case 28: ZStartZeitAb = m_ZaehlerModel.ZaehlerIntegrator29StartAb.Wert; break;
          case 29: ZStartZeitAb = m_ZaehlerModel.ZaehlerIntegrator30StartAb.Wert; break;
          default: ZStartZeitAb = ""; break;
        }
        // Same formatting as the current times, so current and previous periods are shown in one
        // layout.
        return ZIZeitGueltig(ZStartZeitAb);
      }
    }
    /// <summary>
    /// Formats a time string for display and masks two fixed values. Each of the two exact strings
    /// compared first returns zeitwertungueltig. A null becomes an empty string, and anything
    /// shorter than ten characters comes back as is, which keeps Insert from being called with an
    /// index past the end. Otherwise " |" is inserted at index 10: a value laid out as DD.MM.YYYY
    /// hh:mm:ss becomes DD.MM.YYYY | hh:mm:ss, matching the placeholder's layout.
    /// </summary>
    public string ZIZeitGueltig(string ZeitWert)
    {
        // Every branch below assigns it, so the initial value is never returned.
        string ergebnis="";
        
        // 1.1.1984 00:00:00 entspricht 441759601
        // 6.2.2120 Uhr 06:28:15 entspricht 4294967295
        if (ZeitWert == "01.01.1984 00:00:00")
            {
            // Only an exact, case-sensitive match is masked; the same instant written in any other
            // layout falls through to the formatting branch.
            ergebnis = zeitwertungueltig;
            }
        else if (ZeitWert == "06.02.2120 06:28:15")
            {
            // The second masked value; like the first, it is compared before any length check.
            ergebnis = zeitwertungueltig;
            }
        else if (ZeitWert == null || ZeitWert.Length < 10)
            {
            // The null test comes before Length so a null value does not throw, and ?? then turns
            // it into an empty string.
            ergebnis = ZeitWert ?? "";
            }
        else
            {
            // Index 10 is the position right after a ten-character date part. A string of exactly
            // ten characters gets " |" appended at its end, because inserting at the length is
            // allowed.
            ergebnis = ZeitWert.Insert(10," |");
            }
        
        return ergebnis;
    }


    /// <summary>
    /// Die Stopzeit des letzten Wertes des aktuell gewählten Zählerintegrators
    /// </summary>
    public string ZIStopZeitAb
    {
      // Stop time of the previous period for the selected channel, formatted by ZIZeitGueltig.
      get
      {
        string ZStopZeitAb = "";
        // Case n reads ZaehlerIntegrator(n+1)StopAb; an index outside 0 to 29 keeps the empty
        // string, which comes back empty.
        switch (ZIIndex)
        {
          case 0: ZStopZeitAb = m_ZaehlerModel.ZaehlerIntegrator1StopAb.Wert; break;
          case 1: ZStopZeitAb = m_ZaehlerModel.ZaehlerIntegrator2StopAb.Wert; break;
          case 2: ZStopZeitAb = m_ZaehlerModel.ZaehlerIntegrator3StopAb.Wert; break;
          case 3: ZStopZeitAb = m_ZaehlerModel.ZaehlerIntegrator4StopAb.Wert; break;
          case 4: ZStopZeitAb = m_ZaehlerModel.ZaehlerIntegrator5StopAb.Wert; break;
          case 5: ZStopZeitAb = m_ZaehlerModel.ZaehlerIntegrator6StopAb.Wert; break;
          case 6: ZStopZeitAb = m_ZaehlerModel.ZaehlerIntegrator7StopAb.Wert; break;
          case 7: ZStopZeitAb = m_ZaehlerModel.ZaehlerIntegrator8StopAb.Wert; break;
          case 8: ZStopZeitAb = m_ZaehlerModel.ZaehlerIntegrator9StopAb.Wert; break;
          case 9: ZStopZeitAb = m_ZaehlerModel.ZaehlerIntegrator10StopAb.Wert; break;
          case 10: ZStopZeitAb = m_ZaehlerModel.ZaehlerIntegrator11StopAb.Wert; break;
          case 11: ZStopZeitAb = m_ZaehlerModel.ZaehlerIntegrator12StopAb.Wert; break;
          case 12: ZStopZeitAb = m_ZaehlerModel.ZaehlerIntegrator13StopAb.Wert; break;
          case 13: ZStopZeitAb = m_ZaehlerModel.ZaehlerIntegrator14StopAb.Wert; break;
          case 14: ZStopZeitAb = m_ZaehlerModel.ZaehlerIntegrator15StopAb.Wert; break;
          case 15: ZStopZeitAb = m_ZaehlerModel.ZaehlerIntegrator16StopAb.Wert; break;
          case 16: ZStopZeitAb = m_ZaehlerModel.ZaehlerIntegrator17StopAb.Wert; break;
          case 17: ZStopZeitAb = m_ZaehlerModel.ZaehlerIntegrator18StopAb.Wert; break;
          case 18: ZStopZeitAb = m_ZaehlerModel.ZaehlerIntegrator19StopAb.Wert; break;
          case 19: ZStopZeitAb = m_ZaehlerModel.ZaehlerIntegrator20StopAb.Wert; break;
          case 20: ZStopZeitAb = m_ZaehlerModel.ZaehlerIntegrator21StopAb.Wert; break;
          case 21: ZStopZeitAb = m_ZaehlerModel.ZaehlerIntegrator22StopAb.Wert; break;
          case 22: ZStopZeitAb = m_ZaehlerModel.ZaehlerIntegrator23StopAb.Wert; break;
          case 23: ZStopZeitAb = m_ZaehlerModel.ZaehlerIntegrator24StopAb.Wert; break;
          case 24: ZStopZeitAb = m_ZaehlerModel.ZaehlerIntegrator25StopAb.Wert; break;
          case 25: ZStopZeitAb = m_ZaehlerModel.ZaehlerIntegrator26StopAb.Wert; break;
          case 26: ZStopZeitAb = m_ZaehlerModel.ZaehlerIntegrator27StopAb.Wert; break;
          case 27: ZStopZeitAb = m_ZaehlerModel.ZaehlerIntegrator28StopAb.Wert; break;
          case 28: ZStopZeitAb = m_ZaehlerModel.ZaehlerIntegrator29StopAb.Wert; break;
          case 29: ZStopZeitAb = m_ZaehlerModel.ZaehlerIntegrator30StopAb.Wert; break;
          default: ZStopZeitAb = ""; break;
        }
        // Masked and split the same way as the three other time properties.
        return ZIZeitGueltig(ZStopZeitAb);
      }
    }




    /// <summary>
    /// Die SkalaAnfang des akutell gewählten Zählerintegrators mit Zusatzinformationen
    /// </summary>
    public RenveniaIdWertPaar ZISkalaAnfang
    {
      // Scale start pair of the selected channel. Scale names have no case of their own, so this
      // is refreshed through the default case of ModelPropertyChangedRoutedEvent and through the
      // ZIIndex setter.
      get
      {
        RenveniaIdWertPaar ZSkalaAnfang = null;

        // Case n reads ZaehlerIntegrator(n+1)SklAnf; an index outside 0 to 29 gives a new
        // default-constructed pair.
        switch (ZIIndex)
        {
          case 0: ZSkalaAnfang = m_ZaehlerModel.ZaehlerIntegrator1SklAnf; break;
          case 1: ZSkalaAnfang = m_ZaehlerModel.ZaehlerIntegrator2SklAnf; break;
          case 2: ZSkalaAnfang = m_ZaehlerModel.ZaehlerIntegrator3SklAnf; break;
          case 3: ZSkalaAnfang = m_ZaehlerModel.ZaehlerIntegrator4SklAnf; break;
          case 4: ZSkalaAnfang = m_ZaehlerModel.ZaehlerIntegrator5SklAnf; break;
          case 5: ZSkalaAnfang = m_ZaehlerModel.ZaehlerIntegrator6SklAnf; break;
          case 6: ZSkalaAnfang = m_ZaehlerModel.ZaehlerIntegrator7SklAnf; break;
          case 7: ZSkalaAnfang = m_ZaehlerModel.ZaehlerIntegrator8SklAnf; break;
          case 8: ZSkalaAnfang = m_ZaehlerModel.ZaehlerIntegrator9SklAnf; break;
          case 9: ZSkalaAnfang = m_ZaehlerModel.ZaehlerIntegrator10SklAnf; break;
          case 10: ZSkalaAnfang = m_ZaehlerModel.ZaehlerIntegrator11SklAnf; break;
          case 11: ZSkalaAnfang = m_ZaehlerModel.ZaehlerIntegrator12SklAnf; break;
          case 12: ZSkalaAnfang = m_ZaehlerModel.ZaehlerIntegrator13SklAnf; break;
          case 13: ZSkalaAnfang = m_ZaehlerModel.ZaehlerIntegrator14SklAnf; break;
          case 14: ZSkalaAnfang = m_ZaehlerModel.ZaehlerIntegrator15SklAnf; break;
          case 15: ZSkalaAnfang = m_ZaehlerModel.ZaehlerIntegrator16SklAnf; break;
          case 16: ZSkalaAnfang = m_ZaehlerModel.ZaehlerIntegrator17SklAnf; break;
          case 17: ZSkalaAnfang = m_ZaehlerModel.ZaehlerIntegrator18SklAnf; break;
          case 18: ZSkalaAnfang = m_ZaehlerModel.ZaehlerIntegrator19SklAnf; break;
          case 19: ZSkalaAnfang = m_ZaehlerModel.ZaehlerIntegrator20SklAnf; break;
          case 20: ZSkalaAnfang = m_ZaehlerModel.ZaehlerIntegrator21SklAnf; break;
          case 21: ZSkalaAnfang = m_ZaehlerModel.ZaehlerIntegrator22SklAnf; break;
          case 22: ZSkalaAnfang = m_ZaehlerModel.ZaehlerIntegrator23SklAnf; break;
          case 23: ZSkalaAnfang = m_ZaehlerModel.ZaehlerIntegrator24SklAnf; break;
          case 24: ZSkalaAnfang = m_ZaehlerModel.ZaehlerIntegrator25SklAnf; break;
          case 25: ZSkalaAnfang = m_ZaehlerModel.ZaehlerIntegrator26SklAnf; break;
          case 26: ZSkalaAnfang = m_ZaehlerModel.ZaehlerIntegrator27SklAnf; break;
          case 27: ZSkalaAnfang = m_ZaehlerModel.ZaehlerIntegrator28SklAnf; break;
          case 28: ZSkalaAnfang = m_ZaehlerModel.ZaehlerIntegrator29SklAnf; break;
          case 29: ZSkalaAnfang = m_ZaehlerModel.ZaehlerIntegrator30SklAnf; break;
          default: ZSkalaAnfang = new RenveniaIdWertPaar(); break;
        }
        return ZSkalaAnfang;
      }
    }

    /// <summary>
    /// Die SkalaEnde des akutell gewählten Zählerintegrators mit Zusatzinformationen
    /// </summary>
    public RenveniaIdWertPaar ZISkalaEnde
    {
      // Scale end pair of the selected channel, refreshed through the same two paths as
      // ZISkalaAnfang.
      get
      {
        RenveniaIdWertPaar ZSkalaEnde = null;

        // Case n reads ZaehlerIntegrator(n+1)SklEnd, for example case 29 reads channel 30.
        switch (ZIIndex)
        {
          case 0: ZSkalaEnde = m_ZaehlerModel.ZaehlerIntegrator1SklEnd; break;
          case 1: ZSkalaEnde = m_ZaehlerModel.ZaehlerIntegrator2SklEnd; break;
          case 2: ZSkalaEnde = m_ZaehlerModel.ZaehlerIntegrator3SklEnd; break;
          case 3: ZSkalaEnde = m_ZaehlerModel.ZaehlerIntegrator4SklEnd; break;
          case 4: ZSkalaEnde = m_ZaehlerModel.ZaehlerIntegrator5SklEnd; break;
          case 5: ZSkalaEnde = m_ZaehlerModel.ZaehlerIntegrator6SklEnd; break;
          case 6: ZSkalaEnde = m_ZaehlerModel.ZaehlerIntegrator7SklEnd; break;
          case 7: ZSkalaEnde = m_ZaehlerModel.ZaehlerIntegrator8SklEnd; break;
          case 8: ZSkalaEnde = m_ZaehlerModel.ZaehlerIntegrator9SklEnd; break;
          case 9: ZSkalaEnde = m_ZaehlerModel.ZaehlerIntegrator10SklEnd; break;
          case 10: ZSkalaEnde = m_ZaehlerModel.ZaehlerIntegrator11SklEnd; break;
          case 11: ZSkalaEnde = m_ZaehlerModel.ZaehlerIntegrator12SklEnd; break;
          case 12: ZSkalaEnde = m_ZaehlerModel.ZaehlerIntegrator13SklEnd; break;
          case 13: ZSkalaEnde = m_ZaehlerModel.ZaehlerIntegrator14SklEnd; break;
          case 14: ZSkalaEnde = m_ZaehlerModel.ZaehlerIntegrator15SklEnd; break;
          case 15: ZSkalaEnde = m_ZaehlerModel.ZaehlerIntegrator16SklEnd; break;
          case 16: ZSkalaEnde = m_ZaehlerModel.ZaehlerIntegrator17SklEnd; break;
          case 17: ZSkalaEnde = m_ZaehlerModel.ZaehlerIntegrator18SklEnd; break;
          case 18: ZSkalaEnde = m_ZaehlerModel.ZaehlerIntegrator19SklEnd; break;
          case 19: ZSkalaEnde = m_ZaehlerModel.ZaehlerIntegrator20SklEnd; break;
          case 20: ZSkalaEnde = m_ZaehlerModel.ZaehlerIntegrator21SklEnd; break;
          case 21: ZSkalaEnde = m_ZaehlerModel.ZaehlerIntegrator22SklEnd; break;
          case 22: ZSkalaEnde = m_ZaehlerModel.ZaehlerIntegrator23SklEnd; break;
          case 23: ZSkalaEnde = m_ZaehlerModel.ZaehlerIntegrator24SklEnd; break;
          case 24: ZSkalaEnde = m_ZaehlerModel.ZaehlerIntegrator25SklEnd; break;
          case 25: ZSkalaEnde = m_ZaehlerModel.ZaehlerIntegrator26SklEnd; break;
          case 26: ZSkalaEnde = m_ZaehlerModel.ZaehlerIntegrator27SklEnd; break;
          case 27: ZSkalaEnde = m_ZaehlerModel.ZaehlerIntegrator28SklEnd; break;
          case 28: ZSkalaEnde = m_ZaehlerModel.ZaehlerIntegrator29SklEnd; break;
          case 29: ZSkalaEnde = m_ZaehlerModel.ZaehlerIntegrator30SklEnd; break;
          default: ZSkalaEnde = new RenveniaIdWertPaar(); break;
        }
        return ZSkalaEnde;
      }
    }

    /// <summary>
    /// Liefert die Farbe, welche für die Textanzigen in der Zählliste verwendet werden soll.
    /// </summary>
    public Brush ZIFarbe
    {
      // Returns a new gray brush on every read, independent of channel and alarm state; no
      // OnChanged call in this class names ZIFarbe.
      get
      {
        
        return new SolidColorBrush(Colors.Gray);
      }
    }

    /// <summary>
    /// Höhe des Bargraphs , auf den Silverlight-Seiten derzeit nicht verwendet
    /// </summary>
    public int BargraphHintergrundHoehe
    {
      // Always 270 here, the field's initial value, since nothing in this class writes
      // bargraphhoehe; it is not raised by any notification.
      get
      {
        return bargraphhoehe;
      }
    }

    /// <summary>
    /// Die Kommaformat des aktuell gewählten Zählerintegrators 
    /// </summary>
    public RenveniaIdWertPaar ZIKommaFormat
    {
      // Decimal-place pair of the current value for the selected channel. The Komma group raises
      // it together with ZIWert, so both update on the same change.
      get
      {
        RenveniaIdWertPaar ZKommaformat = null;

        // Case n reads ZaehlerIntegrator(n+1)Komma; an index outside 0 to 29 gives a new
        // default-constructed pair.
        switch (ZIIndex)
        {
          case 0: ZKommaformat = m_ZaehlerModel.ZaehlerIntegrator1Komma; break;
          case 1: ZKommaformat = m_ZaehlerModel.ZaehlerIntegrator2Komma; break;
          case 2: ZKommaformat = m_ZaehlerModel.ZaehlerIntegrator3Komma; break;
          case 3: ZKommaformat = m_ZaehlerModel.ZaehlerIntegrator4Komma; break;
          case 4: ZKommaformat = m_ZaehlerModel.ZaehlerIntegrator5Komma; break;
          case 5: ZKommaformat = m_ZaehlerModel.ZaehlerIntegrator6Komma; break;
          case 6: ZKommaformat = m_ZaehlerModel.ZaehlerIntegrator7Komma; break;
          case 7: ZKommaformat = m_ZaehlerModel.ZaehlerIntegrator8Komma; break;
          case 8: ZKommaformat = m_ZaehlerModel.ZaehlerIntegrator9Komma; break;
          case 9: ZKommaformat = m_ZaehlerModel.ZaehlerIntegrator10Komma; break;
          case 10: ZKommaformat = m_ZaehlerModel.ZaehlerIntegrator11Komma; break;
          case 11: ZKommaformat = m_ZaehlerModel.ZaehlerIntegrator12Komma; break;
          case 12: ZKommaformat = m_ZaehlerModel.ZaehlerIntegrator13Komma; break;
          case 13: ZKommaformat = m_ZaehlerModel.ZaehlerIntegrator14Komma; break;
          case 14: ZKommaformat = m_ZaehlerModel.ZaehlerIntegrator15Komma; break;
          case 15: ZKommaformat = m_ZaehlerModel.ZaehlerIntegrator16Komma; break;
          case 16: ZKommaformat = m_ZaehlerModel.ZaehlerIntegrator17Komma; break;
          case 17: ZKommaformat = m_ZaehlerModel.ZaehlerIntegrator18Komma; break;
          case 18: ZKommaformat = m_ZaehlerModel.ZaehlerIntegrator19Komma; break;
          case 19: ZKommaformat = m_ZaehlerModel.ZaehlerIntegrator20Komma; break;
          case 20: ZKommaformat = m_ZaehlerModel.ZaehlerIntegrator21Komma; break;
          case 21: ZKommaformat = m_ZaehlerModel.ZaehlerIntegrator22Komma; break;
          case 22: ZKommaformat = m_ZaehlerModel.ZaehlerIntegrator23Komma; break;
          case 23: ZKommaformat = m_ZaehlerModel.ZaehlerIntegrator24Komma; break;
          case 24: ZKommaformat = m_ZaehlerModel.ZaehlerIntegrator25Komma; break;
          case 25: ZKommaformat = m_ZaehlerModel.ZaehlerIntegrator26Komma; break;
          case 26: ZKommaformat = m_ZaehlerModel.ZaehlerIntegrator27Komma; break;
          case 27: ZKommaformat = m_ZaehlerModel.ZaehlerIntegrator28Komma; break;
          case 28: ZKommaformat = m_ZaehlerModel.ZaehlerIntegrator29Komma; break;
          case 29: ZKommaformat = m_ZaehlerModel.ZaehlerIntegrator30Komma; break;
          default: ZKommaformat = new RenveniaIdWertPaar(); break;
        }
        return ZKommaformat;
      }
    }

    /// <summary>
    /// Die Kommaformat des letzten Wertes des aktuell gewählten Zählerintegrators 
    /// </summary>
    public RenveniaIdWertPaar ZIKommaFormatAb
    {
      // Decimal-place pair of the previous value for the selected channel, raised with ZIWertAb by
      // the KommaAb group.
      get
      {
        RenveniaIdWertPaar KommaformatAb = null;

        // Case n reads ZaehlerIntegrator(n+1)KommaAb; an index outside 0 to 29 gives a new
        // default-constructed pair.
        switch (ZIIndex)
        {
          case 0: KommaformatAb = m_ZaehlerModel.ZaehlerIntegrator1KommaAb; break;
          case 1: KommaformatAb = m_ZaehlerModel.ZaehlerIntegrator2KommaAb; break;
          case 2: KommaformatAb = m_ZaehlerModel.ZaehlerIntegrator3KommaAb; break;
          case 3: KommaformatAb = m_ZaehlerModel.ZaehlerIntegrator4KommaAb; break;
          case 4: KommaformatAb = m_ZaehlerModel.ZaehlerIntegrator5KommaAb; break;
          case 5: KommaformatAb = m_ZaehlerModel.ZaehlerIntegrator6KommaAb; break;
          case 6: KommaformatAb = m_ZaehlerModel.ZaehlerIntegrator7KommaAb; break;
          case 7: KommaformatAb = m_ZaehlerModel.ZaehlerIntegrator8KommaAb; break;
          case 8: KommaformatAb = m_ZaehlerModel.ZaehlerIntegrator9KommaAb; break;
          case 9: KommaformatAb = m_ZaehlerModel.ZaehlerIntegrator10KommaAb; break;
          case 10: KommaformatAb = m_ZaehlerModel.ZaehlerIntegrator11KommaAb; break;
          case 11: KommaformatAb = m_ZaehlerModel.ZaehlerIntegrator12KommaAb; break;
          case 12: KommaformatAb = m_ZaehlerModel.ZaehlerIntegrator13KommaAb; break;
          case 13: KommaformatAb = m_ZaehlerModel.ZaehlerIntegrator14KommaAb; break;
          case 14: KommaformatAb = m_ZaehlerModel.ZaehlerIntegrator15KommaAb; break;
          case 15: KommaformatAb = m_ZaehlerModel.ZaehlerIntegrator16KommaAb; break;
          case 16: KommaformatAb = m_ZaehlerModel.ZaehlerIntegrator17KommaAb; break;
          case 17: KommaformatAb = m_ZaehlerModel.ZaehlerIntegrator18KommaAb; break;
          case 18: KommaformatAb = m_ZaehlerModel.ZaehlerIntegrator19KommaAb; break;
          case 19: KommaformatAb = m_ZaehlerModel.ZaehlerIntegrator20KommaAb; break;
          case 20: KommaformatAb = m_ZaehlerModel.ZaehlerIntegrator21KommaAb; break;
          case 21: KommaformatAb = m_ZaehlerModel.ZaehlerIntegrator22KommaAb; break;
          case 22: KommaformatAb = m_ZaehlerModel.ZaehlerIntegrator23KommaAb; break;
          case 23: KommaformatAb = m_ZaehlerModel.ZaehlerIntegrator24KommaAb; break;
          case 24: KommaformatAb = m_ZaehlerModel.ZaehlerIntegrator25KommaAb; break;
          case 25: KommaformatAb = m_ZaehlerModel.ZaehlerIntegrator26KommaAb; break;
          case 26: KommaformatAb = m_ZaehlerModel.ZaehlerIntegrator27KommaAb; break;
          case 27: KommaformatAb = m_ZaehlerModel.ZaehlerIntegrator28KommaAb; break;
          case 28: KommaformatAb = m_ZaehlerModel.ZaehlerIntegrator29KommaAb; break;
          case 29: KommaformatAb = m_ZaehlerModel.ZaehlerIntegrator30KommaAb; break;
          default: KommaformatAb = new RenveniaIdWertPaar(); break;
        }
        return KommaformatAb;
      }
    }

    /// <summary>
    /// Raw alarm 1 type code of the selected channel, 0 for an index outside 0 to 29. Type names
    /// have no case of their own, so this is refreshed through the default case and the ZIIndex
    /// setter.
    /// </summary>
    public int Alarm1Typ
    {
      get
      {
        int typ = 0;
        // Case n reads ZaehlerIntegrator(n+1)Alarm1Typ, for example case 3 reads channel 4.
        switch (ZIIndex)
        {
          case 0: typ = m_ZaehlerModel.ZaehlerIntegrator1Alarm1Typ.iWert; break;
          case 1: typ = m_ZaehlerModel.ZaehlerIntegrator2Alarm1Typ.iWert; break;
          case 2: typ = m_ZaehlerModel.ZaehlerIntegrator3Alarm1Typ.iWert; break;
          case 3: typ = m_ZaehlerModel.ZaehlerIntegrator4Alarm1Typ.iWert; break;
          case 4: typ = m_ZaehlerModel.ZaehlerIntegrator5Alarm1Typ.iWert; break;
          case 5: typ = m_ZaehlerModel.ZaehlerIntegrator6Alarm1Typ.iWert; break;
          case 6: typ = m_ZaehlerModel.ZaehlerIntegrator7Alarm1Typ.iWert; break;
          case 7: typ = m_ZaehlerModel.ZaehlerIntegrator8Alarm1Typ.iWert; break;
          case 8: typ = m_ZaehlerModel.ZaehlerIntegrator9Alarm1Typ.iWert; break;
          case 9: typ = m_ZaehlerModel.ZaehlerIntegrator10Alarm1Typ.iWert; break;
          case 10: typ = m_ZaehlerModel.ZaehlerIntegrator11Alarm1Typ.iWert; break;
          case 11: typ = m_ZaehlerModel.ZaehlerIntegrator12Alarm1Typ.iWert; break;
          case 12: typ = m_ZaehlerModel.ZaehlerIntegrator13Alarm1Typ.iWert; break;
          case 13: typ = m_ZaehlerModel.ZaehlerIntegrator14Alarm1Typ.iWert; break;
          case 14: typ = m_ZaehlerModel.ZaehlerIntegrator15Alarm1Typ.iWert; break;
          case 15: typ = m_ZaehlerModel.ZaehlerIntegrator16Alarm1Typ.iWert; break;
          case 16: typ = m_ZaehlerModel.ZaehlerIntegrator17Alarm1Typ.iWert; break;
          case 17: typ = m_ZaehlerModel.ZaehlerIntegrator18Alarm1Typ.iWert; break;
          case 18: typ = m_ZaehlerModel.ZaehlerIntegrator19Alarm1Typ.iWert; break;
          case 19: typ = m_ZaehlerModel.ZaehlerIntegrator20Alarm1Typ.iWert; break;
          case 20: typ = m_ZaehlerModel.ZaehlerIntegrator21Alarm1Typ.iWert; break;
          case 21: typ = m_ZaehlerModel.ZaehlerIntegrator22Alarm1Typ.iWert; break;
          case 22: typ = m_ZaehlerModel.ZaehlerIntegrator23Alarm1Typ.iWert; break;
          case 23: typ = m_ZaehlerModel.ZaehlerIntegrator24Alarm1Typ.iWert; break;
          case 24: typ = m_ZaehlerModel.ZaehlerIntegrator25Alarm1Typ.iWert; break;
          case 25: typ = m_ZaehlerModel.ZaehlerIntegrator26Alarm1Typ.iWert; break;
          case 26: typ = m_ZaehlerModel.ZaehlerIntegrator27Alarm1Typ.iWert; break;
          case 27: typ = m_ZaehlerModel.ZaehlerIntegrator28Alarm1Typ.iWert; break;
          case 28: typ = m_ZaehlerModel.ZaehlerIntegrator29Alarm1Typ.iWert; break;
          case 29: typ = m_ZaehlerModel.ZaehlerIntegrator30Alarm1Typ.iWert; break;
          default: typ = 0; break;
        }
        return typ;
      }
    }

    /// <summary>
    /// Alarm 2 counterpart of Alarm1Typ, with the same mapping, the same fallback of 0 and the same
    /// two refresh paths.
    /// </summary>
    public int Alarm2Typ
    {
      get
      {
        int typ = 0;
        // Case n reads ZaehlerIntegrator(n+1)Alarm2Typ.
        switch (ZIIndex)
        {
          case 0: typ = m_ZaehlerModel.ZaehlerIntegrator1Alarm2Typ.iWert; break;
          case 1: typ = m_ZaehlerModel.ZaehlerIntegrator2Alarm2Typ.iWert; break;
          case 2: typ = m_ZaehlerModel.ZaehlerIntegrator3Alarm2Typ.iWert; break;
          case 3: typ = m_ZaehlerModel.ZaehlerIntegrator4Alarm2Typ.iWert; break;
          case 4: typ = m_ZaehlerModel.ZaehlerIntegrator5Alarm2Typ.iWert; break;
          case 5: typ = m_ZaehlerModel.ZaehlerIntegrator6Alarm2Typ.iWert; break;
          case 6: typ = m_ZaehlerModel.ZaehlerIntegrator7Alarm2Typ.iWert; break;
          case 7: typ = m_ZaehlerModel.ZaehlerIntegrator8Alarm2Typ.iWert; break;
          case 8: typ = m_ZaehlerModel.ZaehlerIntegrator9Alarm2Typ.iWert; break;
          case 9: typ = m_ZaehlerModel.ZaehlerIntegrator10Alarm2Typ.iWert; break;
          case 10: typ = m_ZaehlerModel.ZaehlerIntegrator11Alarm2Typ.iWert; break;
          case 11: typ = m_ZaehlerModel.ZaehlerIntegrator12Alarm2Typ.iWert; break;
          case 12: typ = m_ZaehlerModel.ZaehlerIntegrator13Alarm2Typ.iWert; break;
          case 13: typ = m_ZaehlerModel.ZaehlerIntegrator14Alarm2Typ.iWert; break;
          case 14: typ = m_ZaehlerModel.ZaehlerIntegrator15Alarm2Typ.iWert; break;
          case 15: typ = m_ZaehlerModel.ZaehlerIntegrator16Alarm2Typ.iWert; break;
          case 16: typ = m_ZaehlerModel.ZaehlerIntegrator17Alarm2Typ.iWert; break;
          case 17: typ = m_ZaehlerModel.ZaehlerIntegrator18Alarm2Typ.iWert; break;
          case 18: typ = m_ZaehlerModel.ZaehlerIntegrator19Alarm2Typ.iWert; break;
          case 19: typ = m_ZaehlerModel.ZaehlerIntegrator20Alarm2Typ.iWert; break;
          case 20: typ = m_ZaehlerModel.ZaehlerIntegrator21Alarm2Typ.iWert; break;
          case 21: typ = m_ZaehlerModel.ZaehlerIntegrator22Alarm2Typ.iWert; break;
          case 22: typ = m_ZaehlerModel.ZaehlerIntegrator23Alarm2Typ.iWert; break;
          case 23: typ = m_ZaehlerModel.ZaehlerIntegrator24Alarm2Typ.iWert; break;
          case 24: typ = m_ZaehlerModel.ZaehlerIntegrator25Alarm2Typ.iWert; break;
          case 25: typ = m_ZaehlerModel.ZaehlerIntegrator26Alarm2Typ.iWert; break;
          case 26: typ = m_ZaehlerModel.ZaehlerIntegrator27Alarm2Typ.iWert; break;
          case 27: typ = m_ZaehlerModel.ZaehlerIntegrator28Alarm2Typ.iWert; break;
          case 28: typ = m_ZaehlerModel.ZaehlerIntegrator29Alarm2Typ.iWert; break;
          case 29: typ = m_ZaehlerModel.ZaehlerIntegrator30Alarm2Typ.iWert; break;
          default: typ = 0; break;
        }
        return typ;
      }
    }

    /// <summary>
    /// Alarm 1 limit of the selected channel, read from the dWert of its Alarm1 pair; an index
    /// outside 0 to 29 gives 0.0. Inside the getter the local variable of the same name hides the
    /// property, so every Alarm1Wert below refers to the local.
    /// </summary>
    public double Alarm1Wert
    {
      get
      {
        double Alarm1Wert = 0.0;
        // Case n reads ZaehlerIntegrator(n+1)Alarm1, for example case 7 reads channel 8.
        switch (ZIIndex)
        {
          case 0: Alarm1Wert = m_ZaehlerModel.ZaehlerIntegrator1Alarm1.dWert; break;
          case 1: Alarm1Wert = m_ZaehlerModel.ZaehlerIntegrator2Alarm1.dWert; break;
          case 2: Alarm1Wert = m_ZaehlerModel.ZaehlerIntegrator3Alarm1.dWert; break;
          case 3: Alarm1Wert = m_ZaehlerModel.ZaehlerIntegrator4Alarm1.dWert; break;
          case 4: Alarm1Wert = m_ZaehlerModel.ZaehlerIntegrator5Alarm1.dWert; break;
          case 5: Alarm1Wert = m_ZaehlerModel.ZaehlerIntegrator6Alarm1.dWert; break;
          case 6: Alarm1Wert = m_ZaehlerModel.ZaehlerIntegrator7Alarm1.dWert; break;
          case 7: Alarm1Wert = m_ZaehlerModel.ZaehlerIntegrator8Alarm1.dWert; break;
          case 8: Alarm1Wert = m_ZaehlerModel.ZaehlerIntegrator9Alarm1.dWert; break;
          case 9: Alarm1Wert = m_ZaehlerModel.ZaehlerIntegrator10Alarm1.dWert; break;
          case 10: Alarm1Wert = m_ZaehlerModel.ZaehlerIntegrator11Alarm1.dWert; break;
          case 11: Alarm1Wert = m_ZaehlerModel.ZaehlerIntegrator12Alarm1.dWert; break;
          case 12: Alarm1Wert = m_ZaehlerModel.ZaehlerIntegrator13Alarm1.dWert; break;
          case 13: Alarm1Wert = m_ZaehlerModel.ZaehlerIntegrator14Alarm1.dWert; break;
          case 14: Alarm1Wert = m_ZaehlerModel.ZaehlerIntegrator15Alarm1.dWert; break;
          case 15: Alarm1Wert = m_ZaehlerModel.ZaehlerIntegrator16Alarm1.dWert; break;
          case 16: Alarm1Wert = m_ZaehlerModel.ZaehlerIntegrator17Alarm1.dWert; break;
          case 17: Alarm1Wert = m_ZaehlerModel.ZaehlerIntegrator18Alarm1.dWert; break;
          case 18: Alarm1Wert = m_ZaehlerModel.ZaehlerIntegrator19Alarm1.dWert; break;
          case 19: Alarm1Wert = m_ZaehlerModel.ZaehlerIntegrator20Alarm1.dWert; break;
          case 20: Alarm1Wert = m_ZaehlerModel.ZaehlerIntegrator21Alarm1.dWert; break;
          case 21: Alarm1Wert = m_ZaehlerModel.ZaehlerIntegrator22Alarm1.dWert; break;
          case 22: Alarm1Wert = m_ZaehlerModel.ZaehlerIntegrator23Alarm1.dWert; break;
          case 23: Alarm1Wert = m_ZaehlerModel.ZaehlerIntegrator24Alarm1.dWert; break;
          case 24: Alarm1Wert = m_ZaehlerModel.ZaehlerIntegrator25Alarm1.dWert; break;
          case 25: Alarm1Wert = m_ZaehlerModel.ZaehlerIntegrator26Alarm1.dWert; break;
          case 26: Alarm1Wert = m_ZaehlerModel.ZaehlerIntegrator27Alarm1.dWert; break;
          case 27: Alarm1Wert = m_ZaehlerModel.ZaehlerIntegrator28Alarm1.dWert; break;
          case 28: Alarm1Wert = m_ZaehlerModel.ZaehlerIntegrator29Alarm1.dWert; break;
          case 29: Alarm1Wert = m_ZaehlerModel.ZaehlerIntegrator30Alarm1.dWert; break;
          default: Alarm1Wert = 0.0; break;
        }
        return Alarm1Wert;
      }
    }

    /// <summary>
    /// Alarm 2 limit of the selected channel, read from the dWert of its Alarm2 pair with the same
    /// 0.0 fallback; the local variable again hides the property name inside the getter.
    /// </summary>
    public double Alarm2Wert
    {
      get
      {
        double Alarm2Wert = 0.0;
        // Case n reads ZaehlerIntegrator(n+1)Alarm2; the Alarm2 group of
        // ModelPropertyChangedRoutedEvent and the ZIIndex setter both raise this property.
        switch (ZIIndex)
        {
          case 0: Alarm2Wert = m_ZaehlerModel.ZaehlerIntegrator1Alarm2.dWert; break;
          case 1: Alarm2Wert = m_ZaehlerModel.ZaehlerIntegrator2Alarm2.dWert; break;
          case 2: Alarm2Wert = m_ZaehlerModel.ZaehlerIntegrator3Alarm2.dWert; break;
          case 3: Alarm2Wert = m_ZaehlerModel.ZaehlerIntegrator4Alarm2.dWert; break;
          case 4: Alarm2Wert = m_ZaehlerModel.ZaehlerIntegrator5Alarm2.dWert; break;
          case 5: Alarm2Wert = m_ZaehlerModel.ZaehlerIntegrator6Alarm2.dWert; break;
          case 6: Alarm2Wert = m_ZaehlerModel.ZaehlerIntegrator7Alarm2.dWert; break;
          case 7: Alarm2Wert = m_ZaehlerModel.ZaehlerIntegrator8Alarm2.dWert; break;
          case 8: Alarm2Wert = m_ZaehlerModel.ZaehlerIntegrator9Alarm2.dWert; break;
          case 9: Alarm2Wert = m_ZaehlerModel.ZaehlerIntegrator10Alarm2.dWert; break;
          case 10: Alarm2Wert = m_ZaehlerModel.ZaehlerIntegrator11Alarm2.dWert; break;
          case 11: Alarm2Wert = m_ZaehlerModel.ZaehlerIntegrator12Alarm2.dWert; break;
          case 12: Alarm2Wert = m_ZaehlerModel.ZaehlerIntegrator13Alarm2.dWert; break;
          case 13: Alarm2Wert = m_ZaehlerModel.ZaehlerIntegrator14Alarm2.dWert; break;
          case 14: Alarm2Wert = m_ZaehlerModel.ZaehlerIntegrator15Alarm2.dWert; break;
          case 15: Alarm2Wert = m_ZaehlerModel.ZaehlerIntegrator16Alarm2.dWert; break;
          case 16: Alarm2Wert = m_ZaehlerModel.ZaehlerIntegrator17Alarm2.dWert; break;
          case 17: Alarm2Wert = m_ZaehlerModel.ZaehlerIntegrator18Alarm2.dWert; break;
          case 18: Alarm2Wert = m_ZaehlerModel.ZaehlerIntegrator19Alarm2.dWert; break;
          case 19: Alarm2Wert = m_ZaehlerModel.ZaehlerIntegrator20Alarm2.dWert; break;
          case 20: Alarm2Wert = m_ZaehlerModel.ZaehlerIntegrator21Alarm2.dWert; break;
          case 21: Alarm2Wert = m_ZaehlerModel.ZaehlerIntegrator22Alarm2.dWert; break;
          case 22: Alarm2Wert = m_ZaehlerModel.ZaehlerIntegrator23Alarm2.dWert; break;
          case 23: Alarm2Wert = m_ZaehlerModel.ZaehlerIntegrator24Alarm2.dWert; break;
          case 24: Alarm2Wert = m_ZaehlerModel.ZaehlerIntegrator25Alarm2.dWert; break;
          case 25: Alarm2Wert = m_ZaehlerModel.ZaehlerIntegrator26Alarm2.dWert; break;
          case 26: Alarm2Wert = m_ZaehlerModel.ZaehlerIntegrator27Alarm2.dWert; break;
          case 27: Alarm2Wert = m_ZaehlerModel.ZaehlerIntegrator28Alarm2.dWert; break;
          case 28: Alarm2Wert = m_ZaehlerModel.ZaehlerIntegrator29Alarm2.dWert; break;
          case 29: Alarm2Wert = m_ZaehlerModel.ZaehlerIntegrator30Alarm2.dWert; break;
          default: Alarm2Wert = 0.0; break;
        }
        return Alarm2Wert;
      }
    }
    
  }
}
