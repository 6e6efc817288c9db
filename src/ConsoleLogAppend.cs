/*
 * Sends each log level to the Unity console; debug and info both use Debug.Log, so they look alike
 * there.
 */
using Swift;
using System;
using UnityEngine;

public class ConsoleLogAppend : ILogAppend
{
	public void LogDebug(object log)
	{
		Debug.Log(log);
	}

	public void LogInfo(object log)
	{
		Debug.Log(log);
	}

	public void LogWarning(object log)
	{
		Debug.LogWarning(log);
	}

	public void LogException(Exception log)
	{
		Debug.LogException(log);
	}

	public void LogError(object log)
	{
		Debug.LogError(log);
	}
}
