/// <summary>
/// Slider that starts at the saved music volume and saves the proportion after every change.
/// </summary>
public class MusicVolumeSliderPagelet : SliderPagelet
{
	public MusicVolumeSliderPagelet () : base(UIConstants.STYLE)
	{
		_proportion = Preferences.GetMusicVolume ();
	}

	public override void SetProportion(float proportion) {
		base.SetProportion (proportion);
		Preferences.SetMusicVolume (_proportion);
	}
}
