/*
 * Left page of the two-page title screen, holding a bottom-left illustration, the title image
 * across the top, credit labels and a version line. Everything is placed within a page that is 85%
 * of half the game width and 85% of its height. Children are built in Start rather than in the
 * constructor. While weather effects are enabled and the pagelet is not suspended, each update
 * counts down and asks the shared ash manager for a new flake.
 */
using System;

public class TitleDoublePageLeftPagelet : FContainerPagelet
{
	protected float naturalWidth;
	protected float halfNaturalWidth;
	protected float naturalHeight;
	protected float halfNaturalHeight;
	
	protected float titleWidth;
	protected float titleHeight;
	protected float illustrationWidth;
	protected float illustrationHeight;
	
	/// <summary>
	/// Starts at 0, so the first flake appears on the first eligible update.
	/// </summary>
	protected float nextAshCountdown;
	
	public TitleDoublePageLeftPagelet() : base(UIConstants.STYLE)
	{
		naturalWidth = UIConstants.GAME_WIDTH * 0.5f * 0.85f;
		halfNaturalWidth = naturalWidth * 0.5f;
		naturalHeight = UIConstants.GAME_HEIGHT * 0.85f;
		halfNaturalHeight = naturalHeight * 0.5f;
	}
	
	public override float GetWidth()
	{
		return naturalWidth;
	}
	
	public override float GetHeight()
	{
		return naturalHeight;
	}
	
	public override void Start()
	{
		base.Start();
		
		CreateAndAddChildren();
	}
	
	public override void HandleUpdate()
	{
		if(!_isSuspended && Preferences.IsWeatherEffectsEnabled())
		{
			nextAshCountdown -= UnityEngine.Time.deltaTime;
			
			if(nextAshCountdown <= 0)
			{
				// Both speed bounds scale with width plus height and are 1000 times apart; if
				// width and height summed to 1000, the range would be 0.15 to 150.
				float minSpeed = (UIConstants.GAME_WIDTH + UIConstants.GAME_HEIGHT) * 0.00015f;
				float maxSpeed = (UIConstants.GAME_WIDTH + UIConstants.GAME_HEIGHT) * 0.15f;
				
				AshManager.INSTANCE.AddAshflake(minSpeed, maxSpeed);
				
				// A 0.03 to 0.06 second gap gives roughly 17 to 33 flakes per second.
				nextAshCountdown = UnityEngine.Random.Range(0.03f, 0.06f);
			}
		}
	}
	
	protected void CreateAndAddChildren()
	{
		FSprite illustration = new FSprite("protagonist");
		illustrationWidth = naturalWidth * 0.8f;
		// The height keeps the source aspect ratio at 80% of the page width.
		illustrationHeight = illustration.element.sourceSize.y * (illustrationWidth / illustration.element.sourceSize.x);
		illustration.anchorX = 0; // anchor to the left
		illustration.anchorY = 0; // anchor to the bottom
		illustration.x = -halfNaturalWidth;
		illustration.y = -halfNaturalHeight;
		illustration.scale = illustrationHeight / illustration.element.sourceSize.y;
		AddChild(illustration);
		
		FSprite title = new FSprite("title");
		titleWidth = naturalWidth;
		titleHeight = title.element.sourceSize.y * (titleWidth / title.element.sourceSize.x) * 0.8f;
		// The title is 80% of the height that the full width would give. Its centre is lowered by
		// half that height so its top edge meets the page top.
		title.y = halfNaturalHeight - titleHeight * 0.5f;
		title.scale = titleHeight / title.element.sourceSize.y;
		AddChild(title);
		
		FLabel labelA = new FLabel(UIConstants.SHADOW_FONT_NAME, "By\nAlex Morgan");
		labelA.y = halfNaturalHeight * 0.2f;
		labelA.color = UIConstants.STYLE.textColor;
		labelA.scale = UIConstants.STYLE.defaultLabelScale * 0.25f;
		AddChild(labelA);
		
		FLabel labelB = new FLabel(UIConstants.SHADOW_FONT_NAME, "Illustrations\nJamie and Sam Morgan");
		labelB.x = naturalWidth * 0.15f;
		labelB.y = halfNaturalHeight * -0.1f;
		labelB.color = UIConstants.STYLE.textColor;
		labelB.scale = UIConstants.STYLE.defaultLabelScale * 0.25f;
		AddChild(labelB);
		
		FLabel labelC = new FLabel(UIConstants.SHADOW_FONT_NAME, "Music\nRivetSound");
		labelC.x = naturalWidth * 0.3f;
		labelC.y = halfNaturalHeight * -0.4f;
		labelC.color = UIConstants.STYLE.textColor;
		labelC.scale = UIConstants.STYLE.defaultLabelScale * 0.25f;
		AddChild(labelC);
		
		FLabel labelD = new FLabel(UIConstants.SHADOW_FONT_NAME, "Version " + EighthContinentConstants.VERSION);
		labelD.color = UIConstants.STYLE.textColor;
		labelD.scale = 0.15f;
		// At 1.1 times the half height, the version line sits just below the page's bottom edge.
		labelD.y = -halfNaturalHeight * 1.1f;
		AddChild(labelD);
	}
}
