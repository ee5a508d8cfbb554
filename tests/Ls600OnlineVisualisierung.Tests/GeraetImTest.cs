using System;
using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Extern.Zugriffsfunktionen;
using Ls600Geraet;
using Renvenia.RenveniaBasics;
using Renvenia.RenveniaKommunikation;

namespace Ls600OnlineVisualisierung.Tests
{
    /// <summary>
    /// Der Geräte-Stand-in im Testprozess auf einem freien Port von 127.0.0.1, verbunden wie InitState es tut:
    /// Gerätemodul 2 in der Modultabelle, Kommunikationsverwaltung und Ethernet-Kommunikation in ihren Threads.
    /// Beide dürfen nur einmal je Prozess bestehen, deshalb teilen sich alle Tests diese Verbindung.
    /// </summary>
    public static class GeraetImTest
    {
        /// <summary>
        /// Test classes may run in parallel. The lock makes sure only one device and one pair of
        /// worker threads is ever created.
        /// </summary>
        private static readonly object s_Sperre = new object();
        private static Geraet s_Geraet;
        private static RenveniaKommunikationEthernet s_Ethernet;

        /// <summary>Das verbundene Gerät; Setzen eines Wertes wirkt wie eine Eingabe am Gerät</summary>
        public static Geraet Geraet
        {
            // Any access connects first, so tests need not call Verbinden themselves.
            get { Verbinden(); return s_Geraet; }
        }

        public static RenveniaKommunikationEthernet Ethernet
        {
            get { Verbinden(); return s_Ethernet; }
        }

        public static int FreierPort()
        {
            // Port 0 lets the system choose a free port. The listener is stopped again so the
            // caller can bind that port.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        public static void Verbinden()
        {
            lock (s_Sperre)
            {
                // Once connected, everything stays up for the rest of the process; nothing here
                // tears it down.
                if (s_Geraet != null)
                {
                    return;
                }
                int port = FreierPort();
                s_Geraet = new Geraet();
                s_Geraet.Start(port);

                // The device is started before the module points at its port.
                RenveniaModultabelle.Instance.addModul(new RenveniaModul(2, 0x0AC7D8, "", new Uri("http://127.0.0.1:" + port + "/"), 2, 5, Zugriffsfunktionen.isDeviceProzesswert));

                RenveniaKommunikationsVerwaltung verwaltung = new RenveniaKommunikationsVerwaltung();
                // Background threads do not keep the test process alive once the tests end.
                new Thread(verwaltung.WorkThreat) { IsBackground = true }.Start();
                s_Ethernet = new RenveniaKommunikationEthernet(verwaltung);
                new Thread(s_Ethernet.WorkThreat) { IsBackground = true }.Start();
            }
        }

        /// <summary>Wartet, bis die Bedingung gilt, höchstens 10 s</summary>
        public static bool Warten(Func<bool> bedingung)
        {
            Stopwatch uhr = Stopwatch.StartNew();
            // The condition is checked before the first sleep, so a condition that already holds
            // returns at once. Returns false after 10 s instead of throwing; callers assert on the
            // result.
            while (!bedingung())
            {
                if (uhr.Elapsed > TimeSpan.FromSeconds(10))
                {
                    return false;
                }
                Thread.Sleep(20);
            }
            return true;
        }
    }
}
