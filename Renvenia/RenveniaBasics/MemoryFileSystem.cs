/*
 * Keeps files in memory as name/text pairs behind the IFileSystem interface. The list is static,
 * so every instance and clear() act on the same set of files. Lookup walks the list comparing
 * names exactly. Writing creates a file or overwrites its text, and reading hands back a fresh
 * stream holding that text, which is empty when the name is unknown.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace Renvenia.RenveniaBasics
{
    public class MemoryFileSystem : IFileSystem
    {
        private class MemoryFile
        {
            public String Name = "";
            public override string ToString()
            {
                return "[" + Name + "] " + Content;
            }

            public String Content = "";
        };

        private static LinkedList<MemoryFile> m_FileList = new LinkedList<MemoryFile>();

        public void clear()
        {
            m_FileList.Clear();
        }

        private MemoryFile findFile(string fileName)
        {
            foreach (MemoryFile file in m_FileList)
            {
                if (file.Name == fileName)
                {
                    return file;
                }
            }
            return null;
        }

        public void deleteFile(String fileName)
        {
            MemoryFile file = findFile(fileName);
            if (file != null)
            {
                m_FileList.Remove(file);
            }
        }

        public void writeFile(String fileName, String fileContent)
        {
            // A null or empty name stores nothing.
            if (!String.IsNullOrEmpty(fileName))
            {
                MemoryFile file = findFile(fileName);
                if (file == null)
                {
                    file = new MemoryFile();
                    file.Name = fileName;
                    m_FileList.AddLast(file);
                }

                // Überschreibe Datei in jedem Fall
                file.Content = fileContent;
            }
        }

        public void writeFile(String fileName, System.IO.Stream fileContent)
        {
            // The stream is rewound and read to its end as text, so it must be seekable; a null
            // stream or empty name is ignored.
            if( null != fileContent && !String.IsNullOrEmpty(fileName) )
            {
                fileContent.Position = 0;

                StreamReader reader = new StreamReader(fileContent);
                String content = reader.ReadToEnd();
                writeFile(fileName, content);
            }
        }

        public System.IO.Stream readFile(String fileName)
        {
            // After writing, the stream position sits at the end of the content, so readers set
            // Position to 0 before reading, as LetztesBildVorResetHandler does.
            MemoryStream stream = new MemoryStream();

            MemoryFile file = findFile(fileName);
            if (file != null)
            {
                StreamWriter writer = new StreamWriter(stream);
                writer.Write(file.Content);
                writer.Flush();
            }

            return stream;
        }
    }
}
