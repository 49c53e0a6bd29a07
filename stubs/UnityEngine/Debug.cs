/*
 * Stand-in for Unity's UnityEngine.Debug: Log writes the message to standard error and raises
 * Application.logMessageReceived.
 */
using System;

namespace UnityEngine
{
	static public class Debug
	{
		static public void Log(object message)
		{
			string text = message == null ? "Null" : message.ToString();
			Console.Error.WriteLine(text);
			Application.RaiseLogMessageReceived(text, string.Empty, LogType.Log);
		}
	}
}
