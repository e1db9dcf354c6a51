namespace LorraLia.Carsharing.Mobile.Portable.Interfaces
{
    /// <summary>
    /// Text files in the app's private storage on the device.
    /// </summary>
    public interface IInternalStorage
    {
        void WriteFile(string fileName, string stringToWrite);
        string ReadFile(string fileName);
    }
}
