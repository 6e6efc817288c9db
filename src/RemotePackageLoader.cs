/*
 * Downloads a package's differ zip from the remote resource root into the local patch directory's
 * Downloads folder, then writes each zip entry into the patch directory. Each stage reports
 * failure through a string callback, and the next stage runs only while no error has been
 * reported. Any failure shows a retry box: retrying repeats the whole download and export,
 * declining stores the error in Result. Once the patch directory was opened, the downloaded zip is
 * closed and deleted after each attempt. Each file write is tried up to three times, one frame
 * apart.
 */
using System;
using System.Collections;
using System.IO;
using MileTro;
using MileTroUtils;
using Swift;
using UnityEngine;

public class RemotePackageLoader:ProcessUniter 
{
    public IEnumerator Start(string packageName, Action<float> onLoadProgress = null, Action<string> onLoadTip = null)
    {
        string RemoteResRoot = AutoUpdateUtil.GetRemoteResRoot();
        string differUrl = string.Format(@"{0}/packages/{1}/differ_{2}.txt", RemoteResRoot, AutoUpdateUtil.GetOperateSystem(), packageName);
        // A random query value makes each request's URL different, so an HTTP cache cannot return
        // an earlier copy of the differ file.
        differUrl = differUrl + "?v=" + UnityEngine.Random.Range(0, int.MaxValue);
        string patchPatch = ResourcePathUtil.LocalPatchPath;
        string differFile = string.Format(@"Downloads/differ_{0}.txt", packageName);
        
        while (true)
        {
            // res is reset on every attempt, so an error from the previous attempt does not block
            // this one.
            string res = string.Empty;
            FSPackage patchPk = null;
            ZipPackage zipPk = null;
            yield return Startup.Instance.StartCoroutine(RemoteReadUtil.SafeCreateDirectory(patchPatch, str => { res = str; }));
            if (string.IsNullOrEmpty(res))
            {
                yield return Startup.Instance.StartCoroutine(RemoteReadUtil.SafeCreateDirectory(patchPatch + "/Downloads", str => { res = str; }));
                if (string.IsNullOrEmpty(res))
                {
                    patchPk = new FSPackage(patchPatch);
                    string localFile = patchPk.GetFullPath(differFile);
                    yield return Startup.Instance.StartCoroutine(RemoteReadUtil.RemoteReadFile(differUrl, localFile, string.Empty, progress =>
                    {
                        if (onLoadProgress != null)
                        {
                            onLoadProgress(progress);
                        }
                    }, exceptionStr => { res = exceptionStr; }));
                    if (string.IsNullOrEmpty(res))
                    {
                        zipPk = new ZipPackage(localFile);
                        if (onLoadTip != null)
                        {
                            onLoadTip(LanguageMgr.Instance.GetValue("PrepareRes12"));
                        }
                        yield return null;
                        // No progress callback is passed, so the export itself reports no progress
                        // to the caller.
                        yield return Startup.Instance.StartCoroutine(ExportUpdatePkg(zipPk, patchPk, null, str => { res = str; }));
                    }
                }
            }

            if (zipPk != null)
            {
                zipPk.Close();
            }
            if (patchPk != null)
            {
                // The downloaded zip is deleted after a failure as well as after success, so a
                // retry always downloads it afresh.
                patchPk.DeleteFile(differFile);
                patchPk.Close();
            }
            if (!string.IsNullOrEmpty(res))
            {
                bool tryAgain = false;
                bool userOper = false;
                MessageBox.Confirm(LanguageMgr.Instance.GetValue("PrepareRes13") + packageName + "\n" + res, () =>
                {
                    tryAgain = true;
                    userOper = true;
                }, () =>
                {
                    userOper = true;
                });

                while (!userOper)
                {
                    yield return null;
                }

                if (tryAgain)
                {
                    continue;
                }
                this.Result = res;
            }
            break;
        }
    }

    

    private IEnumerator ExportUpdatePkg(IPackage zipPk, IPackage pathPk, Action<float> reportProgress,Action<string> exceptionNotify)
    {
        string[] files = zipPk.GetFiles(string.Empty);
        // An empty or unreadable listing writes nothing and reports no error, so it counts as
        // success.
        if (files == null || files.Length == 0)
        {
            yield break;
        }
        for (int i = 0; i < files.Length; i++)
        {
            string file = files[i];
            // Entries that are rooted, contain a colon or have a ".." segment are skipped, so
            // every written path stays below the patch directory.
            if (!IsRelativeEntry(file))
            {
                continue;
            }
            //使用字节流的方式来导出文件写
            byte[] rawBytes = zipPk.ReadFile(file);
            string result = string.Empty;//记录异常
            yield return Startup.Instance.StartCoroutine(SafeWriteFile(pathPk, file, rawBytes, str => { result = str; }));
            if (!string.IsNullOrEmpty(result))
            {
                if (exceptionNotify != null)
                {
                    exceptionNotify(result);
                }
                // Export stops at the first failed file; files written before it remain on disk.
                break;
            }
            if (reportProgress != null)
            {
                // With four entries, the first reports 1 * 1 / 4 = 0.25 and the last 1.0.
                reportProgress(1f * (i + 1) / files.Length);
            }
            yield return null;
        }
    }

    private static bool IsRelativeEntry(string file)
    {
        // "C:/x", "/x" and "a/../b" are rejected; "Configs/a.txt" and "a\\b.txt" are accepted.
        if (string.IsNullOrEmpty(file) || Path.IsPathRooted(file) || file.IndexOf(':') >= 0)
        {
            return false;
        }
        foreach (string segment in file.Split('/', '\\'))
        {
            if (segment == "..")
            {
                return false;
            }
        }
        return true;
    }

    private IEnumerator SafeWriteFile(IPackage pkg, string path, byte[] bs, Action<string> exceptionNotify)
    {
        System.Exception ex = null;
        // Three tries in all; each failure costs one, and after the third the error is reported.
        int tryTimes = 3;
        while (true)
        {
            try
            {
                pkg.WriteFile(path, bs);
                ex = null;
            }
            catch (System.Exception e)
            {
                //抛出异常的时候，频率要控制一下，因为很有可能某一个文件正在被占用，一直抛异常不会有好的结果
                ex = e;
                --tryTimes;
            }
            if (ex != null)
            {
                if (tryTimes <= 0)
                {
                    // Only UnauthorizedAccessException and IOException produce a message; any
                    // other exception ends the loop without calling exceptionNotify.
                    if (ex is UnauthorizedAccessException && exceptionNotify != null)
                    {
                        exceptionNotify(LanguageMgr.Instance.GetValue("PrepareRes4"));
                    }
                    if (ex is IOException && exceptionNotify != null)
                    {
                        exceptionNotify(ex.Message);
                    }
                    break;
                }
            }
            else
            {
                break;
            }
            // One frame passes between tries.
            yield return null;
        }
    }
}
