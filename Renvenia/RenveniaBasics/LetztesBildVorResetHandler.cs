/*
 * Keeps a Bedienbild in the file LetztesBild.dat through FileSystemHandler. schreibeAktuellesBild
 * stores it as DataContract XML, and leseLetztesBildVorReset restores it, yielding null when
 * nothing usable is stored. letztesBildLoeschen removes the file.
 */
using Renvenia.FenroLix;
using System;
using System.IO;
using System.Runtime.Serialization;

namespace Renvenia.RenveniaBasics
{

    public static  class LetztesBildVorResetHandler
    {        
        private static readonly String m_DateiNameLetztesBild = "LetztesBild.dat";

        public static void schreibeAktuellesBild(Bedienbild bild)
        {
            MemoryStream m = new MemoryStream();
            // The serializer is built for the runtime type, so the contract of the actual object
            // is written.
            DataContractSerializer ser = new DataContractSerializer(bild.GetType());
            ser.WriteObject(m, bild);
            FileSystemHandler.Instance.writeFile(m_DateiNameLetztesBild, m);
        }

        public static Bedienbild leseLetztesBildVorReset()
        {
            Bedienbild letztesBild = null;           
            Stream fileContent = FileSystemHandler.Instance.readFile( m_DateiNameLetztesBild);

            // An empty stream counts as no stored picture; otherwise the stream is rewound first,
            // because a read stream can be positioned at its end.
            if (fileContent.Length != 0)
            {
                fileContent.Position = 0;
                // Only serialization and data-contract errors are caught; they are logged and null
                // is returned.
                try
                {
                    DataContractSerializer ser = new DataContractSerializer(typeof(Bedienbild));
                    letztesBild = (Bedienbild)ser.ReadObject(fileContent);
                }
                catch (System.Runtime.Serialization.SerializationException)
                {
                    Logger.Error("Bild vor Reset nicht lesbar");
                }
                catch (System.Runtime.Serialization.InvalidDataContractException)
                {
                    Logger.Error("Bild vor Reset nicht lesbar");
                }
            }
            else
            {
                Logger.Info("Kein Bild vor Reset gefunden");
            }
            return letztesBild;
        }

        public static void letztesBildLoeschen()
        {
            FileSystemHandler.Instance.deleteFile(m_DateiNameLetztesBild);
            Logger.Info("Letztes Bild vor Reset gelöscht");
        }
    }
}
