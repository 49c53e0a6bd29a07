/*
 * Plays one-shot effects through one shared AudioSource and looping clips through one AudioSource
 * each, all on a single GameObject. Clips are loaded from Resources once and cached by id. Loops
 * are tracked in four parallel lists, and callers refer to a loop by the id that StartLoop
 * returns. Delays and fades run as GoKit tweens, whose completion callbacks find their entry by
 * id, so removing an entry silences the callback.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The tween target for a delayed sound: PlayDelayed tweens its delaySeconds down to zero over the
/// delay, so that property must stay publicly settable.
/// </summary>
public class DelayedAudioClip
{
	protected string _soundResourceId;
	protected float _delaySeconds;
	protected float _volume = 1;
	
	public DelayedAudioClip()
	{
		
	}
	
	public string soundResourceId
	{
		get { return _soundResourceId; }
		set { _soundResourceId = value; }
	}
	
	public float volume
	{
		get { return _volume; }
		set { _volume = value; }
	}
	
	public float delaySeconds
	{
		get { return _delaySeconds; }
		set { _delaySeconds = value; }
	}
}

public class SoundPlayer
{
	/// <summary>
	/// These are static counters shared by every player and start at 1, so -1 never names a loop.
	/// </summary>
	static private int _loopedAudioSourceId = 1;
	static private int _delayedAudioClipId = 1;

	protected GameObject _soundGameObject;
	protected AudioSource _soundEffectAudioSource;

	protected List<string> _audioClipResourceIdList;
	protected List<AudioClip> _audioClipList;
	
	/// <summary>
	/// The four loop lists are parallel: index i in each list describes the same loop, so entries
	/// must be added and removed together.
	/// </summary>
	protected List<int> _loopedAudioSourceIdList;
	protected List<AudioSource> _loopedAudioSourceList;
	protected List<float> _loopedAudioSourceVolumeList;
	protected List<GoTween> _loopedAudioSourceFadeTweenList;
	
	protected List<int> _delayedClipTweenIdList;
	protected List<DelayedAudioClip> _delayedClipList;
	
	protected float _soundEffectVolume = 1;
	protected float _loopedVolume = 1;
	
	public SoundPlayer()
	{
		_soundGameObject = new GameObject("SoundPlayer");
		
		_soundEffectAudioSource = _soundGameObject.AddComponent<AudioSource>();
		
		_audioClipResourceIdList = new List<string>();
		_audioClipList = new List<AudioClip>();
		
		_loopedAudioSourceIdList = new List<int>();
		_loopedAudioSourceList = new List<AudioSource>();
		_loopedAudioSourceVolumeList = new List<float>();
		_loopedAudioSourceFadeTweenList = new List<GoTween>();
		
		_delayedClipTweenIdList = new List<int>();
        _delayedClipList = new List<DelayedAudioClip>();
	}
	
	public void SetSoundEffectVolume(float volume)
	{
		_soundEffectVolume = volume;
		
		_soundEffectAudioSource.volume = volume;
	}
	
	public void SetLoopedVolume(float volume)
	{
		_loopedVolume = volume;
		
		// Reapplies each loop's own volume times the new master volume: a requested 0.5 with a
		// master of 0.4 plays at 0.2.
		for(int i=0; i<_loopedAudioSourceList.Count; i++) {
			_loopedAudioSourceList[i].volume = _loopedAudioSourceVolumeList[i] * _loopedVolume;
		}
	}
	
	public void Play(string audioClipResourceId, float volume = 1)
	{
		AudioClip clip = GetAudioClip(audioClipResourceId);
		
		if(clip != null) {
			_soundEffectAudioSource.PlayOneShot(clip, volume * _soundEffectVolume);
		}
	}
	
	
	public void PlayDelayed(DelayedAudioClip dac)
	{
		// A zero delay plays at once without a tween; any other value, however small, goes through
		// a tween.
		if(dac.delaySeconds == 0)
		{
			Play(dac.soundResourceId, dac.volume);
		} else {
			int id = _delayedAudioClipId++;
	        GoTweenConfig config = new GoTweenConfig();
	        // The tween id links the completion back to this entry. CancelAllDelayed clears the
	        // lists, so PlayDelayedClip then finds no match and plays nothing.
	        config.setId(id);
	        config.floatProp("delaySeconds", 0, false);
	        config.onComplete(PlayDelayedClip);
	        _delayedClipTweenIdList.Add(id);
	        _delayedClipList.Add (dac);
	        
	        Go.to(dac, dac.delaySeconds, config);
		}
	}
	
	
	public void PlayDelayed(string audioClipResourceId, float delaySeconds, float volume = 1)
	{
		DelayedAudioClip dac = new DelayedAudioClip();
		
		dac.soundResourceId = audioClipResourceId;
		dac.volume = volume;
		dac.delaySeconds = delaySeconds;
		
		PlayDelayed(dac);
	}

	public int StartLoop(string audioClipResourceId, float volume = 1)
	{
		// Returns -1 when the clip cannot be loaded, and in that case no source is created.
		int id = -1;
		
		AudioClip clip = GetAudioClip(audioClipResourceId);
		
		if(clip != null) {
			id = _loopedAudioSourceId++;
			
			AudioSource loopSource = _soundGameObject.AddComponent<AudioSource>();
			
			loopSource.clip = clip;
			loopSource.loop = true;
			loopSource.volume = volume * _loopedVolume;
			
			loopSource.Play();
			
			_loopedAudioSourceIdList.Add(id);
			_loopedAudioSourceList.Add(loopSource);
			_loopedAudioSourceVolumeList.Add(volume);
			_loopedAudioSourceFadeTweenList.Add(null);
		}
		
		return id;
	}
	
	public int StartLoopFade(string audioClipResourceId, float fadeInDuration, float volume = 1)
	{
		int id = -1;
		
		AudioClip clip = GetAudioClip(audioClipResourceId);
		
		if(clip != null) {
			id = _loopedAudioSourceId++;
			
			AudioSource loopSource = _soundGameObject.AddComponent<AudioSource>();
			
			loopSource.clip = clip;
			loopSource.loop = true;
			// The loop starts silent and tweens its volume up to the requested volume times the
			// master volume at the time of the call.
			loopSource.volume = 0;
			
			loopSource.Play();
			
	        GoTweenConfig config = new GoTweenConfig();
	        config.floatProp("volume", volume * _loopedVolume, false);
	        GoTween t1 = Go.to(loopSource, fadeInDuration, config);
			
			_loopedAudioSourceIdList.Add(id);
			_loopedAudioSourceList.Add(loopSource);
			_loopedAudioSourceVolumeList.Add(volume);
			_loopedAudioSourceFadeTweenList.Add(t1);
		}
		
		return id;
	}

	public void StopLoop(int id)
	{
		int index = _loopedAudioSourceIdList.IndexOf(id);
		
		if(index != -1) {
			StopLoopAndCleanUp(index);
		}
	}
	
	public void StopLoopFade(int id, float fadeOutDuration)
	{
		int index = _loopedAudioSourceIdList.IndexOf(id);
		
		if(index != -1) {
			
			// Kills any running fade-in so it cannot fight the fade-out.
			if(_loopedAudioSourceFadeTweenList[index] != null) {
			    _loopedAudioSourceFadeTweenList[index].destroy();
			    _loopedAudioSourceFadeTweenList[index] = null;
			}
			
			AudioSource source = _loopedAudioSourceList[index];

	        GoTweenConfig config = new GoTweenConfig();
	        config.floatProp("volume", 0, false);
	        config.onComplete(FadeLoopFinished);
	        GoTween t1 = Go.to(source, fadeOutDuration, config);
	        // The tween carries the loop id so that FadeLoopFinished can find the loop when the
	        // fade ends.
	        t1.id = id;
			
			_loopedAudioSourceFadeTweenList[index] = t1;
		}
	}
	
	public void StopAllLoops()
	{
		// Walks backwards because each stop removes its entry from the lists.
		for(int i=_loopedAudioSourceIdList.Count-1; i>=0; i--) {
			StopLoop(_loopedAudioSourceIdList[i]);
		}
	}
	
	public void StopAllLoopsFade(float fadeOutDuration)
	{
		for(int i=0; i<_loopedAudioSourceIdList.Count; i++) {
			StopLoopFade(_loopedAudioSourceIdList[i], fadeOutDuration);
		}
	}
	
	public bool IsLoopPlaying(int id)
	{
		// A loop fading out is stopping: its fade tween carries its id (StopLoopFade).
		int index = _loopedAudioSourceIdList.IndexOf(id);
		return index != -1 && (_loopedAudioSourceFadeTweenList[index] == null || _loopedAudioSourceFadeTweenList[index].id != id);
	}
	
	public void CancelLoopFadeInsAndFadeOuts()
	{
		// Loops keep playing at whatever volume the cancelled tween had reached, and loops that
		// were fading out stay listed until they are stopped by id.
		for(int i=0; i<_loopedAudioSourceFadeTweenList.Count; i++) { 
			if(_loopedAudioSourceFadeTweenList[i] != null) {
			    _loopedAudioSourceFadeTweenList[i].destroy();
			    _loopedAudioSourceFadeTweenList[i] = null;
			}
		}
	}
	
	public void CancelAllDelayed()
	{
		_delayedClipTweenIdList.Clear();
		_delayedClipList.Clear();
	}

	protected void FadeLoopFinished(AbstractGoTween tween)
	{
		// A loop stopped directly before its fade ended is no longer listed, so nothing happens
		// here.
		int index = _loopedAudioSourceIdList.IndexOf(tween.id);
		
		if(index != -1) {
			StopLoopAndCleanUp(index);
		}
	}
	
	protected void StopLoopAndCleanUp(int index)
	{
		AudioSource source = _loopedAudioSourceList[index];
		
		source.Stop();
		
		if(_loopedAudioSourceFadeTweenList[index] != null) {
		    _loopedAudioSourceFadeTweenList[index].destroy();
		}
		
		_loopedAudioSourceIdList.RemoveAt(index);
		_loopedAudioSourceList.RemoveAt(index);
		_loopedAudioSourceVolumeList.RemoveAt(index);
		_loopedAudioSourceFadeTweenList.RemoveAt(index);
		
		GameObject.Destroy(source);
	}


	protected AudioClip GetAudioClip(string audioClipResourceId)
	{
		AudioClip result = null;
		
		// A cache hit returns the stored clip. A miss loads the clip from Resources and caches it
		// only if it is not null, so a missing id is retried on every call.
		int index = _audioClipResourceIdList.IndexOf(audioClipResourceId);
		if(index != -1) {
			result = _audioClipList[index];
		} else {
			
	        result = (AudioClip) Resources.Load(audioClipResourceId);
			
			if(result != null) {
				_audioClipResourceIdList.Add(audioClipResourceId);
				_audioClipList.Add(result);
			}
		}
		
		return result;
	}

    //- GoTween Event Handlers ---------------
    
    protected void PlayDelayedClip(AbstractGoTween tween)
    {    
	    // No match means the entry was cancelled, so nothing plays.
	    int index = _delayedClipTweenIdList.IndexOf(tween.id);
		
		if(index != -1) {
			DelayedAudioClip dac = _delayedClipList[index];
			
			_delayedClipList.RemoveAt(index);
			_delayedClipTweenIdList.RemoveAt(index);
			
			Play(dac.soundResourceId, dac.volume);
		}
    }
    

}
