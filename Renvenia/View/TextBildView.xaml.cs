/*
 * A text picture view that reports its window type through IFensterTyp. Its Index dependency
 * property is copied into the TextBildViewModel held in its resources, and Bild describes the view
 * as a text picture together with that same index.
 */
using System;
using System.Windows;
using System.Windows.Automation;
using System.Windows.Automation.Peers;
using System.Windows.Controls;
using Renvenia.RenveniaBasics;
using Renvenia.Command;
using Renvenia.ViewModel;

namespace Renvenia.View
{
  public partial class TextBildView : UserControl, IFensterTyp
  {
    public TextBildView()
    {
      InitializeComponent();     
    }

    /// <summary>
    /// The default of 0 does not run IndexChanged, so the view model's BildIndex receives a value
    /// only once Index changes.
    /// </summary>
    public static readonly DependencyProperty IndexProperty =
        DependencyProperty.Register(
            "Index",
            typeof(int),
            typeof(TextBildView),
            new PropertyMetadata(0, IndexChanged));

    public int Index
    {
      get { return (int)GetValue(IndexProperty); }
      set { SetValue(IndexProperty, value); }
    }

    private static void IndexChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
    {
      TextBildView view = sender as TextBildView;
      int neuerindex = (int)e.NewValue;
      TextBildViewModel vm = view.Resources["TextBildViewModelDataSource"] as TextBildViewModel;
      if (vm != null)
      {
        // Die ViewModel Eigenschaft hängt von der des UserControls ab.
        // Daher muss beim neuen Wert der View-Eigenschaft das Property im ViewModel manuell angestoßen werden.
        vm.BildIndex = neuerindex;
      }
    }

    /// <summary>
    /// Each read creates a new Bedienbild from the current Index, so later changes to Index are
    /// reflected in the next read.
    /// </summary>
    public Bedienbild Bild
    {
      get { return new Bedienbild(Bedienbild.OvBedienBild.TextPicture, Index); }
    }
  }
}
