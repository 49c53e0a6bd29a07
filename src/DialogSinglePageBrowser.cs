/// <summary>
/// Single-page browser for dialogs. It sizes its margins from the dialog's own width and cuts
/// paragraph breaks and image padding to a quarter of the base values.
/// </summary>
public class DialogSinglePageBrowser : SinglePageBrowser
{
	public DialogSinglePageBrowser() : base(UIConstants.DIALOG_STYLE)
	{
	}
	
	public DialogSinglePageBrowser(Style style) : base(style)
	{
	}
	
	public override void SetSize(float width, float height, float leftMarginFraction, float topMarginFraction, float rightMarginFraction, float bottomMarginFraction)
	{
		_width = width;
		_height = height;
		
		_halfWidth = width * 0.5f;
		_halfHeight = height * 0.5f;
		_quarterWidth = width * 0.25f;
		_rect = new UnityEngine.Rect(-_halfWidth, -_halfHeight, _width, _height);
		
		// Margin fractions are multiplied by the width, or by twice the width when the area is
		// taller than wide. For the 270 by 340 dialog body, 340 > 270, so the base is 540 and a
		// 0.15 bottom fraction gives 81.
		float marginFractionBaseLength = width;
		if(height > width)
		{
			marginFractionBaseLength = 2f*width;
		}
		
		_defaultLeftMargin = marginFractionBaseLength * leftMarginFraction;
		_defaultTopMargin = marginFractionBaseLength * topMarginFraction;
		// Right and bottom are stored as edge positions measured from the left and top, not as
		// margin widths. For example, 270 - 0.03 * 540 = 253.8.
		_defaultRightMargin = width - marginFractionBaseLength * rightMarginFraction;
		_defaultBottomMargin = height - marginFractionBaseLength * bottomMarginFraction;
		_defaultImagePadding = width * 0.005f;
		_pageIndicatorAreaHeight = marginFractionBaseLength * bottomMarginFraction;
	}
	
	public override void CalculateLineBreakSize()
	{
		base.CalculateLineBreakSize();
		
		_defaultParagraphBreakSize *= 0.25f;
		_defaultImagePadding *= 0.25f;
	}
}
