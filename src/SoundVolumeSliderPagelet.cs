/// <summary>
/// Slider that starts at the saved sound volume and saves the proportion after every change.
/// </summary>
public class SoundVolumeSliderPagelet : SliderPagelet
{
	public SoundVolumeSliderPagelet () : base(UIConstants.STYLE)
	{
		_proportion = Preferences.GetVolume ();
	}

	public override void SetProportion(float proportion) {
		base.SetProportion (proportion);
		Preferences.SetVolume (_proportion);
	}
}
