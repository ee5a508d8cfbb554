using System;
using System.Windows;
using System.Windows.Browser;

namespace Ls600OnlineVisualisierung
{
    /// <summary>
    /// Einstieg des Programms: zeigt die MainPage in einem Fenster. Das erste Argument ist die Adresse
    /// der Seite, von der Silverlight das Programm lud, also die Adresse des Gerätes.
    /// </summary>
    public partial class App : Application
    {
        private void Application_Startup(object sender, StartupEventArgs e)
        {
            // With no argument the document address stays as Silverlight set it.
            if (e.Args.Length > 0)
            {
                // This is set before MainPage is built, and a string that is no absolute address
                // makes new Uri throw.
                HtmlPage.Document.DocumentUri = new Uri(e.Args[0]);
            }

            MainWindow = new Window { Title = "LS600 Online-Visualisierung", Width = 680, Height = 540 };
            MainWindow.Content = new MainPage();
            MainWindow.Show();
        }
    }
}
