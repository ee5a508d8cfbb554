/*
 * Implements a push button drawn as a raised rectangle whose content sits in an inner Grid.
 * Pressing the left mouse button on an unlocked button captures the mouse and sinks the button
 * visually. Releasing fires a click only when the pointer is still inside the bounds. A click
 * raises OnRenveniaButtonClicked and then executes Command. An attached Command's CanExecute
 * result drives ButtonGesperrt through CanExecuteChanged.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;

namespace Renvenia.SoltaLor
{
  public class RenveniaButtonElement : RenveniaRechteckElement
  {
    public delegate void RenveniaButtonClicked(Object sender, RenveniaButtonClickedEventArgs e);

    public event RenveniaButtonClicked OnRenveniaButtonClicked;

    /// <summary>
    /// Content is shifted by this many units when pressed, added to Left and Top and subtracted
    /// from Right and Bottom.
    /// </summary>
    private const double m_TextAbsenkung = 1.0;
    /// <summary>
    /// Makes sinking and raising act only on a real change of state, so repeated leave and enter
    /// events never make the margin drift.
    /// </summary>
    private bool m_ButtonAbgesenkt = false;
    /// <summary>
    /// True from an accepted press until the release. Mouse up, leave and enter only react while it
    /// is set.
    /// </summary>
    private bool m_MausButtonGedrueckt = false;

    /// <summary> Identifikator des Buttons, wird im Button-Event-Argument übergeben. Default-Wert ist 0</summary>
    public int ButtonIndex { get; set; }
    /// <summary>
    /// Blocks both pressing and clicking. When a Command is attached, each CanExecuteChanged
    /// overwrites a manually set value.
    /// </summary>
    public bool ButtonGesperrt { get; set; }

    Grid m_ButtonContent = new Grid();

    #region Commanding

    public static readonly DependencyProperty CommandProperty =
        DependencyProperty.Register("Command",
                                    typeof(ICommand),
                                    typeof(RenveniaButtonElement),
                                    new PropertyMetadata(null, new PropertyChangedCallback(OnCommandChanged)));

    public ICommand Command
    {
      get
      {
        return (ICommand)GetValue(CommandProperty);
      }

      set { SetValue(CommandProperty, value); }
    }

    /// <summary>
    /// Moves the CanExecuteChanged subscription from the old command to the new one and evaluates
    /// it at once, so the lock state matches immediately. Setting Command to null leaves
    /// ButtonGesperrt as it was.
    /// </summary>
    private static void OnCommandChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
      RenveniaButtonElement obj = (RenveniaButtonElement)d;
      ICommand oldValue = (ICommand)e.OldValue;
      if (oldValue != null)
      {
        oldValue.CanExecuteChanged -= obj.Command_CanExecuteChanged;
      }

      ICommand newValue = (ICommand)e.NewValue;
      if (newValue != null)
      {
        newValue.CanExecuteChanged += obj.Command_CanExecuteChanged;
        obj.Command_CanExecuteChanged(newValue, new EventArgs());
      }
    }

    private void Command_CanExecuteChanged(object sender, EventArgs e)
    {
      // Falls back to the Command property when the event's sender is not an ICommand.
      ICommand command = sender as ICommand ?? this.Command;
      if (command.CanExecute(this.CommandParameter))
      {
        this.ButtonGesperrt = false;
      }
      else
      {
        this.ButtonGesperrt = true;
      }
    }

    /// <summary>
    /// No change callback is registered, so a new parameter is only checked against CanExecute on
    /// the command's next CanExecuteChanged.
    /// </summary>
    public static readonly DependencyProperty CommandParameterProperty =
    DependencyProperty.Register("CommandParameter",
                                typeof(object),
                                typeof(RenveniaButtonElement),
                                null);

    public object CommandParameter
    {
      get
      {
        return GetValue(CommandParameterProperty);
      }

      set { SetValue(CommandParameterProperty, value); }
    }

    #endregion

    #region Konstruktor

    public RenveniaButtonElement()
    {
      // base.Add is needed because this class's Add puts elements into m_ButtonContent, and
      // calling it here would add the grid to itself.
      base.Add(m_ButtonContent);
      RenveniaRahmenArt = RenveniaRahmenElement.RenveniaBorderStyle.RAISED;
      this.Fill = RenveniaWindow.FarbeFensterHintergrund;
      ButtonGesperrt = false;
      this.MouseLeftButtonDown += new MouseButtonEventHandler(RenveniaButtonElement_MouseLeftButtonDown);
      this.MouseLeftButtonUp += new MouseButtonEventHandler(RenveniaButtonElement_MouseLeftButtonUp);
      this.MouseLeave += new MouseEventHandler(RenveniaButtonElement_MouseLeave);
      this.MouseEnter += new MouseEventHandler(RenveniaButtonElement_MouseEnter);
    }

    #endregion

    #region OnMessage

    public override int Message(RenveniaMessage NeueMessage)
    {
      return base.Message(NeueMessage);
    }

    #endregion

    #region Add

    /// <summary> überladene add methode die verhindert das renvenia-windows in renvenia-buttons gesetzt werden,
    /// weil dies sonst systemseitig zum Absturz führen würde </summary>
    public override void Add(UIElement Element)
    {
      if (Element.GetType().IsSubclassOf(typeof(RenveniaWindow)))
      {
        throw new NeverAddRenveniaWindowException();
      }
      // Every child goes into the inner grid, so it moves with the press offset.
      m_ButtonContent.Children.Add(Element);
    }

    #endregion

    #region ReaktionAufButtonKlick

    /// <summary> Diese Methode soll im abgeleiteten Button überschrieben werden, um eine Reaktion auf das setzen zu implementieren </summary>
    protected virtual void ReaktionAufButtonKlick()
    {
      RenveniaButtonClickedEventArgs eventArgs;
      // Checked again at click time because the lock can change between press and release.
      // Subscribers are notified before the command runs.
      if (ButtonGesperrt == false)
      {
        eventArgs = new RenveniaButtonClickedEventArgs("Button wurde gedrückt", ButtonIndex);
        if (OnRenveniaButtonClicked != null)
        {
          OnRenveniaButtonClicked(this, eventArgs);
        }
        if (Command != null)
        {
          Command.Execute(CommandParameter);
        }
      }
    }

    #endregion

    #region Absenkung Anzeigeregion

    /// <summary>
    /// The border style changes only when it is RAISED, but the content offset is applied for every
    /// style. A margin of 0 becomes (1,1,-1,-1).
    /// </summary>
    private void optischAbsenken()
    {
      if (m_ButtonAbgesenkt == false)
      {
        if (RenveniaRahmenArt == RenveniaRahmenElement.RenveniaBorderStyle.RAISED)
        {
          RenveniaRahmenArt = RenveniaRahmenElement.RenveniaBorderStyle.RECESSED;
        }
        Thickness margin = m_ButtonContent.Margin;
        margin.Left = margin.Left + m_TextAbsenkung;
        margin.Top = margin.Top + m_TextAbsenkung;
        margin.Right = margin.Right - m_TextAbsenkung;
        margin.Bottom = margin.Bottom - m_TextAbsenkung;
        m_ButtonContent.Margin = margin;
        m_ButtonAbgesenkt = true;
      }
    }

    /// <summary>
    /// The exact inverse of optischAbsenken, restoring the margin and a RECESSED border.
    /// </summary>
    private void optischAnheben()
    {
      if (m_ButtonAbgesenkt == true)
      {
        if (RenveniaRahmenArt == RenveniaRahmenElement.RenveniaBorderStyle.RECESSED)
        {
          this.RenveniaRahmenArt = RenveniaRahmenElement.RenveniaBorderStyle.RAISED;
        }
        Thickness margin = m_ButtonContent.Margin;
        margin.Left = margin.Left - m_TextAbsenkung;
        margin.Top = margin.Top - m_TextAbsenkung;
        margin.Right = margin.Right + m_TextAbsenkung;
        margin.Bottom = margin.Bottom + m_TextAbsenkung;
        m_ButtonContent.Margin = margin;

        m_ButtonAbgesenkt = false;
      }
    }

    #endregion

    #region MouseActions

    void RenveniaButtonElement_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
    {
      if (ButtonGesperrt == false)
      {
        UIElement TargetObject = (UIElement)sender;
        m_MausButtonGedrueckt = true;
        optischAbsenken();
        // Capturing the mouse ensures the matching button-up reaches this element even when the
        // pointer has moved off it.
        TargetObject.CaptureMouse();
      }
    }

    void RenveniaButtonElement_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
    {
      if (m_MausButtonGedrueckt == true)
      {
        UIElement TargetObject = (UIElement)sender;
        m_MausButtonGedrueckt = false;
        TargetObject.ReleaseMouseCapture();
        optischAnheben();
        Point mousePos = e.GetPosition(this);
        Rect KlickRect = new Rect(0.0, 0.0, ActualWidth, ActualHeight);
        // The position is taken relative to this element, so releasing outside 0..ActualWidth by
        // 0..ActualHeight cancels the click.
        if (KlickRect.Contains(mousePos))
        {
          ReaktionAufButtonKlick();
        }
      }
    }

    void RenveniaButtonElement_MouseLeave(object sender, MouseEventArgs e)
    {
      // The pressed flag stays set, so moving back over the button sinks it again through
      // MouseEnter.
      if (m_MausButtonGedrueckt == true)
      {
        optischAnheben();
      }
    }

    void RenveniaButtonElement_MouseEnter(object sender, MouseEventArgs e)
    {
      if (m_MausButtonGedrueckt == true)
      {
        optischAbsenken();
      }
    }

    #endregion

  }
}
