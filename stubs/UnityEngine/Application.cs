/*
 * Stand-in for Unity's UnityEngine.Application: Quit saves PlayerPrefs and raises quitting (the host
 * stops on it); logMessageReceived hears every Debug.Log.
 */
using System;

namespace UnityEngine
{
	static public class Application
	{
		public delegate void LogCallback(string condition, string stackTrace, LogType type);

		static public event LogCallback logMessageReceived;
		static public event Action quitting;

		static public void Quit()
		{
			PlayerPrefs.Save();
			if(quitting != null) {
				quitting();
			}
		}

		static internal void RaiseLogMessageReceived(string condition, string stackTrace, LogType type)
		{
			if(logMessageReceived != null) {
				logMessageReceived(condition, stackTrace, type);
			}
		}
	}
}
