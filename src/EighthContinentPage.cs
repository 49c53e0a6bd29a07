/*
 * A page of this story. Besides options and visit actions it carries the one-shot sounds played on
 * each visit, the ambient loop ("stop" ends the current one), where to go when the visit leaves
 * mind or body at 0, a chapter banner and, when not null, the name of a checkpoint saved here.
 * Pages are built anew by every GetPage, so the sound clips, which a delayed play counts down, are
 * never shared between visits.
 */
using System.Collections.Generic;

public class EighthContinentPage : Page
{
	public string checkpointName;

	protected List<DelayedAudioClip> _soundEffectList = new List<DelayedAudioClip>();
	protected string _loopSoundResourceId;
	protected string _mindDeathPageId;
	protected string _bodyDeathPageId;
	protected string _popupMessage;

	public EighthContinentPage(string pageId) : base(pageId)
	{
	}

	public void AddSoundEffect(string soundResourceId, float delaySeconds)
	{
		AddSoundEffect(soundResourceId, delaySeconds, 1);
	}

	public void AddSoundEffect(string soundResourceId, float delaySeconds, float volume)
	{
		DelayedAudioClip delayedAudioClip = new DelayedAudioClip();
		delayedAudioClip.soundResourceId = soundResourceId;
		delayedAudioClip.delaySeconds = delaySeconds;
		delayedAudioClip.volume = volume;
		_soundEffectList.Add(delayedAudioClip);
	}

	public List<DelayedAudioClip> GetSoundEffectList()
	{
		return _soundEffectList;
	}

	public void SetLoopSoundResourceId(string soundResourceId)
	{
		_loopSoundResourceId = soundResourceId;
	}

	public string GetLoopSoundResourceId()
	{
		return _loopSoundResourceId;
	}

	public void SetMindDeathPageId(string pageId)
	{
		_mindDeathPageId = pageId;
	}

	public string GetMindDeathPageId()
	{
		return _mindDeathPageId;
	}

	public void SetBodyDeathPageId(string pageId)
	{
		_bodyDeathPageId = pageId;
	}

	public string GetBodyDeathPageId()
	{
		return _bodyDeathPageId;
	}

	public void SetPopupMessage(string message)
	{
		_popupMessage = message;
	}

	public string GetPopupMessage()
	{
		return _popupMessage;
	}
}
