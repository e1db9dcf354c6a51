/*
 * Reads a stream from its current position to its end and returns all read bytes as one array.
 */
using System.IO;

namespace Scooter.Repo.Shared.CommonFunction
{
    public static class Common
    {
        public static byte[] ReadFully(Stream input)
        {
            // 16 * 1024 * 1024 = 16,777,216 bytes per read; Read may return fewer, and only that
            // count is copied.
            var buffer = new byte[16 * 1024 * 1024];
            using (var ms = new MemoryStream())
            {
                int read;
                while ((read = input.Read(buffer, 0, buffer.Length)) > 0)
                {
                    ms.Write(buffer, 0, read);
                }
                return ms.ToArray();
            }
        }
    }
}
