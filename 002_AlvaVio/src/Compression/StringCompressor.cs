/*
 * Turns a string into Base64 text and back. The string is encoded as ISO-8859-1 and
 * gzip-compressed, then prefixed with a 4-byte count of the uncompressed bytes. DecompressString
 * reads that prefix to size its output buffer, so it expects the layout CompressString produces.
 */
using System;
using System.Text;
using System.IO;
using System.IO.Compression;

namespace Compression
{
    static class StringCompressor
    {
      public static string CompressString(string text)
      {
         byte[] buffer = Encoding.GetEncoding("iso-8859-1").GetBytes(text);
         MemoryStream ms = new MemoryStream();
         // leaveOpen is true so ms stays usable after the GZipStream is disposed; disposing it
         // writes the gzip footer, which must happen before ms is read.
         using (GZipStream zip = new GZipStream(ms, CompressionMode.Compress, true))
         {
            zip.Write(buffer, 0, buffer.Length);
         }

         ms.Position = 0;
         byte[] compressed = new byte[ms.Length];
         ms.Read(compressed, 0, compressed.Length);

         byte[] gzBuffer = new byte[compressed.Length + 4];
         System.Buffer.BlockCopy(compressed, 0, gzBuffer, 4, compressed.Length);
         // BitConverter uses machine byte order; on a little-endian machine a 5-byte input gives
         // the prefix 05 00 00 00.
         System.Buffer.BlockCopy(BitConverter.GetBytes(buffer.Length), 0, gzBuffer, 0, 4);
         return Convert.ToBase64String(gzBuffer);
      }

      public static string DecompressString(string compressedText)
      {
         byte[] gzBuffer = Convert.FromBase64String(compressedText);
         using (MemoryStream ms = new MemoryStream())
         {
            int msgLength = BitConverter.ToInt32(gzBuffer, 0);
            ms.Write(gzBuffer, 4, gzBuffer.Length - 4);
            
            byte[] buffer = new byte[msgLength];

            ms.Position = 0;
            using (GZipStream zip = new GZipStream(ms, CompressionMode.Decompress))
            {
               int offset = 0;
               int read;
               // Read may return fewer bytes than asked, so the loop continues until the buffer is
               // full or the stream ends; any bytes left unread stay zero.
               while (offset < buffer.Length && (read = zip.Read(buffer, offset, buffer.Length - offset)) > 0)
               {
                  offset += read;
               }
            }
            return Encoding.GetEncoding("iso-8859-1").GetString(buffer);
         }
      }
    }
}
