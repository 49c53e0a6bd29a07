/*
 * Shows one achievement, chosen by the id parameter, as a 200 by 30 row. The row has the
 * achievement's icon, a red cross or green tick for whether the current bookmark has unlocked it,
 * and its name above its description. Children are built in Start, so the id must be set before
 * then; if no achievement was set, nothing is drawn.
 */
using UnityEngine;

public class ShowAchievementPagelet : FContainerPagelet
{
	public ShowAchievementPagelet ()
		: base (UIConstants.STYLE)
	{
		naturalWidth = 200;
		naturalHeight = 30;
	}
	
	public override void SetConfigParameter (string paramName, string paramValue)
	{
		base.SetConfigParameter (paramName, paramValue);
		if ("id".Equals (paramName)) {
			_achievement = EighthContinentAchievements.GetAchievement (paramValue);
		}
	}
	
	public override float GetWidth ()
	{
		return naturalWidth;
	}
	
	public override float GetHeight ()
	{
		return naturalHeight*1.05f;
	}
	
	public override void Start ()
	{
		CreateAndAddChildren ();
	}
	
	public override void Stop ()
	{
	}
	
	protected virtual void CreateAndAddChildren ()
	{
		if (_achievement != null) {
			FSprite achievementIconSprite = new FSprite (_achievement.GetIconElementName());
			achievementIconSprite.x = -85f;
			float wScale = 30f/achievementIconSprite.element.sourceSize.x;
			float hScale = 30f/achievementIconSprite.element.sourceSize.y;
			// Fits the icon inside a 30-point square while keeping its shape: a 60 by 40 source
			// gives scales 0.5 and 0.75, so 0.5 is used and the icon is 30 by 20.
			achievementIconSprite.scale = Mathf.Min (wScale, hScale);
			
			this.AddChild (achievementIconSprite);
			
			FSprite achievementStatusIconSprite = null;
			// Requires a current bookmark; a locked achievement also has its icon greyed out.
			if (!EighthContinentBehaviour.INSTANCE.currentBookmark.IsAchievementUnlocked(_achievement.GetId())) {
				achievementIconSprite.color = new UnityEngine.Color(0.5f,0.5f,0.5f,1);
				achievementStatusIconSprite = new FSprite ("cross");
				achievementStatusIconSprite.color = UnityEngine.Color.red;
			}
			else {
				achievementStatusIconSprite = new FSprite ("tick");
				achievementStatusIconSprite.color = UnityEngine.Color.green;
			}
			achievementStatusIconSprite.x = -75f;
			achievementStatusIconSprite.y = -10f;
			// The status mark is scaled to 20 points wide and placed over the icon's lower right.
			achievementStatusIconSprite.scale = 20f/achievementStatusIconSprite.element.sourceSize.x;
			
			this.AddChild(achievementStatusIconSprite);
			
			FLabel label = new FLabel (_style.fontNameBoldItalic, _achievement.GetName());
			label.anchorX = 0f;
			label.anchorY = 1f;
			label.x = -65f;
			label.y = 15f;
			label.color = _style.textColor;
			label.scale = _style.defaultLabelScale * 0.22f;

			this.AddChild (label);
			
			label = new FLabel (_style.fontNameNormal, _achievement.GetDescription());
			label.anchorX = 0f;
			label.anchorY = 1f;
			label.x = -65f;
			label.y = 3f;
			label.color = _style.textColor;
			label.scale = _style.defaultLabelScale * 0.18f;

			this.AddChild (label);
		}
	}
	
	public override void SetMaximized (bool maximized)
	{
		_maximized = false;
	}
	
	protected float naturalWidth;
	
	protected float naturalHeight;
	
	protected Achievement _achievement;
}
