/*
 * File storage contract: text files by name, with optional append, and byte files addressed by
 * name and directory, including their path.
 */
namespace LorraLia.Hi.MobileApp.Interfaces
{
    public interface IInternalStorage
    {
        void WriteFile(string fileName, string stringToWrite, bool append = false);
        void WriteFileByte(string fileName, string dir, byte[] data);
        string ReadFile(string fileName);
        byte[] ReadFileByte(string fileName, string dir);
        string PathFileByte(string fileName, string dir);
    }
}
