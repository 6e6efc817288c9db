// Stand-in for the Swift framework's file packages (IPackage, FSPackage, ZipPackage): a folder or a zip archive seen as a set of relative file paths. Global namespace, as the callers see them.
using System;
using System.Collections.Generic;
using System.IO;

/// <summary>Files addressed by relative paths with '/' separators.</summary>
public interface IPackage
{
    /// <summary>Every file under the folder dir ("" for all), as paths relative to the package.</summary>
    string[] GetFiles(string dir);

    /// <summary>The file's bytes, or null when there is no such file.</summary>
    byte[] ReadFile(string path);

    void WriteFile(string path, byte[] bytes);
}

/// <summary>A folder on disk.</summary>
public class FSPackage : IPackage
{
    readonly string root;

    public FSPackage(string root)
    {
        this.root = root;
    }

    /// <summary>The path on disk of a relative path.</summary>
    public string GetFullPath(string path)
    {
        return Path.Combine(root, path);
    }

    public string[] GetFiles(string dir)
    {
        string full = GetFullPath(dir);
        if (!Directory.Exists(full))
            return new string[0];
        List<string> files = new List<string>();
        foreach (string file in Directory.GetFiles(full, "*", SearchOption.AllDirectories))
            files.Add(Path.GetRelativePath(root, file).Replace('\\', '/'));
        files.Sort(StringComparer.Ordinal);
        return files.ToArray();
    }

    public byte[] ReadFile(string path)
    {
        string full = GetFullPath(path);
        return File.Exists(full) ? File.ReadAllBytes(full) : null;
    }

    /// <summary>Writes the file, making its folders as needed.</summary>
    public void WriteFile(string path, byte[] bytes)
    {
        string full = GetFullPath(path);
        string dir = Path.GetDirectoryName(full);
        if (!string.IsNullOrEmpty(dir))
            Directory.CreateDirectory(dir);
        File.WriteAllBytes(full, bytes ?? new byte[0]);
    }

    public void DeleteFile(string path)
    {
        string full = GetFullPath(path);
        if (File.Exists(full))
            File.Delete(full);
    }

    /// <summary>Deletes every file under the folder dir ("" for the whole package); folders stay.</summary>
    public void DeleteFiles(string dir)
    {
        string full = GetFullPath(dir);
        if (!Directory.Exists(full))
            return;
        foreach (string file in Directory.GetFiles(full, "*", SearchOption.AllDirectories))
            File.Delete(file);
    }

    /// <summary>A folder holds nothing open; kept for the common package life cycle.</summary>
    public void Close()
    {
    }
}

/// <summary>
/// A zip archive, read-only. Subclasses map package paths to entry names with GetFullPath and
/// back with GetRelativePath.
/// </summary>
public class ZipPackage : IPackage
{
    ICSharpCode.SharpZipLib.Zip.ZipFile zip;

    public ZipPackage(string path)
    {
        zip = new ICSharpCode.SharpZipLib.Zip.ZipFile(File.OpenRead(path));
    }

    /// <summary>The entry name of a package path.</summary>
    public virtual string GetFullPath(string path)
    {
        return path;
    }

    /// <summary>The package path of an entry name.</summary>
    protected virtual string GetRelativePath(string path)
    {
        return path;
    }

    public string[] GetFiles(string dir)
    {
        string prefix = GetFullPath(dir ?? string.Empty).Replace('\\', '/');
        if (prefix.Length > 0 && !prefix.EndsWith("/"))
            prefix += "/";
        List<string> files = new List<string>();
        foreach (ICSharpCode.SharpZipLib.Zip.ZipEntry entry in Zip())
        {
            if (entry.IsFile && entry.Name.StartsWith(prefix, StringComparison.Ordinal))
                files.Add(GetRelativePath(entry.Name));
        }
        return files.ToArray();
    }

    public byte[] ReadFile(string path)
    {
        ICSharpCode.SharpZipLib.Zip.ZipEntry entry = Zip().GetEntry(GetFullPath(path).Replace('\\', '/'));
        if (entry == null || !entry.IsFile)
            return null;
        using (Stream input = zip.GetInputStream(entry))
        {
            MemoryStream output = new MemoryStream();
            input.CopyTo(output);
            return output.ToArray();
        }
    }

    /// <summary>Zip packages are read-only.</summary>
    public void WriteFile(string path, byte[] bytes)
    {
        throw new NotSupportedException("A zip package is read-only: " + path);
    }

    public void Close()
    {
        if (zip != null)
        {
            zip.Close();
            zip = null;
        }
    }

    ICSharpCode.SharpZipLib.Zip.ZipFile Zip()
    {
        if (zip == null)
            throw new ObjectDisposedException("ZipPackage");
        return zip;
    }
}
