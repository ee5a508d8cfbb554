/*
 * Declares the program's local file store, which can be cleared and whose named files can be
 * deleted, written from text or a stream, and read back as a stream.
 */
using System.IO;

namespace Renvenia.RenveniaBasics
{
    /// <summary>
    /// Lokaler Dateispeicher des Programms
    /// </summary>
    public interface IFileSystem
    {
        void clear();
        void deleteFile(string fileName);
        void writeFile(string fileName, string fileContent);
        void writeFile(string fileName, Stream fileContent);
        Stream readFile(string fileName);
    }
}
