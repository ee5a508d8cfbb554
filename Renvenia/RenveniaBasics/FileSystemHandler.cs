using System;
using System.IO;
using System.IO.IsolatedStorage;
using Renvenia.FenroLix;

namespace Renvenia.RenveniaBasics
{
    /// <summary>
    /// Klasse, die die Speicheroperationen buendelt.
    /// </summary>
    public class FileSystemHandler : IFileSystem, IDisposable
    {
        /// <summary>
        /// Das instanzierte FileSystemHandler-Objekt, welches von anderen Objekten verwendet werden sollte.
        /// </summary>
        public static readonly FileSystemHandler Instance = new FileSystemHandler();

        /// <summary>
        /// Das FileSystem, welches zur Stream-Speicherung verwendet wird.
        /// <remarks>
        /// Wenn der Out of Browser Isolated Store die Speicherung nicht zur Verfügung stellt
        /// wird entsprechend das Memory Stream System zur temporären (nicht unbedingt persistenten)
        /// Speicherung verwendet.
        /// </remarks>
        /// </summary>
        private IFileSystem m_LocalFileSystem;

        /// <summary>
        /// Konstruiert ein FileSystemHandler-Objekt
        /// </summary>
        private FileSystemHandler()
        {
            //Prüfen ob der Isolated Storage zur Verfügung steht
            if (IsolatedStorageFile.IsEnabled)
            {
                // IsolatedStorageFile.IsEnabled is checked once, when the static instance is
                // created. The choice of store is not revisited later.
                m_LocalFileSystem = new IsolatedFileSystem();
            }
            else
            {
                //Isolated Storage ist nicht verfügbar, demzufolge wird der MemoryFileSystem verwendet
                Logger.Info("Cache/Chronik ist deaktiviert");
                // The memory store holds data only in memory, so cached content is lost when the
                // application ends.
                m_LocalFileSystem = new MemoryFileSystem();
            }
        }

        /// <summary>
        /// Gibt das Objekt frei.
        /// </summary>
        public void Dispose()
        {
        }

        #region IFileSystem Members

        /// <summary>
        /// Löscht alle zur Applikation zugehörigen und durch die FileSystemHandlerklasse 
        /// erstellten (oder beschriebenen) Dateien.
        /// </summary>
        public void clear()
        {
            // With the isolated store this removes the whole user store of the assembly, not only
            // the files written through this class.
            m_LocalFileSystem.clear();
        }

        /// <summary>
        /// Die Datei, die unter dem angegebenen Dateinamen zu finden ist wird versucht, zu löschen.
        /// </summary>
        /// <param name="fileName">Der Name der zu löschenden Datei.</param>
        public void deleteFile(string fileName)
        {
            m_LocalFileSystem.deleteFile(fileName);
        }

        /// <summary>
        /// Unter verwendung der Dateiendung, welche unter einem bestimmten Dateinamen angegeben wird, wird versucht
        /// den angegebenen Textinhalt, der als String angegeben wird, in die zum Dateinamen gehörige Datei zu schreiben.
        /// </summary>
        /// <param name="fileName">Der Dateiname, der verwendet wird, die zu schreibende Datei zu finden oder zu erstellen.</param>
        /// <param name="fileContent">Der Dateiinhalt der Datei, die unter <paramref name="fileName"/> gefunden wird.</param>
        public void writeFile(string fileName, string fileContent)
        {
            m_LocalFileSystem.writeFile(fileName, fileContent);
        }

        /// <summary>
        /// Unter verwendung der Dateiendung, welche unter einem bestimmten Dateinamen angegeben wird, wird versucht
        /// den angegebenen Streaminhalt der als Stream angegeben wird, in die zum Dateinamen gehörige Datei zu schreiben.
        /// </summary>
        /// <param name="fileName">Der Dateiname, der verwendet wird, die zu schreibende Datei zu finden oder zu erstellen.</param>
        /// <param name="fileContent">Der Dateiinhalt der Datei, die unter <paramref name="fileName"/> gefunden wird.</param>
        public void writeFile(string fileName, Stream fileContent)
        {
            m_LocalFileSystem.writeFile(fileName, fileContent);
        }

        #endregion

        /// <summary>
        /// Wird die Datei unter dem angegebenen Dateinamen gefunden, wird der Dateistream zurückgeliefert.
        /// </summary>
        /// <param name="fileName">Der Dateiname, der verwendet wird, die zugehörige Datei zu finden.</param>
        /// <returns>Wenn die Datei unter dem Dateinamen gefunden werden konnte wird ihr Stream zurückgeliefert, ansonsten null.</returns>
        public Stream readFile(string fileName)
        {
            return m_LocalFileSystem.readFile(fileName);
        }

    }

    /// <summary>
    /// Klasse, die ein Filesystem bereitstellt, welches einen Isolated Store von Silverlight verwendet um als Cache oder Chronik verwendet zu werden.
    /// </summary>
    public class IsolatedFileSystem : IFileSystem
    {
        /// <summary>
        /// Konstruktor des Objekts.
        /// </summary>
        public IsolatedFileSystem() { }

        /// <summary>
        /// Löscht alle zur Applikation zugehörigen und durch die FileSystemHandlerklasse 
        /// erstellten (oder beschriebenen) Dateien.
        /// </summary>
        #region IFileSystem Members

        public void clear()
        {
            // Remove deletes the entire store, including directories. A later
            // GetUserStoreForAssembly opens a new, empty store.
            using (IsolatedStorageFile isolatedStore = IsolatedStorageFile.GetUserStoreForAssembly())
            {
                isolatedStore.Remove();
            }
        }

        /// <summary>
        /// Prüft, ob eine Datei innerhalb des Isolated Store vorhanden ist.
        /// </summary>
        /// <param name="strDateiName">Der Dateiname der Datei, welche gesucht werden soll. Die Zeichenkette beinhaltet auch die Dateiendung mit Punkt.</param>
        /// <returns>True, wenn die Datei innerhalb des Isolated Store gefunden wurde.</returns>
        private bool isDateiVorhanden(string strDateiName)
        {
            // Any IsolatedStorageException counts as "not present". Callers then skip the delete,
            // or report the file as not found.
            bool bDateiIstVorhanden = false;
            try
            {
                using (IsolatedStorageFile isolatedStore = IsolatedStorageFile.GetUserStoreForAssembly())
                {
                    bDateiIstVorhanden =  isolatedStore.FileExists(strDateiName);
                }
            }
            catch(IsolatedStorageException)
            {
                bDateiIstVorhanden = false;
            }
            return bDateiIstVorhanden;
        }


        /// <summary>
        /// Die Datei, die unter dem angegebenen Dateinamen zu finden ist wird versucht, zu löschen.
        /// </summary>
        /// <param name="fileName">Der Name der zu löschenden Datei.</param>
        public void deleteFile(string fileName)
        {
            try
            {
                using (IsolatedStorageFile isolatedStore = IsolatedStorageFile.GetUserStoreForAssembly())
                {
                    // A missing file is not an error; the call simply does nothing.
                    if(isDateiVorhanden(fileName))
                    {
                        //Die Datei hat nur Sinn zu löschen, wenn sie vorhanden ist.
                        isolatedStore.DeleteFile(fileName);
                    }
                }

            }
            catch (IsolatedStorageException)
            {
                // The original exception is replaced by one with a fixed message.
                throw new IsolatedStorageException("Es war nicht möglich auf den Isolated Store zuzugreifen.");
            }
        }

        /// <summary>
        /// Unter verwendung der Dateiendung, welche unter einem bestimmten Dateinamen angegeben wird, wird versucht
        /// den angegebenen Textinhalt, der als String angegeben wird, in die zum Dateinamen gehörige Datei zu schreiben.
        /// </summary>
        /// <param name="fileName">Der Dateiname, der verwendet wird, die zu schreibende Datei zu finden oder zu erstellen.</param>
        /// <param name="fileContent">Der Dateiinhalt der Datei, die unter <paramref name="fileName"/> gefunden wird.</param>
        public void writeFile(string fileName, string fileContent)
        {
            // StreamWriter writes UTF-8 by default. The writer is flushed so the bytes are in the
            // memory stream before it is copied.
            using (MemoryStream strWriteStream = new MemoryStream())
            {
                StreamWriter strWriter = new StreamWriter(strWriteStream);
                strWriter.Write(fileContent);
                strWriter.Flush();

                // The stream overload rewinds the content to position 0, so the position left
                // after Flush does not matter.
                writeFile(fileName, strWriteStream);
            }
        }

        /// <summary>
        /// Unter verwendung der Dateiendung, welche unter einem bestimmten Dateinamen angegeben wird, wird versucht
        /// den angegebenen Streaminhalt der als Stream angegeben wird, in die zum Dateinamen gehörige Datei zu schreiben.
        /// </summary>
        /// <param name="fileName">Der Dateiname, der verwendet wird, die zu schreibende Datei zu finden oder zu erstellen.</param>
        /// <param name="fileContent">Der Dateiinhalt der Datei, die unter <paramref name="fileName"/> gefunden wird.</param>
        public void writeFile(string fileName, Stream fileContent)
        {
            // Null content or an empty file name makes the call do nothing, without an exception.
            if (((null != fileContent) && (!string.IsNullOrEmpty(fileName))))
            {
                try
                {
                    using (IsolatedStorageFile isolatedStore = IsolatedStorageFile.GetUserStoreForAssembly())
                    {
                        // The existing file is deleted first because FileMode.CreateNew throws if
                        // the file already exists.
                        if (isDateiVorhanden(fileName))
                        {
                            //Die unter dem Dateinamen vorhandene Datei ist zunächst zu löschen
                            this.deleteFile(fileName);
                        }

                        using (IsolatedStorageFileStream writeStream = new IsolatedStorageFileStream(fileName, System.IO.FileMode.CreateNew, isolatedStore))
                        {
                            // The copy always starts at the beginning, whatever the caller's
                            // position was. This needs a seekable stream; otherwise the exception
                            // is turned into the IsolatedStorageException below.
                            fileContent.Position = 0;

                            int j = 0;
                            // Data is copied in 4096-byte chunks until Read returns 0.
                            byte[] fileBuffer = new byte[4096];

                            while ((j = fileContent.Read(fileBuffer, 0, fileBuffer.Length)) > 0)
                            {
                                writeStream.Write(fileBuffer, 0, j);
                            }
                        }
                    }
                    
                }
                catch (Exception)
                {
                    // Every failure, including IO and quota errors, reaches the caller as an
                    // IsolatedStorageException with this fixed message.
                    throw new IsolatedStorageException("Es war nicht möglich auf den Isolated Store zuzugreifen.");
                }
            }
        }
        #endregion

        /// <summary>
        /// Wird die Datei unter dem angegebenen Dateinamen gefunden, wird der Dateistream zurückgeliefert.
        /// </summary>
        /// <param name="fileName">Der Dateiname, der verwendet wird, die zugehörige Datei zu finden.</param>
        /// <returns>Wenn die Datei unter dem Dateinamen gefunden werden konnte wird ihr Stream zurückgeliefert, ansonsten ein leerer Stream.</returns>
        public Stream readFile(string fileName)
        {
            // Always returns a MemoryStream, never null. On a missing file or an access error the
            // stream is empty. The content is copied into memory, so the store file is already
            // closed on return.
            MemoryStream strReadStream = new MemoryStream();

                try
                {
                    using (IsolatedStorageFile isolatedStore = IsolatedStorageFile.GetUserStoreForAssembly())
                    {
                        if (isDateiVorhanden(fileName))
                        {
                            using (IsolatedStorageFileStream readStream = isolatedStore.OpenFile(fileName, FileMode.Open))
                            {
                                readStream.Position = 0;
                                int j = 0;
                                byte[] fileBuffer = new byte[4096];

                                while ((j = readStream.Read(fileBuffer, 0, fileBuffer.Length)) > 0)
                                {
                                    strReadStream.Write(fileBuffer, 0, j);
                                }
                                // Rewound so the caller reads from the start.
                                strReadStream.Position = 0;
                            }
                        }
                        else
                        {
                            // Thrown only to reach the empty-stream result through the catch
                            // below.
                            throw new IsolatedStorageException("Eine Datei im Isolated Storage konnte nicht gefunden werden.");
                        }
                    }

                }
                catch (IsolatedStorageException)
                {
                }

            return strReadStream;
        }
    }
}
