/*
 * Stand-in for Unity's UnityEngine.PlayerPrefs: int, float and string values by key, kept in a text
 * file. The path comes from the PLAYERPREFS_PATH environment variable, else "playerprefs.txt" in the
 * working directory; the file is read at first access and written by Save. A value read with
 * another type than it was stored with gives the default, as in Unity.
 * File format: one value a line, "<i|f|s> TAB <key> TAB <value>", with backslash, tab and line
 * breaks escaped in keys and values.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace UnityEngine
{
	static public class PlayerPrefs
	{
		static private Dictionary<string, object> _values;
		static private string _path;

		static public int GetInt(string key, int defaultValue)
		{
			object value;
			if(Values.TryGetValue(key, out value) && value is int) {
				return (int)value;
			}
			return defaultValue;
		}

		static public void SetInt(string key, int value)
		{
			Values[key] = value;
		}

		static public float GetFloat(string key, float defaultValue)
		{
			object value;
			if(Values.TryGetValue(key, out value) && value is float) {
				return (float)value;
			}
			return defaultValue;
		}

		static public void SetFloat(string key, float value)
		{
			Values[key] = value;
		}

		static public string GetString(string key)
		{
			return GetString(key, string.Empty);
		}

		static public string GetString(string key, string defaultValue)
		{
			object value;
			if(Values.TryGetValue(key, out value) && value is string) {
				return (string)value;
			}
			return defaultValue;
		}

		static public void SetString(string key, string value)
		{
			// Unity keeps a null string as an empty one.
			Values[key] = value == null ? string.Empty : value;
		}

		static public void DeleteAll()
		{
			Values.Clear();
		}

		static public void Save()
		{
			StringBuilder text = new StringBuilder();
			foreach(KeyValuePair<string, object> entry in Values) {
				string type;
				string value;
				if(entry.Value is int) {
					type = "i";
					value = ((int)entry.Value).ToString(CultureInfo.InvariantCulture);
				} else if(entry.Value is float) {
					type = "f";
					value = ((float)entry.Value).ToString("R", CultureInfo.InvariantCulture);
				} else {
					type = "s";
					value = (string)entry.Value;
				}
				text.Append(type).Append('\t').Append(Escape(entry.Key)).Append('\t').Append(Escape(value)).Append('\n');
			}
			File.WriteAllText(_path, text.ToString());
		}

		static private Dictionary<string, object> Values
		{
			get {
				if(_values == null) {
					Load();
				}
				return _values;
			}
		}

		static private void Load()
		{
			_path = Environment.GetEnvironmentVariable("PLAYERPREFS_PATH");
			if(string.IsNullOrEmpty(_path)) {
				_path = "playerprefs.txt";
			}

			_values = new Dictionary<string, object>();
			if(!File.Exists(_path)) {
				return;
			}

			foreach(string line in File.ReadAllLines(_path)) {
				string[] parts = line.Split('\t');
				if(parts.Length != 3) {
					continue;
				}
				string key = Unescape(parts[1]);
				string value = Unescape(parts[2]);
				if(parts[0] == "i") {
					_values[key] = int.Parse(value, CultureInfo.InvariantCulture);
				} else if(parts[0] == "f") {
					_values[key] = float.Parse(value, CultureInfo.InvariantCulture);
				} else {
					_values[key] = value;
				}
			}
		}

		static private string Escape(string s)
		{
			return s.Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\n", "\\n").Replace("\r", "\\r");
		}

		static private string Unescape(string s)
		{
			StringBuilder result = new StringBuilder();
			for(int i = 0; i < s.Length; i++) {
				char c = s[i];
				if(c == '\\' && i + 1 < s.Length) {
					i++;
					c = s[i];
					if(c == 't') {
						c = '\t';
					} else if(c == 'n') {
						c = '\n';
					} else if(c == 'r') {
						c = '\r';
					}
				}
				result.Append(c);
			}
			return result.ToString();
		}
	}
}
