// Stand-in für das Gerät LS600 (papierloser Schreiber), mit dem die Online-Visualisierung über HTTP spricht.
// Es beantwortet die Anfragen des Programms aus seinem Datenordner Daten/ (werte.txt mit Zeilen "id=wert",
// die Dateien des Gerätes) und aus den Werten, die an es geschrieben werden:
//   GET  UE/ZIP/<id>//<id>...    zlib von "<Wert>id=wert//id=wert</Wert>" (UE/<id>//... ungepackt)
//   GET  UE/<datei>&ZIP          zlib der Datei Daten/<datei> (UE/<datei> ungepackt, z. B. getInfoPaket.xml)
//   GET  FS/ProBild/<datei>      Daten/FS/ProBild/<datei>
//   GET  UE/history.xml&..., UE/getRecorderData.xml&...   Verlauf, beantwortet in Historie.cs
//   POST UE/ mit "id=wert"       setzt den Wert
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;

namespace Ls600Geraet
{
    public partial class Geraet
    {
        private static readonly Regex IdFormat = new Regex(@"^\d{1,5}\.\d{1,5}\.\d{1,5}\.\d{1,5}\.\d{1,5}$");

        private readonly Dictionary<string, string> m_Werte = new Dictionary<string, string>();
        private readonly string m_Datenordner;
        private HttpListener m_Listener;

        /// <summary>Gerät mit dem Datenordner Daten/ neben dem Programm</summary>
        public Geraet()
            : this(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Daten"))
        {
        }

        public Geraet(string datenordner)
        {
            m_Datenordner = datenordner;
            foreach (string zeile in File.ReadAllLines(Path.Combine(datenordner, "werte.txt"), Encoding.UTF8))
            {
                int gleich = zeile.IndexOf('=');
                if (!zeile.StartsWith("#") && gleich > 0)
                {
                    m_Werte[zeile.Substring(0, gleich).Trim()] = zeile.Substring(gleich + 1);
                }
            }
        }

        /// <summary>Wert einer Id, wie das Gerät ihn hält (null, wenn es die Id nicht kennt); Setzen wirkt wie eine Eingabe am Gerät</summary>
        public string this[string id]
        {
            get { lock (m_Werte) { string wert; return m_Werte.TryGetValue(id, out wert) ? wert : null; } }
            set { lock (m_Werte) { m_Werte[id] = value; } }
        }

        public void Start(int port)
        {
            m_Listener = new HttpListener();
            m_Listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            m_Listener.Start();
            new Thread(Annehmen) { IsBackground = true, Name = "Ls600Geraet" }.Start(m_Listener);
            SchreiberStarten();
        }

        public void Stop()
        {
            m_Listener.Close();
        }

        private void Annehmen(object listener)
        {
            try
            {
                while (true)
                {
                    HttpListenerContext kontext = ((HttpListener)listener).GetContext();
                    ThreadPool.QueueUserWorkItem(k => Beantworten((HttpListenerContext)k), kontext);
                }
            }
            catch (Exception)
            {
                // Stop() beendet das Warten auf Anfragen
            }
        }

        private void Beantworten(HttpListenerContext kontext)
        {
            // RawUrl: "//" zwischen den Ids bleibt erhalten
            string auftrag = Uri.UnescapeDataString(kontext.Request.RawUrl.TrimStart('/'));
            if (auftrag.StartsWith("UE/"))
            {
                auftrag = auftrag.Substring(3);
            }
            bool gezippt = auftrag.StartsWith("ZIP/") || auftrag.EndsWith("&ZIP");
            auftrag = auftrag.StartsWith("ZIP/") ? auftrag.Substring(4) : auftrag.EndsWith("&ZIP") ? auftrag.Substring(0, auftrag.Length - 4) : auftrag;

            byte[] antwort = null;
            if (kontext.Request.HttpMethod == "POST")
            {
                string zeile = new StreamReader(kontext.Request.InputStream, Encoding.UTF8).ReadToEnd();
                int gleich = zeile.IndexOf('=');
                if (gleich > 0)
                {
                    this[zeile.Substring(0, gleich)] = zeile.Substring(gleich + 1);
                }
                kontext.Response.StatusCode = 204;
            }
            else if (auftrag.StartsWith("history.xml&") || auftrag.StartsWith("getRecorderData.xml&"))
            {
                HistorieBeantworten(auftrag, ref antwort);
            }
            else if (Array.TrueForAll(auftrag.Split(new[] { "//" }, StringSplitOptions.None), IdFormat.IsMatch))
            {
                antwort = Encoding.UTF8.GetBytes(WerteAntwort(auftrag.Split(new[] { "//" }, StringSplitOptions.None)));
            }
            else if (File.Exists(Path.Combine(m_Datenordner, auftrag)))
            {
                antwort = File.ReadAllBytes(Path.Combine(m_Datenordner, auftrag));
            }

            if (antwort != null)
            {
                antwort = gezippt ? Ionic.Zlib.ZlibStream.CompressBuffer(antwort) : antwort;
                kontext.Response.OutputStream.Write(antwort, 0, antwort.Length);
            }
            else if (kontext.Request.HttpMethod != "POST")
            {
                kontext.Response.StatusCode = 404;
            }
            kontext.Response.Close();
        }

        /// <summary>"&lt;Wert&gt;id=wert//id=wert&lt;/Wert&gt;" mit den Werten der bekannten Ids, HTML-codiert</summary>
        private string WerteAntwort(string[] ids)
        {
            List<string> paare = new List<string>();
            foreach (string id in ids)
            {
                string wert = id == UhrzeitId ? Uhrzeit() : this[id];
                if (wert != null)
                {
                    paare.Add(id + "=" + WebUtility.HtmlEncode(wert));
                }
            }
            return "<Wert>" + string.Join("//", paare) + "</Wert>";
        }

        /// <summary>Beantwortet einen Verlaufsauftrag (ohne "UE/" und "&amp;ZIP"); Historie.cs setzt die Antwort, sonst 404</summary>
        partial void HistorieBeantworten(string auftrag, ref byte[] antwort);

        public static void Main(string[] args)
        {
            Geraet geraet = new Geraet();
            geraet.Start(int.Parse(args[0]));
            Console.WriteLine("LS600-Stand-in auf http://127.0.0.1:" + args[0] + "/ (Ende mit Strg+C)");
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
