/*
 * Shows the counter overview screen. Unlike the detail view, its Bild always reports index 0
 * because this control has no Index property.
 */
using System.Windows;
using System.Windows.Controls;
using Renvenia.RenveniaBasics;
using Renvenia.ViewModel;

namespace Renvenia.View
{
    public partial class ZaehlerBildView : UserControl, IFensterTyp
    {
        #region Public properties

        public Bedienbild Bild
        {
            get { return new Bedienbild(Bedienbild.OvBedienBild.ZaehlerPicture, 0); }
        }
        #endregion

        public ZaehlerBildView()
        {
            InitializeComponent();
        }
    }
}
