/*
 * Shows sample text whose size follows the font-scale preference while cancelling out the
 * pagelet's own scale. Both values are rechecked on each frame update while the pagelet is on
 * stage.
 */
using UnityEngine;

public class FontScaleExampleTextPagelet : FContainerPagelet
{
	protected float scaleShowing;
	protected float fontScaleShowing;
	
	protected FLabel label;
	
	public FontScaleExampleTextPagelet() : base(UIConstants.STYLE)
	{
		scaleShowing = scale;
		fontScaleShowing = Preferences.GetFontScaleProportion();
		
		label = new FLabel(_style.fontNameNormal, "Example text");
		label.color = UIConstants.DEFAULT_TEXT_COLOR;
		AddChild(label);
		
		// p*p*1.5 + 0.5 maps preference values 0, 0.5 and 1 to 0.5, 0.875 and 2.0. Dividing by
		// scale keeps the text size independent of this pagelet's scaling.
		float labelScale = fontScaleShowing*fontScaleShowing*1.5f + 0.5f;
		label.scale = labelScale * UIConstants.STYLE.defaultBrowserTextScale / scale;
	}
	
	public override void HandleAddedToStage()
	{
		base.HandleAddedToStage();
		
		Futile.instance.SignalUpdate += HandleUpdate;
	}
	
	public override void HandleRemovedFromStage()
	{
		base.HandleRemovedFromStage();
		
		Futile.instance.SignalUpdate -= HandleUpdate;
	}
	
	public void HandleUpdate ()
	{
		// Recomputes only when the pagelet scale or the preference differs from the recorded
		// values.
		if(scaleShowing != scale || fontScaleShowing != Preferences.GetFontScaleProportion())
		{
			scaleShowing = scale;

			float labelScale = EighthContinentBrowserConstants.GetDefaultTextScale(UIConstants.STYLE);

			label.scale = labelScale / scale;
		}
	}
	
	public override float GetWidth()
	{
		return 600;
	}
	
	public override float GetHeight()
	{
		return 60;
	}
}
