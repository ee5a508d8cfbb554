/*
 * A status bar control whose dependency properties are set by the hosting view. Their change
 * callbacks either hide parts of the bar or push values into the StatusleisteViewModel kept in the
 * control's resources under "StatusleisteViewModelDataSource". If that resource is missing or has
 * another type, the forwarded values are dropped. Two drop-down menus, one for status and one for
 * time, are toggled by their buttons so that at most one of them is open after a toggle. The alarm
 * list button opens nothing directly; it hands an OpenAlarmViewCommand to the shared
 * CommandProzessor instance.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Renvenia.Command;
using Renvenia.ViewModel;
using Extern.KonfigSystemIO;

namespace Renvenia.View
{
  public partial class StatusleisteView : UserControl
  {
    public StatusleisteView()
    {
      InitializeComponent();
    }

    #region Dependency Properties

    /// <summary>
    /// TitelText has no change callback, so nothing in this class reacts when it is set.
    /// </summary>
    public static readonly DependencyProperty TitelTextProperty =
        DependencyProperty.Register(
            "TitelText",
            typeof(string),
            typeof(StatusleisteView),
            new PropertyMetadata(""));

    public string TitelText
    {
      get { return (string)GetValue(TitelTextProperty); }
      set { SetValue(TitelTextProperty, value); }
    }

    /// <summary>
    /// The default of true allows the drop-down menus to open; only a change to false triggers the
    /// callback below.
    /// </summary>
    public static readonly DependencyProperty DetailDownMenusAusklappbarProperty =
        DependencyProperty.Register(
            "DetailDownMenusAusklappbar",
            typeof(bool),
            typeof(StatusleisteView),
            new PropertyMetadata(true, DetailDownMenusAusklappbarChanged));

    public bool DetailDownMenusAusklappbar
    {
      get { return (bool)GetValue(DetailDownMenusAusklappbarProperty); }
      set { SetValue(DetailDownMenusAusklappbarProperty, value); }
    }

    /// <summary>
    /// Only false is acted on, by collapsing both menus. Setting the property back to true shows
    /// nothing; the menus stay collapsed until a button toggles one of them.
    /// </summary>
    private static void DetailDownMenusAusklappbarChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
    {
      StatusleisteView view = sender as StatusleisteView;
      bool isAusklappbar = (bool)e.NewValue;
      if (!isAusklappbar)
      {
        view.TimeDetailDownMenu.Visibility = Visibility.Collapsed;
        view.StatusDetailDownMenu.Visibility = Visibility.Collapsed;
      }
    }

    /// <summary>
    /// This does nothing while DetailDownMenusAusklappbar is false. An open menu is closed; a
    /// closed menu is opened and the other one is collapsed. For example, with the status menu
    /// open, a click on the time button opens the time menu and collapses the status menu.
    /// </summary>
    private void toggleDetailDownMenuVisibility(UIElement downMenu)
    {
      if (DetailDownMenusAusklappbar)
      {
        if (downMenu.Visibility == Visibility.Visible)
        {
          downMenu.Visibility = Visibility.Collapsed;
        }
        else
        {
          downMenu.Visibility = Visibility.Visible;
          // Any element other than StatusDetailDownMenu is treated as the time menu, so the status
          // menu is the one collapsed in that case.
          if(downMenu.Equals(StatusDetailDownMenu))
          {
            TimeDetailDownMenu.Visibility = Visibility.Collapsed;
          }
          else
          {
            StatusDetailDownMenu.Visibility = Visibility.Collapsed;
          }
        }
      }      
    }

    public static readonly DependencyProperty KeinAlarmlistButtonProperty =
        DependencyProperty.Register(
            "KeinAlarmlistButton",
            typeof(bool),
            typeof(StatusleisteView),
            new PropertyMetadata(false, KeinAlarmlistButtonPropertyChanged));

    public bool KeinAlarmlistButton
    {
      get { return (bool)GetValue(KeinAlarmlistButtonProperty); }
      set { SetValue(KeinAlarmlistButtonProperty, value); }
    }

    /// <summary>
    /// Only true is acted on: the alarm list button, its separator and the status button are
    /// collapsed. Resetting the property to false does not make them visible again.
    /// </summary>
    private static void KeinAlarmlistButtonPropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
    {
      StatusleisteView view = sender as StatusleisteView;
      bool isKeinAlarmlistButton = (bool)e.NewValue;
      if (isKeinAlarmlistButton)
      {
        view.AlarmListButton.Visibility = Visibility.Collapsed;
        view.Trennstrich1.Visibility = Visibility.Collapsed;
        view.StatusanzeigeButton.Visibility = Visibility.Collapsed;
      }
    }

    public static readonly DependencyProperty KeinenAlarmZeigenProperty =
        DependencyProperty.Register(
            "KeinenAlarmZeigen",
            typeof(bool),
            typeof(StatusleisteView),
            new PropertyMetadata(false, KeinenAlarmZeigenPropertyChanged));

    public bool KeinenAlarmZeigen
    {
      get { return (bool)GetValue(KeinenAlarmZeigenProperty); }
      set { SetValue(KeinenAlarmZeigenProperty, value); }
    }

    /// <summary>
    /// The new value is copied into the view model only when the resource lookup returns a
    /// StatusleisteViewModel; otherwise the change has no effect beyond the property itself.
    /// </summary>
    private static void KeinenAlarmZeigenPropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
    {
      StatusleisteView view = sender as StatusleisteView;
      bool isKeinenAlarmZeigen = (bool)e.NewValue;
      StatusleisteViewModel vm = view.Resources["StatusleisteViewModelDataSource"] as StatusleisteViewModel;
      if (vm != null)
      {
        // Die ViewModel Eigenschaft hängt von der des UserControls ab.
        // Daher muss beim neuen Wert der View-Eigenschaft das Property im ViewModel manuell angestoßen werden.
        vm.KeinenAlarmZeigen = isKeinenAlarmZeigen;
      }
    }


    private void AlarmlisteButton_Click(object sender, RoutedEventArgs e)
    {
      CommandProzessor.Instance.addCommand(new OpenAlarmViewCommand());
    }

    private void StatusanzeigeButton_Click(object sender, RoutedEventArgs e)
    {
      toggleDetailDownMenuVisibility(StatusDetailDownMenu);
    }

    private void UhrzeitButton_Click(object sender, RoutedEventArgs e)
    {
      toggleDetailDownMenuVisibility(TimeDetailDownMenu);
    }

    /// <summary>
    /// NameAktiveGruppe and GruppenStatus below have no change callbacks and only hold values for
    /// the control.
    /// </summary>
    public static readonly DependencyProperty NameAktiveGruppeProperty =
        DependencyProperty.Register(
            "NameAktiveGruppe",
            typeof(string),
            typeof(StatusleisteView),
            new PropertyMetadata(""));

    public string NameAktiveGruppe
    {
      get { return (string)GetValue(NameAktiveGruppeProperty); }
      set { SetValue(NameAktiveGruppeProperty, value); }
    }

    public static readonly DependencyProperty GruppenStatusProperty =
        DependencyProperty.Register(
            "GruppenStatus",
            typeof(string),
            typeof(StatusleisteView),
            new PropertyMetadata(""));

    public string GruppenStatus
    {
      get { return (string)GetValue(GruppenStatusProperty); }
      set { SetValue(GruppenStatusProperty, value); }
    }

    /// <summary>
    /// The default _keinbtr takes the default branch of the switch, but a callback fires only on a
    /// change, so the icons are left untouched until another mode is set.
    /// </summary>
    public static readonly DependencyProperty GruppenBetriebsartProperty =
        DependencyProperty.Register(
            "GruppenBetriebsart",
            typeof(Extern.KonfigSystemIO.SystemIO.TBetrArt),
            typeof(StatusleisteView),
            new PropertyMetadata(Extern.KonfigSystemIO.SystemIO.TBetrArt._keinbtr, GruppenBetriebsartPropertyChanged));

    public Extern.KonfigSystemIO.SystemIO.TBetrArt GruppenBetriebsart
    {
      get { return (Extern.KonfigSystemIO.SystemIO.TBetrArt)GetValue(GruppenBetriebsartProperty); }
      set { SetValue(GruppenBetriebsartProperty, value); }
    }

    private static void GruppenBetriebsartPropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
    {
      StatusleisteView view = sender as StatusleisteView;

      // Jede Betriebsart entspricht nur einem Wert. 
      // jetzt wird der neue Wert der Betriebsart in eine Properties aufgeteilt, die im ViewModel in Rekordsymbole umgewandelt werden.
      StatusleisteViewModel vm = view.Resources["StatusleisteViewModelDataSource"] as StatusleisteViewModel;
      if (vm != null)
      {
        // Each of the three handled modes makes exactly one recorder icon visible and collapses
        // the other two. For example, _zeitbtr shows only the time icon. _keinbtr and any unlisted
        // value hide all three.
        switch((SystemIO.TBetrArt)e.NewValue)
        {
          case SystemIO.TBetrArt._normalbtr:
            vm.RecorderNormalIconVisibility = Visibility.Visible;
            vm.RecorderTimeIconVisibility = Visibility.Collapsed;
            vm.RecorderEventIconVisibility = Visibility.Collapsed;
            break;

          case SystemIO.TBetrArt._zeitbtr:
            vm.RecorderNormalIconVisibility = Visibility.Collapsed;
            vm.RecorderTimeIconVisibility = Visibility.Visible;
            vm.RecorderEventIconVisibility = Visibility.Collapsed;
            break;

          case SystemIO.TBetrArt._ereignisbtr:
            vm.RecorderNormalIconVisibility = Visibility.Collapsed;
            vm.RecorderTimeIconVisibility = Visibility.Collapsed;
            vm.RecorderEventIconVisibility = Visibility.Visible;
            break;

          default:
            vm.RecorderNormalIconVisibility = Visibility.Collapsed;
            vm.RecorderTimeIconVisibility = Visibility.Collapsed;
            vm.RecorderEventIconVisibility = Visibility.Collapsed;
            break;
        }        
      }
    }

    #endregion
  }
}
