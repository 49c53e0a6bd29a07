/*
 * Draws one letter in the outline font over a background sprite, both set by the "letter" and "bg"
 * config parameters, inside an 80 by 80 box. Start reads these parameters, so it must run after
 * configuration.
 */
using UnityEngine;

public class IlluminatedLetterPagelet : FContainerPagelet
{
	protected string _backgroundElementName;
	protected string _letter;
	protected string _fontName;

	public IlluminatedLetterPagelet()
		: base(UIConstants.STYLE)
	{
		_fontName = UIConstants.OUTLINE_FONT_NAME;
	}

	public override void SetConfigParameter(string name, string value)
	{
		base.SetConfigParameter(name, value);

		if("letter".Equals(name))
		{
			_letter = value;
		}
		else if("bg".Equals(name))
		{
			_backgroundElementName = value;
		}
	}

	public override float GetWidth()
	{
		return 80f;
	}

	public override float GetHeight()
	{
		return 80f;
	}

	public override void Start()
	{

		FSprite backgroundSprite = new FSprite(_backgroundElementName);
		// The background is stretched to exactly 80 by 80 to match GetWidth and GetHeight,
		// whatever its source size.
		backgroundSprite.scaleX = 80f / backgroundSprite.element.sourceSize.x;
		backgroundSprite.scaleY = 80f / backgroundSprite.element.sourceSize.y;
		AddChild(backgroundSprite);

		FLabel label = new FLabel(_fontName, _letter);
		label.scale = 1.6f;
		label.color = Color.white;
		AddChild(label);
	}

	public override void Stop()
	{
	}
}
