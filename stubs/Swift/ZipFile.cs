// Stand-in for the Swift framework (Swift.Lib.ZipFile): read access to the entries of a zip archive, through SharpZipLib.
using System;
using System.IO;

namespace Swift.Lib
{
    /// <summary>
    /// Opens the zip archive at path for reading (the flag is accepted as the callers pass it; the
    /// archive is never written). Entry names use '/'.
    /// </summary>
    public class ZipFile : IDisposable
    {
        ICSharpCode.SharpZipLib.Zip.ZipFile zip;

        public ZipFile(string path, bool writable)
        {
            zip = new ICSharpCode.SharpZipLib.Zip.ZipFile(File.OpenRead(path));
        }

        public bool ExistFile(string entryName)
        {
            return Find(entryName) != null;
        }

        /// <summary>The entry's bytes, or null when the archive has no such file.</summary>
        public byte[] ReadFile(string entryName)
        {
            ICSharpCode.SharpZipLib.Zip.ZipEntry entry = Find(entryName);
            if (entry == null)
                return null;
            lock (zip)
            {
                using (Stream input = zip.GetInputStream(entry))
                {
                    MemoryStream output = new MemoryStream();
                    input.CopyTo(output);
                    return output.ToArray();
                }
            }
        }

        ICSharpCode.SharpZipLib.Zip.ZipEntry Find(string entryName)
        {
            if (zip == null)
                throw new ObjectDisposedException("ZipFile");
            if (string.IsNullOrEmpty(entryName))
                return null;
            lock (zip)
            {
                ICSharpCode.SharpZipLib.Zip.ZipEntry entry = zip.GetEntry(entryName.Replace('\\', '/'));
                return entry != null && entry.IsFile ? entry : null;
            }
        }

        public void Dispose()
        {
            if (zip != null)
            {
                zip.Close();
                zip = null;
            }
        }
    }
}
