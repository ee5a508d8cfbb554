/*
 * Builds the entries of a display menu and controls which entries are shown. The constructor
 * creates one NavigationModel, registers it with AddModelToKommunikation, and fills
 * m_MenuEntryData with nine descriptors in menu order. Each descriptor holds an image URI, a
 * button command, a label binding path and a visibility binding source and path. DatenListe turns
 * each descriptor into a MenuEntry. The label binds one-way to Model, and visibility binds one-way
 * through Enum_JaNein2VisibilityConverter, either to a Model value directly or to one of this view
 * model's computed properties. Those computed properties combine a model master flag with per-item
 * flags. ModelPropertyChangedRoutedEvent re-raises them when their inputs change, so the bindings
 * refresh.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media.Imaging;
using static Extern.KonfigSystemIO.SystemIO;
using Renvenia.Command;
using Renvenia.Converter;
using Renvenia.RenveniaBasics;
using static Renvenia.RenveniaBasics.Bedienbild;
using Renvenia.Model;
using Renvenia.View;

namespace Renvenia.ViewModel
{
  /// <summary>
  /// View model behind the display menu. It holds no state beyond the model and the descriptor
  /// list.
  /// </summary>
  public class AnzeigeMenuViewModel : ViewModelBase
  {

    #region private properties

    /// <summary>
    /// The single model that every label binding uses as its source, and that the first four
    /// entries use for visibility.
    /// </summary>
    private NavigationModel m_Model;

    #endregion

    #region public methods
    public AnzeigeMenuViewModel()
    {
      // Must be assigned before the descriptors are added: they read Model at construction as
      // their visibility source, which would otherwise be null.
      m_Model = new NavigationModel(RenveniaDeviceModultabelle.ModulAdresseLs600);
      AddModelToKommunikation(m_Model);

      // The first four entries bind visibility straight to a Model value's iWert, so the converter
      // receives the raw model value.
      m_MenuEntryData.Add(
        new MenuEntryData()
        {
          bitmapSource = new Uri("/Ls600OnlineVisualisierung;component/Ressourcen/CurvesRPW.png", UriKind.Relative),
          buttonCommand = new OpenGroupMenuCommand(OvBedienBild.DiagrammPicture),
          bezeichnungsTextBindingPath = "DiagrammText.Wert",
          visibilityBindingSource = Model,
          visibilityBindingPath = "DiagrammAnzeigen.iWert"
        }
      );

      m_MenuEntryData.Add(
        new MenuEntryData()
        {
          bitmapSource = new Uri("/Ls600OnlineVisualisierung;component/Ressourcen/DigitalchartRPW.png", UriKind.Relative),
          buttonCommand = new OpenGroupMenuCommand(OvBedienBild.DigitalDiagrammPicture),
          bezeichnungsTextBindingPath = "DigitalDiagrammText.Wert",
          visibilityBindingSource = Model,
          visibilityBindingPath = "DigitalDiagrammAnzeigen.iWert"
        }
      );

      m_MenuEntryData.Add(
        new MenuEntryData()
        {
          bitmapSource = new Uri("/Ls600OnlineVisualisierung;component/Ressourcen/BargraphsRPW.png", UriKind.Relative),
          buttonCommand = new OpenGroupMenuCommand(OvBedienBild.BargraphPicture),
          bezeichnungsTextBindingPath = "BargraphBildText.Wert",
          visibilityBindingSource = Model,
          visibilityBindingPath = "BargraphBildAnzeigen.iWert"
        }
      );

      m_MenuEntryData.Add(
        new MenuEntryData()
        {
          bitmapSource = new Uri("/Ls600OnlineVisualisierung;component/Ressourcen/TextscreenRPW.png", UriKind.Relative),
          buttonCommand = new OpenGroupMenuCommand(OvBedienBild.TextPicture),
          bezeichnungsTextBindingPath = "TextbildText.Wert",
          visibilityBindingSource = Model,
          visibilityBindingPath = "TextbildAnzeigen.iWert"
        }
      );

      // From here on the visibility source is this view model, because the paths name computed
      // properties below rather than Model values.
      m_MenuEntryData.Add(
        new MenuEntryData()
        {
          bitmapSource = new Uri("/Ls600OnlineVisualisierung;component/Ressourcen/BatchesRPW.png", UriKind.Relative),
          buttonCommand = new OpenChargenMenuViewCommand(),
          bezeichnungsTextBindingPath = "ChargenbildText.Wert",
          visibilityBindingSource = this,
          visibilityBindingPath = "ChargenbildAnzeigen"
        }
      );

      // Uses the same ChargenbildAnzeigen path as the previous entry, so both entries appear or
      // disappear together.
      m_MenuEntryData.Add(
        new MenuEntryData()
        {
          bitmapSource = new Uri("/Ls600OnlineVisualisierung;component/Ressourcen/EvaluationRPW.png", UriKind.Relative),
          buttonCommand = new OpenChargeAbgeschlossenMenuViewCommand(),
          bezeichnungsTextBindingPath = "ChargenAbgeschlossenbildText.Wert",
          visibilityBindingSource = this,
          visibilityBindingPath = "ChargenbildAnzeigen"
        }
      );

      m_MenuEntryData.Add(
        new MenuEntryData()
        {
          bitmapSource = new Uri("/Ls600OnlineVisualisierung;component/Ressourcen/ProcessimageRPW.png", UriKind.Relative),
          buttonCommand = new OpenProzessbildMenuCommand(),
          bezeichnungsTextBindingPath = "ProzessbildText.Wert",
          visibilityBindingSource = this,
          visibilityBindingPath = "ProzessbildAnzeigen"
        }
      );

      m_MenuEntryData.Add(
        new MenuEntryData()
        {
          bitmapSource = new Uri("/Ls600OnlineVisualisierung;component/Ressourcen/CounterIntegratorRPW.png", UriKind.Relative),
          buttonCommand = new OpenZaehlerViewCommand(),
          bezeichnungsTextBindingPath = "ZaehlerIntegratorbildText.Wert",
          visibilityBindingSource = this,
          visibilityBindingPath = "ZaehlerIntegratorenAnzeigen"
        }
      );

      // Visibility comes from KommentarEingabeAnzeigen, which is the inverse of the model's
      // FDAOptionVorhanden flag.
      m_MenuEntryData.Add(
        new MenuEntryData()
        {
          bitmapSource = new Uri("/Ls600OnlineVisualisierung;component/Ressourcen/EditRPW.png", UriKind.Relative),
          buttonCommand = new OpenKommentareingabeDialog(),
          bezeichnungsTextBindingPath = "KommentareingabeText.Wert",
          visibilityBindingSource = this,
          visibilityBindingPath = "KommentarEingabeAnzeigen"
        }
      );
    }

    #endregion

    #region public properties

    /// <summary>
    /// Read-only access to the model. The constructor captures it for visibility sources, and
    /// DatenListe uses it for label sources.
    /// </summary>
    public NavigationModel Model
    {
      get { return m_Model; }
    }

    /// <summary>
    /// _ja only when the model's ZaehlerIntegratorbildAnzeigen is _ja and at least one of the
    /// thirty counter types is not _zi_abgeschaltet. Example: flag _ja, counters 1 to 29
    /// _zi_abgeschaltet and counter 30 anything else gives _ja. If the flag is not _ja, the
    /// counters are not read and the result is _nein.
    /// </summary>
    public TFktJaNein ZaehlerIntegratorenAnzeigen
    {
      get
      {
        TFktJaNein fktJaNein = TFktJaNein._nein;
        if ((TFktJaNein)Model.ZaehlerIntegratorbildAnzeigen.iWert == TFktJaNein._ja)
        {
          // Each iWert is cast to TZaehlFktArt so it can be compared with _zi_abgeschaltet. The
          // order in the array does not matter to the result.
          TZaehlFktArt[] zaehler =
          {
            (TZaehlFktArt) Model.Zaehler1Typ.iWert,
            (TZaehlFktArt) Model.Zaehler2Typ.iWert,
            (TZaehlFktArt) Model.Zaehler3Typ.iWert,
            (TZaehlFktArt) Model.Zaehler4Typ.iWert,
            (TZaehlFktArt) Model.Zaehler5Typ.iWert,
            (TZaehlFktArt) Model.Zaehler6Typ.iWert,
            (TZaehlFktArt) Model.Zaehler7Typ.iWert,
            (TZaehlFktArt) Model.Zaehler8Typ.iWert,
            (TZaehlFktArt) Model.Zaehler9Typ.iWert,
            (TZaehlFktArt) Model.Zaehler10Typ.iWert,
            (TZaehlFktArt) Model.Zaehler11Typ.iWert,
            (TZaehlFktArt) Model.Zaehler12Typ.iWert,
            (TZaehlFktArt) Model.Zaehler13Typ.iWert,
            (TZaehlFktArt) Model.Zaehler14Typ.iWert,
            (TZaehlFktArt) Model.Zaehler15Typ.iWert,
            (TZaehlFktArt) Model.Zaehler16Typ.iWert,
            (TZaehlFktArt) Model.Zaehler17Typ.iWert,
            (TZaehlFktArt) Model.Zaehler18Typ.iWert,
            (TZaehlFktArt) Model.Zaehler19Typ.iWert,
            (TZaehlFktArt) Model.Zaehler20Typ.iWert,
            (TZaehlFktArt) Model.Zaehler21Typ.iWert,
            (TZaehlFktArt) Model.Zaehler22Typ.iWert,
            (TZaehlFktArt) Model.Zaehler23Typ.iWert,
            (TZaehlFktArt) Model.Zaehler24Typ.iWert,
            (TZaehlFktArt) Model.Zaehler25Typ.iWert,
            (TZaehlFktArt) Model.Zaehler26Typ.iWert,
            (TZaehlFktArt) Model.Zaehler27Typ.iWert,
            (TZaehlFktArt) Model.Zaehler28Typ.iWert,
            (TZaehlFktArt) Model.Zaehler29Typ.iWert,
            (TZaehlFktArt) Model.Zaehler30Typ.iWert
          };

          // Stops at the first counter that is not switched off, since one is enough to turn the
          // result into _ja.
          foreach (TZaehlFktArt zaehlfkt in zaehler)
          {
            if(zaehlfkt!=TZaehlFktArt._zi_abgeschaltet)
            {
              fktJaNein = TFktJaNein._ja;
              break;
            }
          }
        }
        return fktJaNein;
      }
    }

    /// <summary>
    /// Same pattern as ZaehlerIntegratorenAnzeigen, but over six bool flags. Example: master flag
    /// _ja with only Prozessbild4Aktiv true gives _ja, and all six false gives _nein.
    /// </summary>
    public TFktJaNein ProzessbildAnzeigen
    {
      get
      {
        TFktJaNein fktJaNein = TFktJaNein._nein;
        if ((TFktJaNein)Model.ProzessbildAnzeigen.iWert == TFktJaNein._ja)
        {
          bool[] pbAktiv =
          {
            Model.Prozessbild1Aktiv.bWert, Model.Prozessbild2Aktiv.bWert, Model.Prozessbild3Aktiv.bWert,
            Model.Prozessbild4Aktiv.bWert, Model.Prozessbild5Aktiv.bWert, Model.Prozessbild6Aktiv.bWert
          };

          foreach (bool pb in pbAktiv)
          {
            if (pb)
            {
              fktJaNein = TFktJaNein._ja;
              break;
            }
          }
        }
        return fktJaNein;
      }
    }

    /// <summary>
    /// Same pattern over five Charge flags. This single result drives the visibility of two menu
    /// entries.
    /// </summary>
    public TFktJaNein ChargenbildAnzeigen
    {
      get
      {
        TFktJaNein fktJaNein = TFktJaNein._nein;
        if ((TFktJaNein)Model.ChargenbildAnzeigen.iWert == TFktJaNein._ja)
        {
          bool[] chargenAktiv =
          {
            Model.Charge1Aktiv.bWert, Model.Charge2Aktiv.bWert, Model.Charge3Aktiv.bWert,
            Model.Charge4Aktiv.bWert, Model.Charge5Aktiv.bWert            
          };

          foreach (bool pb in chargenAktiv)
          {
            if (pb)
            {
              fktJaNein = TFktJaNein._ja;
              break;
            }
          }
        }
        return fktJaNein;
      }
    }

    /// <summary>
    /// Inverted flag: the comment entry is _ja (shown) when FDAOptionVorhanden is false, and _nein
    /// when it is true.
    /// </summary>
    public TFktJaNein KommentarEingabeAnzeigen
    {
      get
      {
        if(!Model.FDAOptionVorhanden.bWert)
          return TFktJaNein._ja;
        else
          return TFktJaNein._nein;
      }
    }

    /// <summary>
    /// Each read builds a fresh list of new MenuEntry controls from the descriptors, keeping their
    /// order. Bindings are attached per control, so the result is not shared between reads.
    /// </summary>
    public IEnumerable DatenListe
    {
      get
      {
        List<MenuEntry> menuEntries = new List<MenuEntry>();

        foreach(MenuEntryData menuEntryData in m_MenuEntryData)
        {
          MenuEntry menuEntry = new MenuEntry();
          // The relative URI is loaded into a new BitmapImage for every entry built.
          menuEntry.BitmapSource = new BitmapImage(menuEntryData.bitmapSource);
          menuEntry.ButtonCommand = menuEntryData.buttonCommand;
          // The path, for example "DiagrammText.Wert", is resolved against Model for every entry,
          // whatever the entry's visibility source is.
          Binding bezeichnungsTextBinding = new Binding(menuEntryData.bezeichnungsTextBindingPath);
          bezeichnungsTextBinding.Mode = BindingMode.OneWay;
          bezeichnungsTextBinding.Source = Model;
          menuEntry.SetBinding(MenuEntry.BezeichnungsTextProperty, bezeichnungsTextBinding);
          
          Binding visibilityBinding = new Binding(menuEntryData.visibilityBindingPath);
          visibilityBinding.Mode = BindingMode.OneWay;
          visibilityBinding.Source = menuEntryData.visibilityBindingSource;
          // The converter maps the bound value to a Visibility. TextBlock.VisibilityProperty is
          // the dependency property inherited from UIElement.
          visibilityBinding.Converter = new Enum_JaNein2VisibilityConverter();
          menuEntry.SetBinding(TextBlock.VisibilityProperty, visibilityBinding);
          
          menuEntries.Add(menuEntry);
        }
        
        return menuEntries;
      }
    }

    #endregion

    #region protected/internal methods
    /// <summary>
    /// Translates model property names into change notifications for the computed properties, so
    /// visibility bindings on this view model re-evaluate. Names not listed are ignored. That is
    /// enough for entries bound directly to Model, but a new input to a computed property needs a
    /// case here, or its entry keeps a stale visibility.
    /// </summary>
    protected override void ModelPropertyChangedRoutedEvent(object sender, PropertyChangedEventArgs e)
    {
      switch(e.PropertyName)
      {
        // The master flag and all thirty counter types feed ZaehlerIntegratorenAnzeigen, so each
        // of them raises it.
        case "ZaehlerIntegratorbildAnzeigen":
        case "Zaehler1Typ":
        case "Zaehler2Typ":
        case "Zaehler3Typ":
        case "Zaehler4Typ":
        case "Zaehler5Typ":
        case "Zaehler6Typ":
        case "Zaehler7Typ":
        case "Zaehler8Typ":
        case "Zaehler9Typ":
        case "Zaehler10Typ":
        case "Zaehler11Typ":
        case "Zaehler12Typ":
        case "Zaehler13Typ":
        case "Zaehler14Typ":
        case "Zaehler15Typ":
        case "Zaehler16Typ":
        case "Zaehler17Typ":
        case "Zaehler18Typ":
        case "Zaehler19Typ":
        case "Zaehler20Typ":
        case "Zaehler21Typ":
        case "Zaehler22Typ":
        case "Zaehler23Typ":
        case "Zaehler24Typ":
        case "Zaehler25Typ":
        case "Zaehler26Typ":
        case "Zaehler27Typ":
        case "Zaehler28Typ":
        case "Zaehler29Typ":
        case "Zaehler30Typ":
          OnChanged("ZaehlerIntegratorenAnzeigen");
          break;
          
        // The master flag and the six Prozessbild flags feed ProzessbildAnzeigen.
        case "ProzessbildAnzeigen":
        case "Prozessbild1Aktiv":
        case "Prozessbild2Aktiv":
        case "Prozessbild3Aktiv":
        case "Prozessbild4Aktiv":
        case "Prozessbild5Aktiv":
        case "Prozessbild6Aktiv":
          OnChanged("ProzessbildAnzeigen");
          break;
          
        // The master flag and the five Charge flags feed ChargenbildAnzeigen, which refreshes both
        // entries bound to it.
        case "ChargenbildAnzeigen":
        case "Charge1Aktiv":
        case "Charge2Aktiv":
        case "Charge3Aktiv":
        case "Charge4Aktiv":
        case "Charge5Aktiv":
          OnChanged("ChargenbildAnzeigen");
          break;

        // The only input of KommentarEingabeAnzeigen.
        case "FDAOptionVorhanden":
          OnChanged("KommentarEingabeAnzeigen");
          break;
      }
    }
    #endregion

    #region private methods

    #endregion
    
    #region private fields
    /// <summary>
    /// Filled only by the constructor. The list order is the order of the entries returned by
    /// DatenListe.
    /// </summary>
    private List<MenuEntryData> m_MenuEntryData = new List<MenuEntryData>();

    /// <summary>
    /// Plain descriptor from which DatenListe creates one MenuEntry. The constructor sets every
    /// field for each entry.
    /// </summary>
    private class MenuEntryData
    {
      public Uri bitmapSource;
      public ICommand buttonCommand;
      public String bezeichnungsTextBindingPath = "";
      public String visibilityBindingPath = "";
      /// <summary>
      /// Null until set. A null source would leave the visibility binding without an object to read
      /// the path from.
      /// </summary>
      public object visibilityBindingSource = null;
    }
    #endregion
  }
}
