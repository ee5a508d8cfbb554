/*
 * Builds a menu of five batch-picture entries and controls which of them are shown. The
 * constructor creates a ChargenBildNavigationsModel, registers it with AddModelToKommunikation,
 * and adds five descriptors, each with a DynamicOpenViewCommand for index 0 to 4 and a label path
 * "Chargenbild<N>Name.Wert". DatenListe turns each descriptor into a MenuEntry. Its label binds
 * one-way to Model, and its visibility binds one-way to this view model's Chargenbild<N>Vorhanden
 * property, which maps a model bool to Visible or Collapsed. Model changes named
 * "Chargenbild<digit>Vorhanden" are re-raised under the same name here, so those visibility
 * bindings update. Pressing an entry queues a command from OpenViewCommandFactory on
 * CommandProzessor.Instance.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Data;
using System.Windows.Input;
using Renvenia.Command;
using Renvenia.RenveniaBasics;
using static Renvenia.RenveniaBasics.Bedienbild;
using Renvenia.FenroLix;
using Renvenia.Model;
using Renvenia.View;
using System.Collections;

namespace Renvenia.ViewModel
{
  public class ChargenMenuViewModel : ViewModelBase
  {
    #region private properties

    private ChargenBildNavigationsModel m_ChargenBildNavigationsModel;

    #endregion

    #region public methods

    public ChargenMenuViewModel()
    {
      m_ChargenBildNavigationsModel = new ChargenBildNavigationsModel(RenveniaDeviceModultabelle.ModulAdresseLs600);
      AddModelToKommunikation(m_ChargenBildNavigationsModel);

      // The loop value is passed by value into each command, so the commands hold 0 to 4. Labels
      // are 1-based: i = 0 gives "Chargenbild1Name.Wert".
      for(int i = 0; i < 5; i++)
      {
        m_MenuEntryData.Add(
          new MenuEntryData()
          {
            buttonCommand = new DynamicOpenViewCommand(i),
            bezeichnungsTextBindingPath = "Chargenbild" + (i+1) + "Name.Wert"
          }
        );

      }      
    }

    #endregion

    #region public properties

    public ChargenBildNavigationsModel Model
    {
      get { return m_ChargenBildNavigationsModel; }
    }

    /// <summary>
    /// Example: "Chargenbild3Vorhanden" captures "3" and raises "Chargenbild3Vorhanden" on this
    /// view model. The pattern takes exactly one digit, so only indexes 0 to 9 can match.
    /// Conversion errors are logged and otherwise ignored.
    /// </summary>
    protected override void ModelPropertyChangedRoutedEvent(object sender, PropertyChangedEventArgs evntArg)
    {
      Regex reg = new Regex(@"Chargenbild(?<Index>\d)Vorhanden");
      Match result = reg.Match(evntArg.PropertyName);
      if (result.Success)
      {
        try
        {
          int index = Convert.ToInt32(result.Groups["Index"].Value);
          OnChanged("Chargenbild" + index + "Vorhanden");
        }
        catch (FormatException e)
        {
          Logger.Debug(e.Message);
        }
        catch (OverflowException e)
        {
          Logger.Debug(e.Message);
        }
      }

      return;
    }

    /// <summary>
    /// modelIndex is 0-based (0 maps to Chargenbild1Vorhanden). Values outside 0 to 4 throw
    /// IndexOutOfRangeException from the array access.
    /// </summary>
    public Visibility getChargenBildVisibility(int modelIndex)
    {
      RenveniaIdWertPaar[] idList = new[]
      {
        Model.Chargenbild1Vorhanden, Model.Chargenbild2Vorhanden, Model.Chargenbild3Vorhanden,
        Model.Chargenbild4Vorhanden, Model.Chargenbild5Vorhanden,
      };

      bool isVisible = idList[modelIndex].bWert;
      return isVisible ? Visibility.Visible : Visibility.Collapsed;
    }

    public Visibility Chargenbild1Vorhanden
    {
      get { return getChargenBildVisibility(0); }
    }
    public Visibility Chargenbild2Vorhanden
    {
      get { return getChargenBildVisibility(1); }
    }
    public Visibility Chargenbild3Vorhanden
    {
      get { return getChargenBildVisibility(2); }
    }
    public Visibility Chargenbild4Vorhanden
    {
      get { return getChargenBildVisibility(3); }
    }
    public Visibility Chargenbild5Vorhanden
    {
      get { return getChargenBildVisibility(4); }
    }

    public IEnumerable DatenListe
    {
      get
      {
        List<MenuEntry> menuEntries = new List<MenuEntry>();

        foreach (MenuEntryData menuEntryData in m_MenuEntryData)
        {
          // The descriptor's position in the list gives the 1-based property name below. Position
          // 2 binds "Chargenbild3Vorhanden".
          int modelIndex = m_MenuEntryData.IndexOf(menuEntryData);
          MenuEntry menuEntry = new MenuEntry();          
          menuEntry.ButtonCommand = menuEntryData.buttonCommand;
          Binding bezeichnungsTextBinding = new Binding(menuEntryData.bezeichnungsTextBindingPath);
          bezeichnungsTextBinding.Mode = BindingMode.OneWay;
          bezeichnungsTextBinding.Source = Model;
          menuEntry.SetBinding(MenuEntry.BezeichnungsTextProperty, bezeichnungsTextBinding);

          String bindingPath = "Chargenbild"+(modelIndex+1)+"Vorhanden";
          Binding vorhandenBinding = new Binding(bindingPath);
          vorhandenBinding.Mode = BindingMode.OneWay;
          // Binds to this view model rather than Model, because the Visibility-typed properties
          // live here. No converter is needed.
          vorhandenBinding.Source = this;
          
          menuEntry.SetBinding(UIElement.VisibilityProperty, vorhandenBinding);

          menuEntries.Add(menuEntry);
        }
        
        return menuEntries;
      }
    }


    #endregion

    #region protected/internal methods

    #endregion

    #region private methods

    #endregion

    #region private fields
    private List<MenuEntryData> m_MenuEntryData = new List<MenuEntryData>();

    private class MenuEntryData
    {
      public ICommand buttonCommand;
      public String bezeichnungsTextBindingPath = "";
    }

    /// <summary>
    /// Command that opens the batch picture for one fixed index.
    /// </summary>
    public class DynamicOpenViewCommand : ICommand
    {
      #region public methods

      public DynamicOpenViewCommand(int index)
      {
        m_Index = index;
      }
      #endregion

      #region ICommand Members

      public event EventHandler CanExecuteChanged;

      public void Execute(object parameter)
      {
        // If the factory returns null, nothing is queued and the click has no effect.
        ICommand command = OpenViewCommandFactory.generate(OvBedienBild.ChargenPicture, m_Index);
        if (command != null)
          CommandProzessor.Instance.addCommand(command);
      }

      public bool CanExecute(object parameter)
      {
        // The command is always enabled, whatever the parameter.
        return true;
      }

      /// <summary>
      /// Lets callers force the UI to query CanExecute again. Nothing happens if no handler is
      /// attached.
      /// </summary>
      public void Invalidate()
      {
        // raise the event so the UI knows to reexamine the comand states
        if (CanExecuteChanged != null)
        {
          CanExecuteChanged(this, new EventArgs());
        }
      }

      #endregion ICommand Members

      #region private fields

      private int m_Index;

      #endregion

    }
    #endregion
  
  }
}
