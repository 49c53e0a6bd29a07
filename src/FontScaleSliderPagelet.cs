/// <summary>
/// Slider bound to the font-scale preference: it starts at the stored value, and each change is
/// saved and re-lays out the whole app.
/// </summary>
public class FontScaleSliderPagelet : SliderPagelet
{
	public FontScaleSliderPagelet() : base(UIConstants.STYLE)
	{
		_proportion = Preferences.GetFontScaleProportion();
	}
	
	public override void SetProportion(float proportion)
	{
		base.SetProportion(proportion);
		
		Preferences.SetFontScaleProportion(_proportion);
		EighthContinentBehaviour.INSTANCE.UpdateLayout();
	}
}
