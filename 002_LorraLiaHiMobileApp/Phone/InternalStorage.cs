/*
 * Maps file names onto the data folder given to the constructor. Text files sit directly in that
 * folder, and byte files sit in a named sub-folder that PathFileByte creates on demand. Both read
 * methods return null for a missing file instead of throwing.
 */
using System.IO;
using LorraLia.Hi.MobileApp.Interfaces;

namespace HiPhone
{
    /// <summary>
    /// The app's private files: text files by name in the data folder, binary files in its
    /// sub-folders.
    /// </summary>
    public class InternalStorage : IInternalStorage
    {
        readonly string _root;

        public InternalStorage(string root)
        {
            _root = root;
        }

        public void WriteFile(string fileName, string stringToWrite, bool append = false)
        {
            var path = Path.Combine(_root, fileName);
            // With append set, the text goes on the end of the file, and a missing file is created
            // first. Otherwise the file is replaced whole.
            if (append)
                File.AppendAllText(path, stringToWrite);
            else
                File.WriteAllText(path, stringToWrite);
        }

        public string ReadFile(string fileName)
        {
            var path = Path.Combine(_root, fileName);
            return File.Exists(path) ? File.ReadAllText(path) : null;
        }

        public void WriteFileByte(string fileName, string dir, byte[] data)
        {
            File.WriteAllBytes(PathFileByte(fileName, dir), data);
        }

        public byte[] ReadFileByte(string fileName, string dir)
        {
            var path = PathFileByte(fileName, dir);
            return File.Exists(path) ? File.ReadAllBytes(path) : null;
        }

        public string PathFileByte(string fileName, string dir)
        {
            var folder = Path.Combine(_root, dir);
            // This also runs for reads, so asking for a path always leaves the sub-folder in
            // place. MainRoot uses it to place its database file.
            Directory.CreateDirectory(folder);
            return Path.Combine(folder, fileName);
        }
    }
}
