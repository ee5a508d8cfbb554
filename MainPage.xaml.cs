/*
 * Code-behind for the main page; its button handler empties the local file store through
 * FileSystemHandler and then asks the browser, through script, to close the window.
 */
using System;
using System.Windows.Controls;
using System.Windows.Browser;
using Renvenia.RenveniaBasics;

namespace Ls600OnlineVisualisierung
{
    public partial class MainPage : UserControl
    {
        public MainPage()
        {
            InitializeComponent();            
        }

        private void isoStoreLoeschenButton_OnRenveniaButtonClicked(object sender, EventArgs e)
        {
            // Clearing comes first, so the store is emptied even when closing the window fails.
            FileSystemHandler.Instance.clear();
            try
            {
                HtmlPage.Window.Eval("window.close()");
            }
            catch (System.InvalidOperationException)
            {
                // When the script call throws, the user is only asked via the logger to restart.
                Renvenia.FenroLix.Logger.Error("Bitte neu starten!");
            }            
        }
    }
}
