using System.IO;
using System.Xml.Serialization;


namespace Renvenia.Model
{
    public class ModelFileWrapper
    {
        /// <summary>
        /// Der Dateiname, mit dem die Sicherung gemacht wurde bzw. wiederhergestellt werden soll.
        /// </summary>
        private string _fileName;
        public string FileName
        {
            get { return _fileName; }
            // Only the constructors set the name, so it cannot change after construction.
            private set { _fileName = value; }
        }

        /// <summary>
        /// Durch dieses Flag wird angezeigt ob man sich runterladen kann (im ie), 
        /// z.B. true= Datei Downloaden false= Datei anzeigen (Datenspiegel)
        /// </summary>
        bool _bInDatenbankSchreiben;
        public bool InDatenbankSchreiben
        {
            get { return _bInDatenbankSchreiben; }
            set { _bInDatenbankSchreiben = value; }
       }

        /// <summary>
        /// Neither constructor sets the stream, so it stays null until a caller assigns it.
        /// </summary>
        private Stream _ioStream;
        /// <summary>
        /// Der Stream, von dem die Daten gelesen oder dorthin geschrieben werden sollen.
        /// </summary>
        public Stream ioStream
        {
            get { return _ioStream; }
            set { _ioStream = value; }
        }

        #region Konstruktoren

        public ModelFileWrapper(string dateiName)
        {
            this.FileName = dateiName;
            this.InDatenbankSchreiben = false;
        }

        /// <summary>
        /// Runs the one-argument constructor first, which sets the flag to false; the value passed
        /// here then replaces it.
        /// </summary>
        public ModelFileWrapper(string dateiName, bool bInDatenbankSchreiben)
            : this(dateiName)
        {
            this.InDatenbankSchreiben = bInDatenbankSchreiben;
        }

        #endregion

    }
}
