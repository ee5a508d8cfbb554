// Stand-in für System.Windows.Browser.HtmlPage aus der Silverlight-Laufzeit (die Browserseite, die das
// Plug-in beherbergte). Unter WPF gibt es keine Seite: ihre Adresse ist das erste Kommandozeilenargument
// des Programms (die Adresse des Gerätes); eine Seite namens TestPage schaltet die PC-Simulation ein.
using System;

namespace System.Windows.Browser
{
    public static class HtmlPage
    {
        public static readonly HtmlDocument Document = new HtmlDocument();
        public static readonly HtmlWindow Window = new HtmlWindow();

        /// <summary>true, wenn das Programm mit einer Seitenadresse gestartet wurde</summary>
        public static bool IsEnabled
        {
            get { return Document.DocumentUri != null; }
        }
    }

    public class HtmlDocument
    {
        public Uri DocumentUri { get; set; }
    }

    public class HtmlWindow
    {
        /// <summary>Führt das einzige Skript aus, das das Programm kennt: das Schließen des Fensters</summary>
        public object Eval(string code)
        {
            Application.Current.Shutdown();
            return null;
        }
    }
}
