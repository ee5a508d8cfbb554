/*
 * Single shared instance that answers environment questions: whether the app runs under a debugger
 * or from a test page, which version the executing assembly carries, and which brush to use for
 * debug coloring. The version property parses the assembly's full name on every read and feeds the
 * four numbers into RenveniaVersionsNummer. isOnlineVisualisierungFreigegeben and DebugColor build
 * on these properties.
 */
using System;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Browser;
using System.Windows.Media;

namespace Renvenia.RenveniaBasics
{
    public class SystemProvider
    {
        public static readonly SystemProvider Instance = new SystemProvider();

        private SystemProvider()
        {
        }

        /// <summary>
        /// Liefert <code>true</code>, wenn das Debugging aktiv oder die Bedienung im
        /// Browser mit dem Testwebseite TestPage.html erfolgt, sonst <code>false</code>.
        /// </summary>
        public bool PcSimulationAktiv
        {
            get
            {
                if (System.Diagnostics.Debugger.IsAttached)
                    return true;
                else if (HtmlPage.IsEnabled)
                {
                    Uri pageUri = HtmlPage.Document.DocumentUri;
                    // Only the path part of the hosting page's address is checked, so any page
                    // whose path contains TestPage counts.
                    if (pageUri.AbsolutePath.Contains("TestPage"))
                        return true;
                    else return false;
                }
                else return false;
            }
        }

        /// <summary>
        /// Liefert den Freigabestatus der Softwareversion
        /// </summary>
        public bool isOnlineVisualisierungFreigegeben
        {
            get { return SoftwareVersionOnlineVisualisierung.IsFreigabeversion; }
        }

        /// <summary>
        /// Liefert die im Assemblynamen hinterlegte Versionsnummer als RenveniaVersionsNummer
        /// </summary>
        public RenveniaVersionsNummer SoftwareVersionOnlineVisualisierung
        {
            get
            {
                int[] m_DeviceVersion = new int[4];

                //Versionsnummer aus Executing-Assembly-String extrahieren
                string m_StrVersion = Assembly.GetExecutingAssembly().FullName;

                Regex m_RegExVersion = new Regex(@"(?<=Version=)([0-9]{1,3}\.[0-9]{1,3}\.[0-9]{1,3}\.[0-9]{1,3})");
                Match m_Match = m_RegExVersion.Match(m_StrVersion);

                if (m_Match.Success)
                {
                    string[] arrStrVersionParts = m_Match.Value.Split(new char[] { '.' });

                    for (int x = 0; x < arrStrVersionParts.Length; x++)
                    {
                        try
                        {
                            m_DeviceVersion[x] = Convert.ToInt32(arrStrVersionParts[x]);
                        }
                        catch (FormatException) { m_DeviceVersion[x] = 0; }
                    }
                }
                else throw new NotSupportedException("Keine gültige Softwareversionsnummer gefunden!");
                return new RenveniaVersionsNummer(m_DeviceVersion[0], m_DeviceVersion[1], m_DeviceVersion[2], m_DeviceVersion[3]);
            }
        }

        public System.Windows.Media.Brush DebugColor
        {
            get
            {
                // In simulation each read yields a newly drawn random color; otherwise the brush
                // is black.
                if (PcSimulationAktiv == true)
                {
                    return (new RandomColorBrush().Brush);
                }
                else
                {
                    return (new SolidColorBrush(Colors.Black));
                }
            }
        }
    }
}
