/*
 * Stand-in for Unity's UnityEngine.AudioSource: plays nothing, but records with Debug.Log what it
 * would play: "sound: play <clip>" (PlayOneShot, Play without loop), "sound: loop <clip>" (Play with
 * loop) and "sound: stop <clip>" (Stop). volume is a property so that GoKit can tween it by name.
 */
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
				Debug.Log((loop ? "sound: loop " : "sound: play ") + clip.name);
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
			Debug.Log("sound: play " + clip.name);
		}
	}
}
