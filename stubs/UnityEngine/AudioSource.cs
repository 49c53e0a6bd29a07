/*
 * Stand-in for Unity's UnityEngine.AudioSource: plays nothing, but records with Debug.Log what it
 * would play: "sound: play <clip> at volume <v>" (PlayOneShot, Play without loop; v is the volume it
 * plays at, the volume scale times the source's volume as Unity does), "sound: loop <clip>" (Play with
 * loop) and "sound: stop <clip>" (Stop). volume is a property so that GoKit can tween it by name.
 */
using System.Globalization;

namespace UnityEngine
{
	public class AudioSource : Component
	{
		public AudioClip clip { get; set; }
		public bool loop { get; set; }
		public float volume { get; set; } = 1;

		public void Play()
		{
			if(clip != null) {
				Debug.Log(loop ? "sound: loop " + clip.name : PlayRecord(clip, volume));
			}
		}

		public void Stop()
		{
			if(clip != null) {
				Debug.Log("sound: stop " + clip.name);
			}
		}

		public void PlayOneShot(AudioClip clip, float volumeScale)
		{
			Debug.Log(PlayRecord(clip, volume * volumeScale));
		}

		private static string PlayRecord(AudioClip clip, float volume)
		{
			return "sound: play " + clip.name + " at volume " + volume.ToString("0.###", CultureInfo.InvariantCulture);
		}
	}
}
