/// <summary>
/// Prefixes package paths with "assets/" when resolving full zip entry paths, and strips that
/// prefix when making them relative again.
/// </summary>
public class AndroidPackage : ZipPackage
{
	public static string ROOT = "assets/";

	public static int ROOT_LEN = ROOT.Length;

	public AndroidPackage(string path)
		: base(path)
	{
	}

	public override string GetFullPath(string path)
	{
		return ROOT + path;
	}

	protected override string GetRelativePath(string path)
	{
		return path.Substring(ROOT_LEN);
	}
}
