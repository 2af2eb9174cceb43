/*
 * Gzip-compresses files and restores them. Compress writes a sibling "name.gz" for each eligible
 * file in one directory. Decompress reverses that naming by dropping the last extension, so
 * "a.txt" becomes "a.txt.gz" and then "a.txt" again.
 */
using System.IO;
using System.IO.Compression;
using System.Web;

namespace EVRIVIA.Models
{
    public class Descompresor
    {
        public static void Compress(DirectoryInfo directorySelected)
        {
            // GetFiles() lists only the top level, so subfolders are not visited.
            foreach (FileInfo fi in directorySelected.GetFiles())
            {
                using (FileStream fileStream = fi.OpenRead())
                {
                    // Skips hidden files and files already ending in ".gz", so a second run does
                    // not compress archives again; the comparison is case-sensitive, so ".GZ" is
                    // compressed.
                    if (((File.GetAttributes(fi.FullName) & FileAttributes.Hidden)
                        != FileAttributes.Hidden) & fi.Extension != ".gz")
                    {
                        // File.Create overwrites any existing archive of the same name.
                        using (FileStream compressedFileStream = File.Create(fi.FullName + ".gz"))
                        {
                            using (GZipStream compressionStream = new GZipStream(compressedFileStream,
                               CompressionMode.Compress))
                            {
                                fileStream.CopyTo(compressionStream);
                            }
                        }
                    }
                }
            }
        }

        public static void Decompress(FileInfo fileToDecompress)
        {
            using (FileStream originalFileStream = fileToDecompress.OpenRead())
            {
                string currentFileName = fileToDecompress.FullName;
                // Cuts the extension off the full path, for example "C:\d\a.txt.gz" with Extension
                // ".gz" gives "C:\d\a.txt".
                using (FileStream decompressedFileStream = File.Create(
                    currentFileName.Remove(currentFileName.Length - fileToDecompress.Extension.Length)))
                {
                    using (GZipStream decompressionStream = new GZipStream(originalFileStream,
                       CompressionMode.Decompress))
                    {
                        decompressionStream.CopyTo(decompressedFileStream);
                    }
                }
            }
        }
    }
}
