// Stand-in für Mitglieder der Silverlight-Laufzeit, die WPF unter anderem Namen oder gar nicht hat:
// Application.RootVisual, Application.Host.Source, DesignerProperties.IsInDesignTool,
// Deployment.Current.Dispatcher und BitmapImage.SetSource(Stream).
using System.IO;
using System.Windows.Browser;
using System.Windows.Interop;
using System.Windows.Media.Imaging;
using System.Windows.Threading;

namespace System.Windows
{
    public static class SilverlightErweiterungen
    {
        extension(Application application)
        {
            /// <summary>Der Inhalt des Hauptfensters (die MainPage)</summary>
            public UIElement RootVisual
            {
                get { return application.MainWindow == null ? null : application.MainWindow.Content as UIElement; }
            }

            public SilverlightHost Host
            {
                get { return new SilverlightHost(); }
            }
        }

        /// <summary>Dekodiert sofort wie unter Silverlight: vorher hätte das Bild die Größe 1×1</summary>
        public static void SetSource(this BitmapImage image, Stream stream)
        {
            MemoryStream kopie = new MemoryStream();
            stream.CopyTo(kopie);
            kopie.Position = 0;
            image.BeginInit();
            image.CacheOption = BitmapCacheOption.OnLoad;
            image.StreamSource = kopie;
            image.EndInit();
        }
    }

    public class Deployment
    {
        public static readonly Deployment Current = new Deployment();

        public Dispatcher Dispatcher
        {
            get { return Application.Current.Dispatcher; }
        }
    }
}

namespace System.Windows.Interop
{
    /// <summary>Der Host des Plug-ins; Source ist die Adresse, von der das Programm geladen wurde</summary>
    public class SilverlightHost
    {
        public Uri Source
        {
            get { return HtmlPage.Document.DocumentUri; }
        }
    }
}

/// <summary>
/// Eigene Klasse im globalen Namensraum: so finden alle Aufrufer das Mitglied, und Modelle laden sie
/// ohne die WPF-Oberflächenbibliotheken
/// </summary>
public static class DesignerPropertiesErweiterung
{
    extension(System.ComponentModel.DesignerProperties)
    {
        public static bool IsInDesignTool
        {
            get { return System.ComponentModel.LicenseManager.UsageMode == System.ComponentModel.LicenseUsageMode.Designtime; }
        }
    }
}
