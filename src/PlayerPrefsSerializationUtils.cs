/*
 * Stores values, lists and PlayerPrefsSerializable objects in Unity PlayerPrefs under dotted keys
 * built from a prefix, a separator and a name. A list is written as a name.count entry plus one
 * entry per index. Objects save their own fields under the key prefix they are given. Loaders
 * rebuild objects with Activator, so those types need a public parameterless constructor. No
 * method here calls PlayerPrefs.Save.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Collections;

public class PlayerPrefsSerializationUtils 
{
	public const string KEY_SEPARATOR = ".";
	/// <summary>
	/// A sentinel for missing strings that LoadString turns back into null, so a real string with
	/// this exact text also loads as null.
	/// </summary>
	public const string DEFAULT_STRING_VALUE = "<null>";
	public const int DEFAULT_INT_VALUE = -1;
	/// <summary>
	/// True is stored as 0 and false as 1, so saved data depends on this mapping.
	/// DEFAULT_INT_VALUE, -1, matches neither and therefore means the value is not set.
	/// </summary>
	public const int BOOLEAN_TRUE = 0;
	public const int BOOLEAN_FALSE = 1;

	//- Individual Deserializable/Serializeable Object(s) ----------------//

	static public void SaveSerializableItem(string keyPrefix, string name, PlayerPrefsSerializable item)
	{
		if(item != null) {
			// Stores the short type name next to the object's fields so that LoadSerializableItem
			// knows which type to create.
			PlayerPrefs.SetString(keyPrefix + KEY_SEPARATOR + name + KEY_SEPARATOR + "__typename", item.GetType().Name);
			item.Save(keyPrefix + KEY_SEPARATOR + name);
		}
	}

	static public PlayerPrefsSerializable LoadSerializableItem(string keyPrefix, string name)
	{
		PlayerPrefsSerializable result = null;
		
		string typeName = PlayerPrefs.GetString(keyPrefix + KEY_SEPARATOR + name + KEY_SEPARATOR + "__typename");
		
		// Type.GetType with a bare name only resolves types outside any namespace in the calling
		// assembly or mscorlib. Otherwise it gives null, and the load returns null.
		Type type = Type.GetType(typeName);
		if(type !=  null) {
			result = (PlayerPrefsSerializable)Activator.CreateInstance(type);
			result.Load(keyPrefix + KEY_SEPARATOR + name);
		}

		return result;
	}

	//- Naked Simple Types -----------------------------------------------//
	
	static public void SaveString(string keyPrefix, string name, string s)
	{
		// A null string is skipped, which leaves any earlier value under that key in place.
		if(s != null) {
			PlayerPrefs.SetString(keyPrefix + KEY_SEPARATOR + name, s);
		}
	}

	static public string LoadString(string keyPrefix, string name)
	{
		return LoadString(keyPrefix, name, DEFAULT_STRING_VALUE);
	}

	static public string LoadString(string keyPrefix, string name, string defaultValue)
	{
		// A missing key returns defaultValue, and if that default is the sentinel, the result
		// becomes null.
		string s = PlayerPrefs.GetString(keyPrefix + KEY_SEPARATOR + name, defaultValue);
		if(s == DEFAULT_STRING_VALUE)
		{
			s = null;
		}
		return s;
	}
	
	static public bool LoadBoolean(string keyPrefix, string name)
	{
		return LoadBoolean(keyPrefix, name, false);
	}

	static public void SaveBoolean(string keyPrefix, string name, bool b)
	{
		if(b) {
			PlayerPrefs.SetInt(keyPrefix + KEY_SEPARATOR + name, BOOLEAN_TRUE);
		} else {
			PlayerPrefs.SetInt(keyPrefix + KEY_SEPARATOR + name, BOOLEAN_FALSE);
		}
	}

	static public bool LoadBoolean(string keyPrefix, string name, bool defaultValue)
	{
		// Missing keys read as -1, which matches neither flag, so the caller's default is
		// returned.
		int i = PlayerPrefs.GetInt(keyPrefix + KEY_SEPARATOR + name, DEFAULT_INT_VALUE);
		if(i == BOOLEAN_TRUE) return true;
		else if(i == BOOLEAN_FALSE) return false;
		else return defaultValue;
	}

	static public void SaveInt(string keyPrefix, string name, int i)
	{
		PlayerPrefs.SetInt(keyPrefix + KEY_SEPARATOR + name, i);
	}
	
	static public int LoadInt(string keyPrefix, string name)
	{
		return LoadInt(keyPrefix, name, 0);
	}

	static public int LoadInt(string keyPrefix, string name, int defaultValue)
	{
		return PlayerPrefs.GetInt(keyPrefix + KEY_SEPARATOR + name, defaultValue);
	}

	static public void SaveFloat(string keyPrefix, string name, float f)
	{
		PlayerPrefs.SetFloat(keyPrefix + KEY_SEPARATOR + name, f);
	}

	static public float LoadFloat(string keyPrefix, string name)
	{
		return LoadFloat(keyPrefix, name, 0);
	}

	static public float LoadFloat(string keyPrefix, string name, float defaultValue)
	{
		return PlayerPrefs.GetFloat(keyPrefix + KEY_SEPARATOR + name, defaultValue);
	}
	
	//- List(s) of Naked Simple Types ------------------------------------//

	static public void SaveStringList(string keyPrefix, string name, List<string> list)
	{
		// The count is written first. Old entries beyond a shorter new list remain stored but are
		// never read, because loads stop at the count.
		PlayerPrefs.SetInt(keyPrefix + KEY_SEPARATOR + name + ".count", list.Count);
		
		for(int i=0; i<list.Count; i++) {
			PlayerPrefs.SetString(keyPrefix + KEY_SEPARATOR + name + KEY_SEPARATOR + i, list[i]);
		}
	}

	static public void LoadStringList(string keyPrefix, string name, List<string> list)
	{
		// Loading replaces the target list's contents, and a missing count gives an empty list.
		list.Clear();
		int count = PlayerPrefs.GetInt(keyPrefix + KEY_SEPARATOR + name + ".count", 0);
		for(int i=0; i<count; i++) {
			list.Add (PlayerPrefs.GetString(keyPrefix + KEY_SEPARATOR + name + KEY_SEPARATOR + i, string.Empty));
		}
	}


	static public void SaveIntList(string keyPrefix, string name, List<int> list)
	{
		PlayerPrefs.SetInt(keyPrefix + KEY_SEPARATOR + name + ".count", list.Count);
		
		for(int i=0; i<list.Count; i++) {
			PlayerPrefs.SetInt(keyPrefix + KEY_SEPARATOR + name + KEY_SEPARATOR + i, list[i]);
		}
	}

	static public void LoadIntList(string keyPrefix, string name, List<int> list)
	{
		list.Clear();
		int count = PlayerPrefs.GetInt(keyPrefix + KEY_SEPARATOR + name + ".count", 0);
		for(int i=0; i<count; i++) {
			list.Add (PlayerPrefs.GetInt(keyPrefix + KEY_SEPARATOR + name + KEY_SEPARATOR + i, 0));
		}
	}
	
	static public void SaveFloatList(string keyPrefix, string name, List<float> list)
	{
		PlayerPrefs.SetInt(keyPrefix + KEY_SEPARATOR + name + ".count", list.Count);
		
		for(int i=0; i<list.Count; i++) {
			PlayerPrefs.SetFloat(keyPrefix + KEY_SEPARATOR + name + KEY_SEPARATOR + i, list[i]);
		}
	}
	
	static public void LoadFloatList(string keyPrefix, string name, List<float> list)
	{
		list.Clear();
		int count = PlayerPrefs.GetInt(keyPrefix + KEY_SEPARATOR + name + ".count", 0);
		for(int i=0; i<count; i++) {
			list.Add (PlayerPrefs.GetFloat(keyPrefix + KEY_SEPARATOR + name + KEY_SEPARATOR + i, 0));
		}
	}

	//- List(s) of Deserializable/Serializeable Objects ------------------//
	
	public static void SaveSerializableList(string keyPrefix, string name, IList list)
	{
		PlayerPrefs.SetInt(keyPrefix + KEY_SEPARATOR + name + ".count", list.Count);
		
		for(int i=0; i<list.Count; i++) {
			// Every element must implement PlayerPrefsSerializable or the cast throws; item i
			// saves under name.i.
			PlayerPrefsSerializable item = (PlayerPrefsSerializable)list[i];
			item.Save(keyPrefix + KEY_SEPARATOR + name + KEY_SEPARATOR + i);
		}
	}

	public static void LoadSerializableList(string keyPrefix, string name, Type type, IList list)
	{
		list.Clear();
		
		int count = PlayerPrefs.GetInt(keyPrefix + KEY_SEPARATOR + name + ".count", 0);
		for(int i=0; i<count; i++) {

			// All items are rebuilt as the one given type, unlike LoadSerializableItem, which
			// reads a stored type name.
			PlayerPrefsSerializable item = (PlayerPrefsSerializable)Activator.CreateInstance(type);
			
			item.Load(keyPrefix + KEY_SEPARATOR + name + KEY_SEPARATOR + i);
			
			list.Add(item);
		}
	}
}
