/*
 * Stand-in for Unity's UnityEngine.TextAsset: the text of a resource file, made by Resources.Load.
 */
namespace UnityEngine
{
	public class TextAsset : Object
	{
		private string _text;

		internal TextAsset(string text)
		{
			_text = text;
		}

		public string text
		{
			get { return _text; }
		}
	}
}
