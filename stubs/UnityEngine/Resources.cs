/*
 * Stand-in for Unity's UnityEngine.Resources. A TextAsset comes from
 * AppContext.BaseDirectory/Resources/<path>.txt when that file exists. Where a clip is acceptable and
 * no text file is there, the answer is a silent placeholder AudioClip (every sound is missing art);
 * otherwise null. The loaded object's name is the path.
 */
using System;
using System.IO;

namespace UnityEngine
{
	static public class Resources
	{
		static public Object Load(string path)
		{
			return Load(path, typeof(Object));
		}

		static public T Load<T>(string path) where T : Object
		{
			return (T)Load(path, typeof(T));
		}

		static public Object Load(string path, Type systemTypeInstance)
		{
			if(systemTypeInstance.IsAssignableFrom(typeof(TextAsset))) {
				string file = Path.Combine(AppContext.BaseDirectory, "Resources", path + ".txt");
				if(File.Exists(file)) {
					TextAsset textAsset = new TextAsset(File.ReadAllText(file));
					textAsset.name = path;
					return textAsset;
				}
			}

			if(systemTypeInstance.IsAssignableFrom(typeof(AudioClip))) {
				AudioClip clip = new AudioClip();
				clip.name = path;
				return clip;
			}

			return null;
		}
	}
}
