namespace LorraLia.Carsharing.Mobile.Portable.Interfaces
{
    /// <summary>
    /// Hashing of the password for login.
    /// </summary>
    public interface ILogin
    {
        string GetMd5(string passord);
    }
}
