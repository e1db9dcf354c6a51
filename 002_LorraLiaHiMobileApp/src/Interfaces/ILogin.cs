/*
 * Contract for MD5 and SHA-256 hashes of a string, plus Crypt and Decrypt.
 */
namespace LorraLia.Hi.MobileApp.Interfaces
{
    public interface ILogin
    {
        string GetMd5(string passord);
        string GetSha256(string passord);
        string Crypt(string text);
        string Decrypt(string text);
    }
}
