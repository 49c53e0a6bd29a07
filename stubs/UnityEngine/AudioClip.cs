/*
 * Stand-in for Unity's UnityEngine.AudioClip: a silent placeholder named after its resource path (the
 * sound files are missing art).
 */
namespace UnityEngine
{
	public class AudioClip : Object
	{
		internal AudioClip()
		{
		}
	}
}
