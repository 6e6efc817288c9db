/*
 * Coroutines that download over HTTP, polling the client each frame and forwarding a progress
 * value that never decreases. Each reports its outcome through exceptionNotify: an empty string
 * means success, and a message means a recognized failure. RemoteReadBytes hands the bytes to a
 * callback, RemoteReadFile lets the HTTP client write the file itself, and RemoteReadFileUseByte
 * downloads into memory, checks an optional MD5 and then writes the file. CheckException turns
 * wrapped web, IO and MD5 errors into localized text.
 */
using Swift.Lib;
using System;
using System.Collections;
using System.IO;
using System.Security.Cryptography;
using UnityEngine;

public class RemoteReadUtil
{
	public class SerializeException : Exception
	{
		public SerializeException()
		{
		}
	}

	public static IEnumerator RemoteReadBytes(string url, Action<byte[]> callback, Action<float> reportProgress = null, Action<string> exceptionNotify = null)
	{
		object ex = null;
		MileTroUtils.HttpGetBytes httpClient = new MileTroUtils.HttpGetBytes(url, 15);
		float progress = 0f;
		while (!httpClient.IsDone)
		{
			// The reported value is the running maximum, so the progress bar never moves backwards
			// even if the client's own value dips.
			if (progress < httpClient.Progress)
			{
				progress = httpClient.Progress;
			}
			if (reportProgress != null)
			{
				reportProgress(progress);
			}
			yield return null;
		}
		ex = httpClient.Error;
		if (ex == null)
		{
			if (reportProgress != null)
			{
				reportProgress(1f);
			}
			if (callback != null)
			{
				callback(httpClient.Bytes);
			}
			// The empty string follows the byte callback and tells the listener the download
			// succeeded.
			if (exceptionNotify != null)
			{
				exceptionNotify(string.Empty);
			}
			yield break;
		}
		string checker = CheckException(ex as Exception);
		// CheckException returns empty for errors it does not recognize, and in that case neither
		// callback is invoked.
		if (!string.IsNullOrEmpty(checker))
		{
			if (exceptionNotify != null)
			{
				exceptionNotify(checker);
			}
			yield break;
		}
	}

	public static IEnumerator RemoteReadFile(string url, string differFile, string md5, Action<float> reportProgress = null, Action<string> exceptionNotify = null)
	{
		// The target folder must already exist; SafeCreateDirectory can create it beforehand.
		string directory = Path.GetDirectoryName(differFile);
		if (!Directory.Exists(directory))
		{
			if (exceptionNotify != null)
			{
				exceptionNotify(LanguageMgr.Instance.GetValue("PrepareRes1"));
			}
			yield break;
		}
		object ex = null;
		MileTroUtils.HttpGetFile httpClient = new MileTroUtils.HttpGetFile(url, differFile, md5, 60);
		float progress = 0f;
		while (!httpClient.IsDone)
		{
			if (progress < httpClient.Progress)
			{
				progress = httpClient.Progress;
			}
			if (reportProgress != null)
			{
				reportProgress(progress);
			}
			yield return null;
		}
		ex = httpClient.Error;
		// No data is handed back here; the file written at differFile is the result.
		if (ex == null)
		{
			if (reportProgress != null)
			{
				reportProgress(1f);
			}
			if (exceptionNotify != null)
			{
				exceptionNotify(string.Empty);
			}
			yield break;
		}
		string checker = CheckException(ex as Exception);
		if (!string.IsNullOrEmpty(checker))
		{
			if (exceptionNotify != null)
			{
				exceptionNotify(checker);
			}
			yield break;
		}
	}

	public static IEnumerator RemoteReadFileUseByte(string url, string differFile, string md5, Action<float> reportProgress = null, Action<string> exceptionNotify = null)
	{
		string destXML = Path.GetDirectoryName(differFile);
		if (!Directory.Exists(destXML))
		{
			if (exceptionNotify != null)
			{
				exceptionNotify(LanguageMgr.Instance.GetValue("PrepareRes1"));
			}
			yield break;
		}
		object ex = null;
		MileTroUtils.HttpGetBytes httpClient = new MileTroUtils.HttpGetBytes(url, 60);
		float progress = 0f;
		while (!httpClient.IsDone)
		{
			if (progress < httpClient.Progress)
			{
				progress = httpClient.Progress;
			}
			if (reportProgress != null)
			{
				reportProgress(progress);
			}
			yield return null;
		}
		ex = httpClient.Error;
		if (ex == null)
		{
			if (reportProgress != null)
			{
				reportProgress(1f);
			}
			// When the client returned no bytes nothing is written, yet success is still reported
			// below.
			if (httpClient.Bytes != null)
			{
				// The check is skipped for a null or empty md5; otherwise the uppercase hex digest
				// is compared with the trimmed md5, ignoring case.
				if (!string.IsNullOrEmpty(md5) && !string.Equals(ComputeMd5(httpClient.Bytes), md5.Trim(), StringComparison.OrdinalIgnoreCase))
				{
					if (exceptionNotify != null)
						exceptionNotify(LanguageMgr.Instance.GetValue("PrepareRes8"));
					yield break;
				}
				FileStream filestream = null;
				try
				{
					FileInfo fileInfo = new FileInfo(differFile);
					// Any existing file is deleted first, then all downloaded bytes are written to
					// a newly created file.
					if (fileInfo.Exists)
					{
						fileInfo.Delete();
					}
					filestream = new FileStream(differFile, FileMode.Create);
					filestream.Write(httpClient.Bytes, 0, httpClient.Bytes.Length);
				}
				catch (Exception ex1)
				{
					// A write failure reports the raw exception message and skips the success
					// notification.
					if (exceptionNotify != null)
						exceptionNotify(ex1.Message);
					yield break;
				}
				finally
				{
					if (filestream != null)
						filestream.Close();
				}
			}
			
			if (exceptionNotify != null)
				exceptionNotify(string.Empty);
			yield break;
		}
		string checker = CheckException(ex as Exception);
		if (!string.IsNullOrEmpty(checker))
		{
			if (exceptionNotify != null)
			{
				exceptionNotify(checker);
			}
			yield break;
		}
	}

	/// <summary>
	/// Yields once in every case. A failed create is reported only for access denied (a localized
	/// message) or IO errors (the raw message); other exception types produce no message.
	/// </summary>
	public static IEnumerator SafeCreateDirectory(string dir, Action<string> exceptionNotify = null)
	{
		if (!Directory.Exists(dir))
		{
			Exception error = null;
			try
			{
				Directory.CreateDirectory(dir);
			}
			catch (Exception e)
			{
				error = e;
			}
			if (error != null)
			{
				if (error is UnauthorizedAccessException && exceptionNotify != null)
				{
					exceptionNotify(LanguageMgr.Instance.GetValue("PrepareRes2"));
				}
				if (error is IOException && exceptionNotify != null)
				{
					exceptionNotify(error.Message);
				}
			}
		}
		yield return null;
	}

	private static string ComputeMd5(byte[] data)
	{
		using (MD5 hasher = MD5.Create())
		{
			// BitConverter produces dash-separated byte pairs, and removing the dashes leaves 32
			// uppercase hex characters for the 16-byte hash.
			return BitConverter.ToString(hasher.ComputeHash(data)).Replace("-", string.Empty);
		}
	}

	private static string CheckException(Exception ex)
	{
		if (ex == null)
		{
			return string.Empty;
		}
		MileTroUtils.ExceptionShell shell = ex as MileTroUtils.ExceptionShell;
		if (shell != null)
		{
			// A 404 response takes priority over the shell's state.
			System.Net.WebException webException = shell.inner as System.Net.WebException;
			if (webException != null)
			{
				System.Net.HttpWebResponse response = webException.Response as System.Net.HttpWebResponse;
				if (response != null && response.StatusCode == System.Net.HttpStatusCode.NotFound)
				{
					return LanguageMgr.Instance.GetValue("PrepareRes3");
				}
			}
			// In the IO state, access denied gets a localized message and other IO errors get the
			// shell's own Message; any other inner error falls through to the MD5 check.
			if (shell.state == "io")
			{
				if (shell.inner is UnauthorizedAccessException)
				{
					return LanguageMgr.Instance.GetValue("PrepareRes4");
				}
				if (shell.inner is IOException)
				{
					return shell.Message;
				}
			}
			else if (shell.state == "web")
			{
				// Web failures pick their message from current connectivity: local network,
				// carrier data, or neither.
				NetworkReachability reachability = Application.internetReachability;
				if (reachability == NetworkReachability.ReachableViaLocalAreaNetwork)
				{
					return LanguageMgr.Instance.GetValue("PrepareRes5");
				}
				if (reachability == NetworkReachability.ReachableViaCarrierDataNetwork)
				{
					return LanguageMgr.Instance.GetValue("PrepareRes6");
				}
				return LanguageMgr.Instance.GetValue("PrepareRes7");
			}
		}
		// An MD5 mismatch raised by the file client maps to the same message that the in-memory
		// check uses.
		MileTroUtils.Md5InvalidException md5Exception = ex as MileTroUtils.Md5InvalidException;
		if (md5Exception != null)
		{
			return LanguageMgr.Instance.GetValue("PrepareRes8");
		}
		return string.Empty;
	}
}
