using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.Windows.Media.Imaging;

namespace Renvenia.SoltaLor
{
  public class RenveniaBitmapButtonElement : RenveniaButtonElement
  {
    #region Lokale Instanzviariable

    private RenveniaBitmapElement m_EmbeddetBitmap = new RenveniaBitmapElement();
    private FrameworkElement m_ReferenzBildQuelle = null;

    #endregion

    #region Konstruktor

    public RenveniaBitmapButtonElement()
      : base()
    {
      // The embedded bitmap has no frame or fill and stays centred, so the button's own look shows
      // around it.
      m_EmbeddetBitmap.RenveniaRahmenArt = RenveniaRahmenElement.RenveniaBorderStyle.NONE;
      m_EmbeddetBitmap.Fill = null;
      m_EmbeddetBitmap.HorizontalAlignment = HorizontalAlignment.Center;
      m_EmbeddetBitmap.VerticalAlignment = VerticalAlignment.Center;
      this.Add(m_EmbeddetBitmap);
    }

    #endregion

    #region OnMessage

    public override int Message(RenveniaMessage NeueMessage)
    {
      int ret = 0;
      switch (NeueMessage.Type)
      {
      }
      ret = base.Message(NeueMessage);
      return ret;
    }

    #endregion

    #region Builder

    /// <summary> Set the BitmapSource for the Background (overload) </summary>
    public void BildQuelle(Uri UrlBildQuelle)
    {
      // The Uri overload leaves m_ReferenzBildQuelle unchanged, so GetBildQuelle only returns
      // elements set through the FrameworkElement overload.
      m_EmbeddetBitmap.BildQuelle( UrlBildQuelle );
    }

    /// <summary> Set the BitmapSource for the Background (overload) </summary>
    public void BildQuelle(FrameworkElement XamlBild)
    {
      m_EmbeddetBitmap.Add(XamlBild);
      m_ReferenzBildQuelle = XamlBild;
    }

    /// <summary> Liefert das Bild, welches als Bildquelle gesetzt wurde (XAML- oder Bitmapelement)</summary>
    public FrameworkElement GetBildQuelle()
    {
      return m_ReferenzBildQuelle;
    }

    /// <summary> Löschen des Bildes, welches dem Renvenia-Bitmap-Button-Element zugewisen wurde </summary>
    public void BildLoeschen()
    {
      // Clears the displayed image and the stored reference together, so GetBildQuelle returns
      // null afterwards.
      m_EmbeddetBitmap.BildLoeschen();
      m_ReferenzBildQuelle = null;
    }

    #endregion

  }
}
