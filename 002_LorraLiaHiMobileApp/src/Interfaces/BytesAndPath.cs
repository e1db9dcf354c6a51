/*
 * Holds a byte array together with a path string; no logic.
 */
namespace LorraLia.Hi.MobileApp.Interfaces
{
    public class BytesAndPath
    {
        public string Path { get; set; }
        public byte[] Bytes { get; set; }
    }
}
