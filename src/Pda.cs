/*
 * Draws a handheld device over the game that shows the hero's body and mind points and hosts
 * swappable pages. Each frame it compares the bookmark's points with cached values and pops a "+n"
 * or "-n" marker when they differ. The power button calls SetOn, which slides and scales the
 * device between its on and off positions, dims the scene behind it, and opens the home page. Page
 * buttons call ShowPage on the Pda passed to their constructor, and ShowPage slides the old page
 * out while the new one slides in. SetScale and SetOffScale should run before the first SetOn so
 * the tweens have target scales. The combat cards page gets selection updates from its deck fan,
 * and the diary page joins the chapter summaries the player has unlocked.
 */
using System;
using UnityEngine;

/// <summary>
/// A sized container 340 wide and 520 tall that also registers itself as a single-touch target.
/// While it is on stage, it claims touches that land on its background sprite.
/// </summary>
public class Pda : SizedFContainer, FSingleTouchableInterface
{
	// The scale the PDA will be when on, will tween to this scale
	protected float targetScale;
	
	// The scale that the PDA will be when off (it's still on the screen, just under the desktop), will tween to this scale
	protected float offTargetScale;
	
	// True if the PDA is currently on the ground, otherwise false
	protected bool isOn;
	
	// A GoTween to maintain a reference to during the moving-up tween so that we can kill that tween in case the user toggles in the middle
	protected GoTween switchOnAppearTween;
	
	// A GoTween to maintain a reference to during the moving-down tween so that we can kill that tween in case the user toggles in the middle
	protected GoTween switchOffDisappearTween;
	
	// The fade currently running on the modal background button, kept so it can be stopped when the user toggles in the middle
	private GoTween modalBackgroundButtonTween;
	
	// This is a full-screen button that goes behind absolutely everything on the PDA layer, used to catch
	// touches behind and outside of the "modal" PDA UI when it's on the ground, to maintain PDA modality
	protected Button _modalBackgroundButton;
	
	// A container for all battery charging animations for the PDA
	protected FContainer batteryChargeLayer;
	
	// A container for all the main display elements of the PDA
	protected FContainer mainLayer;
	
	// A container for particle effects that change the character's health and mind points
	protected FContainer particleLayer;
	
	// The background image of the PDA
	protected FSprite backgroundSprite;
	
	// The button in the bottom center of the PDA that the user presses to toggle the PDA on and off
	protected Button powerButton;
	
	// A smoothly changing progress bar representing the character's Body Points, in the bottom left position of the PDA
	protected SmoothProgressBarFContainer bodyBar;
	
	// A smoothly changing progress bar representing the character's Mind Points, in the bottom right position of the PDA
	protected SmoothProgressBarFContainer mindBar;
	
	// A label to display next to the body bar showing the character's Body Points / Max Body Points
	protected FLabel bodyLabel;
	
	// A label to display next to the mind bar showing the character's Mind Points / Max Mind Poiints
	protected FLabel mindLabel;
	
	// The character's Body Points rounded before any checks for change are done
	protected int displayedCurrentBodyPoints;
	
	// The character's max Body Points rounded before any checks for change are done
	protected int displayedMaxBodyPoints;
	
	// The character's Mind Points rounded before any checks for change are done
	protected int displayedCurrentMindPoints;
	
	// The character's max Mind Points rounded before any checks for change are done
	protected int displayedMaxMindPoints;
	
	// A label to display an animation to illustrate when the character's Body Points have changed
	protected FLabel bodyPointChangeParticleLabel;
	
	// A label to display an animation to illustrate when the character's Mind Points have changed
	protected FLabel mindPointChangeParticleLabel;
	
	// True if a page tween is currently in progress, otherwise false
	protected bool isTweeningPage;
	
	// The ID of the page currently being displayed by the PDA
	protected PdaPageId currentPageId;
	
	// The container for the PDA page currently being displayed by the PDA, if any
	protected FContainer currentPageContainer;
	
	// The container for the PDA page that's currently being slid off the screen, if any
	protected FContainer previousPageContainer;
	
	// A container for the battery charge animation
	protected FContainer batteryContainer;
	
	/// <summary>
	/// Children draw in the order they are added: the modal button sits behind everything, then the
	/// battery layer, the main layer and finally the particle layer. Both point labels start
	/// transparent and only fade in when SetOn turns the device on. currentPageId starts as NONE
	/// and there is no page container, so the first ShowPage always builds a page.
	/// </summary>
	public Pda()
	{
		// Create and add the full-screen button; set its scale to a crazy high value so that it covers everything, and make it invisible
		_modalBackgroundButton = new ChangeElementButton("dialog_layer_background", "dialog_layer_background");
		_modalBackgroundButton.scale = 10000.0f;
		_modalBackgroundButton.isVisible = false;
		AddChild(_modalBackgroundButton);
		
		// Create and set up initial state for the layers, and add them to the PDA so they show up correctly
		batteryChargeLayer = new FContainer();
		AddChild(batteryChargeLayer);
		
		mainLayer = new FContainer();
		AddChild(mainLayer);
		
		particleLayer = new FContainer();
		AddChild(particleLayer);
		
		// Create and add the background layer of the PDA
		backgroundSprite = new FSprite("pda");
		mainLayer.AddChild(backgroundSprite);
		
		// Create and set up initial state for the power button, position it, and add it to the appropriate layer
		powerButton = new ChangeElementButton("button_power", "button_power_pressed");
		powerButton.x = 0.0f;
		powerButton.y = -233.0f;
		// Scales the button to 60 units tall whatever its source image size is; for example, a
		// source 120 pixels tall gives a scale of 0.5.
		powerButton.scale = 60.0f / powerButton.backgroundSprite.element.sourceSize.y;
		powerButton.SignalRelease += HandlePowerButtonSignalRelease;
		mainLayer.AddChild(powerButton);
		
		// Create and set up initial state for the body bar, position it, and add it to the appropriate layer
		bodyBar = new SmoothProgressBarFContainer("health_bar_", 10);
		bodyBar.x = -93.0f;
		bodyBar.y = -230.0f;
		mainLayer.AddChild(bodyBar);
		
		// Create and set up initial state for the mind bar, position it, and add it to the appropriate layer
		mindBar = new SmoothProgressBarFContainer("mind_bar_", 10);
		// Mirrors the body bar across the centre, so the mind bar sits at x 93.
		mindBar.x = -bodyBar.x;
		mindBar.y = bodyBar.y;
		mainLayer.AddChild(mindBar);
		
		// Create and set up initial state for the body bar label, position it, and add it to the appropriate layer
		bodyLabel = new FLabel(UIConstants.PDA_STYLE.fontNameBold, EighthContinentBehaviour.INSTANCE.currentBookmark.GetCurrentBodyPoints() + "/" + EighthContinentBehaviour.INSTANCE.currentBookmark.GetMaxBodyPoints());
		bodyLabel.scale = UIConstants.PDA_STYLE.defaultLabelScale * 0.7f;
		bodyLabel.color = UIConstants.PDA_STYLE.textColor;
		bodyLabel.x = -138.0f;
		bodyLabel.y = -241.0f;
		bodyLabel.alpha = 0.0f;
		mainLayer.AddChild(bodyLabel);
		
		// Create and set up initial state for the mind bar label, position it, and add it to the appropriate layer
		mindLabel = new FLabel(UIConstants.PDA_STYLE.fontNameBold, EighthContinentBehaviour.INSTANCE.currentBookmark.GetCurrentMindPoints() + "/" + EighthContinentBehaviour.INSTANCE.currentBookmark.GetMaxMindPoints());
		mindLabel.scale = UIConstants.PDA_STYLE.defaultLabelScale * 0.7f;
		mindLabel.color = UIConstants.PDA_STYLE.textColor;
		mindLabel.x = 138.0f;
		mindLabel.y = -241.0f;
		mindLabel.alpha = 0.0f;
		// Added directly to the Pda after particleLayer, so this label draws above the change
		// markers, while bodyLabel sits in mainLayer beneath them.
		AddChild(mindLabel);
		
		// Seeds the displayed* cache from the bookmark, so the first HandleUpdate sees no
		// difference and shows no change marker for the starting values.
		UpdateBodyBar();
		UpdateMindBar();
		
		currentPageId = PdaPageId.NONE;
	}
	
	/// <summary>
	/// A fixed size that does not depend on the children or on the current scale.
	/// </summary>
	public override float GetWidth()
	{
		return 340.0f;
	}
	
	public override float GetHeight()
	{
		return 520.0f;
	}
	
	/// <summary>
	/// The update subscription and touch registration are paired with the removals in
	/// HandleRemovedFromStage, so polling and touch handling only happen while the device is on
	/// stage.
	/// </summary>
	public override void HandleAddedToStage()
	{
		base.HandleAddedToStage();
		
		Futile.instance.SignalUpdate += HandleUpdate;
		Futile.touchManager.AddSingleTouchTarget(this);
	}
	
	public override void HandleRemovedFromStage()
	{
		base.HandleRemovedFromStage();
		
		Futile.instance.SignalUpdate -= HandleUpdate;
		Futile.touchManager.RemoveSingleTouchTarget(this);
	}
	
	// We use HandleUpdate to auto-update the body and mind bars when they change, and display point change particle animations
	public void HandleUpdate()
	{
		// Polls the bookmark every frame instead of waiting to be told about changes, so any code
		// that edits points is picked up on the next update.
		int currentBodyPoints = EighthContinentBehaviour.INSTANCE.currentBookmark.GetCurrentBodyPoints();
		int maxBodyPoints = EighthContinentBehaviour.INSTANCE.currentBookmark.GetMaxBodyPoints();
		int currentMindPoints = EighthContinentBehaviour.INSTANCE.currentBookmark.GetCurrentMindPoints();
		int maxMindPoints = EighthContinentBehaviour.INSTANCE.currentBookmark.GetMaxMindPoints();
		
		// A difference from the cached values is the only trigger for markers and redraws; frames
		// with no change do nothing after these reads.
		bool isChangedCurrentBodyPoints = (currentBodyPoints != displayedCurrentBodyPoints);
		bool isChangedMaxBodyPoints = (maxBodyPoints != displayedMaxBodyPoints);
		bool isChangedCurrentMindPoints = (currentMindPoints != displayedCurrentMindPoints);
		bool isChangedMaxMindPoints = (maxMindPoints != displayedMaxMindPoints);
		
		if (isChangedCurrentBodyPoints)
		{
			string bodyPointChangeParticleString;
		
			// The marker shows the size of the change with its sign; for example, a cached 8 and a
			// current 5 give "-3".
			if (currentBodyPoints > displayedCurrentBodyPoints)
			{
				// Gained some Body Points, use a "+#" label for the body point change particle
				bodyPointChangeParticleString = "+" + (currentBodyPoints - displayedCurrentBodyPoints);
			}
			else
			{
				// Lost some Body Points, use a "-#" label for the body point change particle
				bodyPointChangeParticleString = "-" + (displayedCurrentBodyPoints - currentBodyPoints);
			}
			
			if (bodyPointChangeParticleLabel != null)
			{
				// Remove and destroy the old body point change particle if there was one so that the animation can restart
				bodyPointChangeParticleLabel.RemoveFromContainer();
			}
			
			bodyPointChangeParticleLabel = new FLabel(UIConstants.OUTLINE_FONT_NAME, bodyPointChangeParticleString);
			bodyPointChangeParticleLabel.x = bodyLabel.x;
			bodyPointChangeParticleLabel.y = bodyLabel.y;
			
			// The marker starts invisible at scale 0. The chain then bounces it up to 1.5 over 1
			// s, holds it for 1 s, and shrinks it to 0.5 while fading it to alpha 0 over 0.5 s,
			// 2.5 s in all. After that it stays in particleLayer, transparent, until the next
			// change replaces it.
			bodyPointChangeParticleLabel.scale = 0.0f;
			particleLayer.AddChild(bodyPointChangeParticleLabel);
			
			GoTweenConfig growOutConfig = new GoTweenConfig();
			growOutConfig.floatProp("scale", 1.5f, false);
			growOutConfig.setEaseType(GoEaseType.BounceOut);
		
			GoTweenConfig shrinkOutConfig = new GoTweenConfig();
			shrinkOutConfig.floatProp("scale", 0.5f, false);
			shrinkOutConfig.floatProp("alpha", 0.0f, false);
			
			GoTweenChain bodyGoTweenChain = new GoTweenChain();
			bodyGoTweenChain.append(new GoTween(bodyPointChangeParticleLabel, 1.0f, growOutConfig));
			bodyGoTweenChain.appendDelay(1.0f);
			bodyGoTweenChain.append(new GoTween(bodyPointChangeParticleLabel, 0.5f, shrinkOutConfig));
			bodyGoTweenChain.play();
		}
		
		if (isChangedCurrentMindPoints)
		{
			string mindPointChangeParticleString;
			
			if (currentMindPoints > displayedCurrentMindPoints)
			{
				// Gained some Mind Points, use a "+#" label for the mind point change particle
				mindPointChangeParticleString = "+" + (currentMindPoints - displayedCurrentMindPoints);
			}
			else
			{
				// Lost some Mind Points, use a "-#" label for the mind point change particle
				mindPointChangeParticleString = "-" + (displayedCurrentMindPoints - currentMindPoints);
			}
			
			if (mindPointChangeParticleLabel != null)
			{
				// Remove and destroy the old mind point change particle if there was one so that the animation can restart
				mindPointChangeParticleLabel.RemoveFromContainer();
			}
			
			mindPointChangeParticleLabel = new FLabel(UIConstants.OUTLINE_FONT_NAME, mindPointChangeParticleString);
			mindPointChangeParticleLabel.x = mindLabel.x;
			mindPointChangeParticleLabel.y = mindLabel.y;
			
			mindPointChangeParticleLabel.scale = 0.0f;
			particleLayer.AddChild(mindPointChangeParticleLabel);
			
			GoTweenConfig growOutConfig = new GoTweenConfig();
			growOutConfig.floatProp("scale", 1.5f, false);
			growOutConfig.setEaseType(GoEaseType.BounceOut);
		
			GoTweenConfig shrinkOutConfig = new GoTweenConfig();
			shrinkOutConfig.floatProp("scale", 0.5f, false);
			shrinkOutConfig.floatProp("alpha", 0.0f, false);
			
			GoTweenChain mindGoTweenChain = new GoTweenChain();
			// When both values change in the same frame, the body marker runs from 0 to 2.5 s and
			// the mind marker from 1 to 3.5 s.
			if (isChangedCurrentBodyPoints)
			{
				// We are changing mind and body points so we wait a little before showing the mind point change particle
				mindGoTweenChain.appendDelay(1.0f);
			}
			mindGoTweenChain.append(new GoTween(mindPointChangeParticleLabel, 1.0f, growOutConfig));
			mindGoTweenChain.appendDelay(1.0f);
			mindGoTweenChain.append(new GoTween(mindPointChangeParticleLabel, 0.5f, shrinkOutConfig));
			mindGoTweenChain.play();
		}
		
		// Right after we're done with all this, we can update the displayed values
		if (isChangedCurrentBodyPoints || isChangedMaxBodyPoints)
		{
			// This has to run after the markers are built, because UpdateBodyBar overwrites
			// displayedCurrentBodyPoints; running it first would make every difference zero. A
			// change to the maximum alone redraws the bar and label without a marker.
			UpdateBodyBar();
		}
		
		if (isChangedCurrentMindPoints || isChangedMaxMindPoints)
		{
			UpdateMindBar();
		}
	}
	
	/// <summary>
	/// The bar, label and cache end up with the bookmark's values, because UpdateBodyBar rereads
	/// the bookmark and overwrites both fields. A later HandleUpdate therefore sees no change and
	/// shows no marker.
	/// </summary>
	public void SetBody(int currentBodyPoints, int maxBodyPoints)
	{
		displayedCurrentBodyPoints = currentBodyPoints;
		displayedMaxBodyPoints = maxBodyPoints;
		
		UpdateBodyBar();
	}
	
	public void SetMind(int currentMindPoints, int maxMindPoints)
	{
		displayedCurrentMindPoints = currentMindPoints;
		displayedMaxMindPoints = maxMindPoints;
		
		UpdateMindBar();
	}
	
	/// <summary>
	/// Rebuilds the bar fill, the label text and the cache from the bookmark. The cast to float
	/// happens before the division so integer division does not truncate; for example, 7 of 10
	/// points gives 0.7 rather than 0.
	/// </summary>
	protected void UpdateBodyBar()
	{
		// Calculate proportions and update progress bar accordingly
		int currentBodyPoints = EighthContinentBehaviour.INSTANCE.currentBookmark.GetCurrentBodyPoints();
		int maxBodyPoints = EighthContinentBehaviour.INSTANCE.currentBookmark.GetMaxBodyPoints();
		
		float bodyProportion = (float) currentBodyPoints / maxBodyPoints;
		bodyBar.SetProportion(bodyProportion);
		
		displayedCurrentBodyPoints = currentBodyPoints;
		displayedMaxBodyPoints = maxBodyPoints;
		
		bodyLabel.text = EighthContinentBehaviour.INSTANCE.currentBookmark.GetCurrentBodyPoints() + "/" + EighthContinentBehaviour.INSTANCE.currentBookmark.GetMaxBodyPoints();
	}
	
	/// <summary>
	/// Works like UpdateBodyBar for the mind values; for example, 3 of 12 points gives a proportion
	/// of 0.25.
	/// </summary>
	protected void UpdateMindBar()
	{
		// Calculate proportions and update progress bar accordingly
		int currentMindPoints = EighthContinentBehaviour.INSTANCE.currentBookmark.GetCurrentMindPoints();
		int maxMindPoints = EighthContinentBehaviour.INSTANCE.currentBookmark.GetMaxMindPoints();
		
		float mindProportion = (float) currentMindPoints / maxMindPoints;
		mindBar.SetProportion(mindProportion);
		
		displayedCurrentMindPoints = currentMindPoints;
		displayedMaxMindPoints = maxMindPoints;
		
		mindLabel.text = EighthContinentBehaviour.INSTANCE.currentBookmark.GetCurrentMindPoints() + "/" + EighthContinentBehaviour.INSTANCE.currentBookmark.GetMaxMindPoints();
	}
	
	/// <summary>
	/// Always records the on-scale. It is applied at once only while the device is on; otherwise it
	/// waits for the next SetOn(true) tween to reach it.
	/// </summary>
	public override void SetScale(float scalingFactor)
	{
		targetScale = scalingFactor;
		
		if (isOn)
		{
			scale = targetScale;
		}
	}
	
	/// <summary>
	/// The counterpart of SetScale for the off state: the value is applied at once only while the
	/// device is off, and is otherwise used by the next SetOn(false) tween and by GetOffYPosition.
	/// </summary>
	public void SetOffScale(float offScalingFactor)
	{
		offTargetScale = offScalingFactor;
		
		if (!isOn)
		{
			scale = offTargetScale;
		}
	}
	
	public float GetOffYPosition()
	{
		// Both offsets grow with offTargetScale, so the same share of the device stays past
		// GAME_HEIGHT / 2 at any off scale; 260 is half of the 520 height from GetHeight. For
		// example, with offTargetScale at 0.5 the result is GAME_HEIGHT / 2 + 130 - 35 + 1, which
		// is GAME_HEIGHT / 2 + 96.
		return UIConstants.GAME_HEIGHT / 2.0f + 260.0f * offTargetScale - 70.0f * offTargetScale + 1.0f;
	}
	
	public bool IsOn()
	{
		return isOn;
	}
	
	/// <summary>
	/// The flag is set first, so IsOn, SetScale and SetOffScale see the new state while the tween
	/// runs. Destroying any slide still running stops two tweens from fighting over y and scale
	/// when the button is pressed mid-animation. Turning on slides to y 0 and targetScale over 0.5
	/// s and fades the page and labels in during the second half. Turning off slides to
	/// GetOffYPosition, fades the page and labels out during the first half, and OffTweenComplete
	/// then drops the page.
	/// </summary>
	public void SetOn(bool isOn)
	{
		this.isOn = isOn;
	
		// Clean up in case there are any prior GoTweens left over in flight
		if (switchOnAppearTween != null)
		{
			switchOnAppearTween.destroy();
		}
		
		if (switchOffDisappearTween != null)
		{
			switchOffDisappearTween.destroy();
		}
		
		if (modalBackgroundButtonTween != null)
		{
			modalBackgroundButtonTween.destroy();
		}
		
		// Do a tween to the exact values we need
		float tweenSeconds = 0.5f;
		// pageDelaySeconds is used as both the delay and the duration of the fade-in, so the fade
		// runs from 0.25 s to 0.5 s and ends together with the slide.
		float pageDelaySeconds = tweenSeconds / 2.0f;
		
		if (isOn)
		{
			// We're turning the PDA ON
			GoTweenConfig bringUpConfig = new GoTweenConfig();
			bringUpConfig.floatProp("y", 0.0f, false);
			bringUpConfig.floatProp("scale", targetScale, false);
			bringUpConfig.setEaseType(GoEaseType.QuadOut);
			switchOnAppearTween = Go.to(this, tweenSeconds, bringUpConfig);
			
			// Enable the modal background button and fade its transparency in at the same time as the PDA
			_modalBackgroundButton.isVisible = true;
			_modalBackgroundButton.alpha = 0.0f;
			GoTweenConfig modalBackgroundButtonAlphaConfig = new GoTweenConfig();
			modalBackgroundButtonAlphaConfig.floatProp("alpha", 0.5f, false);
			modalBackgroundButtonAlphaConfig.setEaseType(GoEaseType.QuadIn);
			modalBackgroundButtonTween = Go.to(_modalBackgroundButton, tweenSeconds, modalBackgroundButtonAlphaConfig);
		}
		else
		{
			// We're turning the PDA OFF
			GoTweenConfig bringDownConfig = new GoTweenConfig();
			bringDownConfig.floatProp("y", GetOffYPosition(), false);
			bringDownConfig.floatProp("scale", offTargetScale, false);
			bringDownConfig.setEaseType(GoEaseType.QuadIn);
			bringDownConfig.onComplete(OffTweenComplete); // once the tween finishes, call this function
			switchOffDisappearTween = Go.to(this, tweenSeconds, bringDownConfig);
			
			// Disable the modal background button and fade its transparency out at the same time as the PDA
			GoTweenConfig modalBackgroundButtonAlphaConfig = new GoTweenConfig();
			modalBackgroundButtonAlphaConfig.floatProp("alpha", 0.0f, false);
			modalBackgroundButtonAlphaConfig.setEaseType(GoEaseType.QuadIn);
			modalBackgroundButtonAlphaConfig.onComplete(HideModalButtonComplete); // once the tween finishes, call this function
			modalBackgroundButtonTween = Go.to(_modalBackgroundButton, tweenSeconds, modalBackgroundButtonAlphaConfig);
		}
		
		// Do a lovely pop-up/pop-down animation for components
		if (isOn)
		{
			// The device always opens on HOME, with an instant swap and no slide. If a HOME
			// container still exists, ShowPage returns early and keeps it; any other leftover page
			// is removed at once.
			ShowPage(PdaPageId.HOME, false);
		}
		
		// When turning on, this is always non-null because ShowPage has just set it. When turning
		// off, it is null if OffTweenComplete has already cleared the page.
		if (currentPageContainer != null)
		{
			if (isOn)
			{
				currentPageContainer.alpha = 0.0f;
			
				GoTweenConfig popInConfig = new GoTweenConfig();
				popInConfig.setDelay(pageDelaySeconds);
				popInConfig.floatProp("alpha", 1.0f, false);
				popInConfig.setEaseType(GoEaseType.QuadOut);
				Go.to(currentPageContainer, pageDelaySeconds, popInConfig);
				
				// The same config, with its 0.25 s delay, is reused, so both labels fade in at the
				// same moment as the page.
				Go.to(this.bodyLabel, pageDelaySeconds, popInConfig);
				Go.to(this.mindLabel, pageDelaySeconds, popInConfig);
			}
			else
			{
				GoTweenConfig popOutConfig = new GoTweenConfig();
				popOutConfig.floatProp("alpha", 0.0f, false);
				popOutConfig.setEaseType(GoEaseType.QuadIn);
				Go.to(currentPageContainer, pageDelaySeconds, popOutConfig);
				
				Go.to(this.bodyLabel, pageDelaySeconds, popOutConfig);
				Go.to(this.mindLabel, pageDelaySeconds, popOutConfig);
			}
		}
	}
	
	/// <summary>
	/// Both are empty; the device is shown and hidden by sliding through SetOn, not through these
	/// calls.
	/// </summary>
	public virtual void Show(FContainer parent) {}
	public override void Hide() {}
	
	/// <summary>
	/// True from the start of an animated page swap until DisappearPageComplete runs; instant swaps
	/// never set it.
	/// </summary>
	public bool IsTweeningPage()
	{
		return isTweeningPage;
	}
	
	public void ShowPage(PdaPageId pageId)
	{
		ShowPage(pageId, true);
	}
	
	// Shows a different PDA page, set doTween to false to avoid animation and instantly swap
	public void ShowPage(PdaPageId pageId, bool doTween)
	{
		if (currentPageContainer != null && currentPageId == pageId)
		{
			// You're already on that page, don't show it again!
			return;
		}
		
		// Determine the right direction to slide away
		bool isMovingPageToLeft = false;
		
		if (doTween)
		{
			// We only tween if there is a current page, it's valid to switch to this page from the current one, and the last tween is done.
			// Don't wait for us to set the new page into currentPageId because the page only becomes current once we make sure the tween happens 
			// (which can involve delays or noop skips). If we end up doing a tween, then we'll know that the new page we want is actually
			// current (once we set it at the end of the function).
			if (currentPageContainer == null)
			{
				// With no page to slide out, the new page is simply placed at x 0 with full width.
				doTween = false;
			}
			else if (currentPageId == PdaPageId.HOME)
			{
				// If the player is going from the home page to any other page, slide the home page off to the left and the new page in from the right
				isMovingPageToLeft = true;
			}
			else if (currentPageId == PdaPageId.JOURNAL_CONTENTS && pageId != PdaPageId.HOME)
			{
				// If the player is going to any other page except back to the Home page from Journal, slide the journal contents page off to the
				// left and the new page in from the right
				isMovingPageToLeft = true;
			}
			else
			{
				// Default behavior, if you're going back to a room page from another page, it's the opposite direction as other backward moves
				isMovingPageToLeft = false;
			}
		}
		
		if (currentPageContainer != null)
		{
			if (doTween)
			{
				isTweeningPage = true;
				
				// Protect the old page container as a local variable so that Go.to can reference it in
				// its completion delegate while it's busy removing and replacing the current page container
				previousPageContainer = currentPageContainer;
				
				GoTweenConfig tweenConfig = new GoTweenConfig();
				tweenConfig.setDelay(0.0f);
				
				if (isMovingPageToLeft)
				{
					tweenConfig.floatProp("x", -160.0f, false);
				}
				else
				{
					// Move to the right
					tweenConfig.floatProp("x", 160.0f, false);
				}
				
				tweenConfig.floatProp("scaleX", 0.0f, false);
				tweenConfig.floatProp("alpha", 0.0f, false);
				
				tweenConfig.onComplete(DisappearPageComplete);
				tweenConfig.setEaseType(GoEaseType.Linear);
				
				// At the same time as moving sideways, the outgoing page collapses to zero width
				// and fades out, so it is invisible before it is removed.
				Go.to(currentPageContainer, 0.25f, tweenConfig);
			}
			else
			{
				// If we're not tweening, then remove the page we're just leaving
				currentPageContainer.RemoveFromContainer();
			}
		}
		
		// The id is recorded before the container is built. Each page receives this Pda so its
		// back button can call ShowPage, and all but the home and journal-contents pages also get
		// the current bookmark.
		currentPageId = pageId;
		
		if (pageId == PdaPageId.HOME)
		{
			currentPageContainer = new PdaHomePageSizedFContainer(this);
		}
		else if (pageId == PdaPageId.INVENTORY)
		{
			currentPageContainer = new PdaInventoryPageSizedFContainer(this, EighthContinentBehaviour.INSTANCE.currentBookmark);
		}
		else if (pageId == PdaPageId.COMBAT_CARD_DECK)
		{
			currentPageContainer = new PdaCombatCardsPageSizedFContainer(this, EighthContinentBehaviour.INSTANCE.currentBookmark);
		}
		else if (pageId == PdaPageId.JOURNAL_CONTENTS)
		{
			currentPageContainer = new PdaJournalContentsPageSizedFContainer(this);
		}
		else if (pageId == PdaPageId.JOURNAL)
		{
			currentPageContainer = new PdaJournalPageSizedFContainer(this, EighthContinentBehaviour.INSTANCE.currentBookmark);
		}
		else if (pageId == PdaPageId.DIARY)
		{
			currentPageContainer = new PdaDiaryPageSizedFContainer(this, EighthContinentBehaviour.INSTANCE.currentBookmark);
		}
		
		// Pages sit 15 units above the device's centre. Alpha is reset to 1 here; SetOn sets it
		// back to 0 right afterwards when it fades a page in.
		currentPageContainer.y = 15.0f;
		mainLayer.AddChild(currentPageContainer);
		currentPageContainer.alpha = 1.0f;
		
		if (doTween)
		{
			if (isMovingPageToLeft)
			{
				// Move to the left
				currentPageContainer.x = 160.0f;
			}
			else
			{
				// Move to the right
				currentPageContainer.x = -160.0f;
			}
			
			// The incoming page starts with zero width and grows to full width while it moves to x
			// 0, mirroring the page going out.
			currentPageContainer.scaleX = 0.0f;
			
			GoTweenConfig tweenConfig = new GoTweenConfig();
			tweenConfig.floatProp("x", 0.0f, false);
			tweenConfig.floatProp("scaleX", 1.0f, false);
			
			tweenConfig.setEaseType(GoEaseType.Linear);
			
			Go.to(currentPageContainer, 0.25f, tweenConfig);
		}
		else
		{
			currentPageContainer.x = 0;
			currentPageContainer.scaleX = 1.0f;
		}
	}
	
	// Play the battery charging animation, call it only once after turning on the battery if you want to only play it once
	public void PlayBatteryChargingAnimation()
	{
		// Add all the charge meter components
		batteryContainer = new FContainer();
		batteryContainer.x = 600.0f;
		batteryContainer.y = -200.0f;
		batteryContainer.alpha = 0.0f;
		batteryContainer.rotation = -90.0f;
		batteryContainer.scale = 1.5f;
		batteryChargeLayer.AddChild(batteryContainer);
		
		FSprite batteryGraphicSprite = new FSprite("hack_battery");
		// Chosen so that the sprite's width times 960/1200 times the scale equals 80; for example,
		// a width of 125 gives 125 × 0.8 = 100 and a scale of 0.8.
		batteryGraphicSprite.scale = (80.0f / (batteryGraphicSprite.width * (960.0f / 1200.0f)));
		batteryContainer.AddChild(batteryGraphicSprite);
		
		ProgressBarFContainer batteryChargeBar = new SmoothProgressBarFContainer("power_", 12);
		batteryChargeBar.SetBackground("power_background_horizontal");
		batteryChargeBar.x = 10.0f;
		batteryChargeBar.y = 1.0f;
		// The bar starts full, and the tween below drains it.
		batteryChargeBar.SetProportion(1.0f);
		batteryChargeBar.scale = 0.4f;
		batteryContainer.AddChild(batteryChargeBar);
		
		// Tween in and then out, decreasing the charge bar gradually the whole time
		GoTweenConfig batteryChargeBoltCenterConfig = new GoTweenConfig();
		batteryChargeBoltCenterConfig.floatProp("x", 240.0f, false);
		batteryChargeBoltCenterConfig.floatProp("alpha", 1.0f, false);
		
		GoTweenConfig batteryChargeBoltDisappearConfig = new GoTweenConfig();
		batteryChargeBoltDisappearConfig.floatProp("x", 600.0f, false);
		batteryChargeBoltDisappearConfig.floatProp("alpha", 0.0f, false);
		batteryChargeBoltDisappearConfig.onComplete(BatteryChargingAnimationComplete);
		
		GoTweenChain batteryChargeAppearAndDisappearChain = new GoTweenChain();
		batteryChargeAppearAndDisappearChain.append(new GoTween(batteryContainer, 0.5f, batteryChargeBoltCenterConfig));
		batteryChargeAppearAndDisappearChain.appendDelay(2.0f);
		batteryChargeAppearAndDisappearChain.append(new GoTween(batteryContainer, 0.5f, batteryChargeBoltDisappearConfig));
		batteryChargeAppearAndDisappearChain.play();
		
		GoTweenConfig batteryChargeBarConfig = new GoTweenConfig();
		batteryChargeBarConfig.setDelay(0.5f);
		batteryChargeBarConfig.floatProp("currentProportion", 0.0f, false);
		// Go animates the bar's currentProportion property by name from 1 to 0. It starts after
		// 0.5 s and lasts 2 s, so the bar empties exactly as the 2 s hold ends and the slide-out
		// begins.
		Go.to(batteryChargeBar, 2.0f, batteryChargeBarConfig);
	}
	
	/// <summary>
	/// Has the GoKit completion-callback signature; it takes the battery container off the display
	/// and clears the field.
	/// </summary>
	protected void BatteryChargingAnimationComplete(AbstractGoTween tween)
	{
		batteryContainer.RemoveFromContainer();
		batteryContainer = null;
	}
	
	/// <summary>
	/// The fight check comes before the "dead" flag check. In either blocked case the player sees a
	/// toast, and an open device is forced off so it cannot stay up in that state. Only when
	/// neither applies does the button toggle the device.
	/// </summary>
	protected void HandlePowerButtonSignalRelease(Button button)
	{
		if (EighthContinentBehaviour.INSTANCE.currentBookmark.isFightInProgress)
		{
			EighthContinentBehaviour.INSTANCE.ShowToast("You can't use your PDA\nduring a fight!");
		
			// Failsafe to prevent getting stuck on the PDA during a fight (side effect of Journal a while back)
			if (isOn)
			{
				SetOn(false);
			}
			
			return;
		}
		else if (EighthContinentBehaviour.INSTANCE.currentBookmark.IsFlagged("dead"))
		{
			EighthContinentBehaviour.INSTANCE.ShowToast("You can't use\nyour PDA now.");
			
			// Failsafe to prevent getting stuck on the PDA while dead
			if (isOn)
			{
				SetOn(false);
			}
			
			return;
		}
		else
		{
			// If the player if OFF the PDA, it wasn't ON when the player toggled the switch, so SetOn is true, meaning the PDA will come back ON
			// If the player is ON the PDA, it was ON when the player toggled it, so SetOn is false, meaning the PDA will go back OFF
			SetOn(!isOn);
		}
	}
	
	/// <summary>
	/// The only place an outgoing page is removed during an animated swap; it also ends the
	/// page-tweening state so IsTweeningPage reports false again.
	/// </summary>
	protected void DisappearPageComplete(AbstractGoTween tween)
	{
		previousPageContainer.RemoveFromContainer();
		isTweeningPage = false;
	}
	
	/// <summary>
	/// Runs when the off slide finishes. Dropping the page and setting the id to NONE means the
	/// next SetOn(true) builds a new home page from current data.
	/// </summary>
	protected void OffTweenComplete(AbstractGoTween tween)
	{
		if (currentPageContainer != null)
		{
			currentPageContainer.RemoveFromContainer();
		}
		
		currentPageContainer = null;
		currentPageId = PdaPageId.NONE;
	}
	
	/// <summary>
	/// Hides the dimming button once it has faded to alpha 0, so it no longer draws while the
	/// device is off.
	/// </summary>
	protected void HideModalButtonComplete(AbstractGoTween tween)
	{
		_modalBackgroundButton.isVisible = false;
	}
	
	// HandleSingleTouchBegan: PDA must be on the stage (also visible and in use)
	public virtual bool HandleSingleTouchBegan(FTouch touch)
	{
		if (!isVisible || _stage == null)
		{
			return false;
		}
		
		Vector2 touchPosition = backgroundSprite.GlobalToLocal(touch.position);
		
		if (backgroundSprite.textureRect.Contains(touchPosition))
		{
			return true;
		}
		
		return false;
	}
	
	/// <summary>
	/// These are empty because the device only decides whether to claim a touch; the interface
	/// still requires all three handlers.
	/// </summary>
	public virtual void HandleSingleTouchMoved(FTouch touch) {}
	
	public virtual void HandleSingleTouchEnded(FTouch touch) {}
	
	public virtual void HandleSingleTouchCanceled(FTouch touch) {}
}
// The PDA's combat card deck page
public class PdaCombatCardsPageSizedFContainer : SizedFContainer
{
	public const float SELECTED_SCALE = 1.1f;
	public const float COLUMN_WIDTH = 106.666664f;
	public const float ROW_HEIGHT = 160.0f;
	
	/// <summary>
	/// The owning device, used by the back button to return to HOME.
	/// </summary>
	protected Pda _parent;
	protected EighthContinentBookmark _bookmark;
	
	// The index of the currently selected card in the deck
	protected int _selectedCardIndex;
	
	protected FSprite headerSprite;
	protected FSprite footerSprite;
	protected FSprite titleIconSprite;
	protected FLabel titleLabel;
	
	protected Button backButton;
	
	protected PdaDeckSizedFContainer deckContainer;
	protected FLabel selectedCardNameLabel;
	protected FLabel selectedCardDescriptionLabel;
	
	// Constructor takes the sized container's parent PDA so that it can call methods on the PDA, such as ShowPage
	public PdaCombatCardsPageSizedFContainer(Pda parent, EighthContinentBookmark bookmark)
	{
		// Both fields must be set before CreateAndAddChildren, because it reads _bookmark and
		// registers this page with the deck fan.
		_parent = parent;
		_bookmark = bookmark;
		CreateAndAddChildren();
	}
	
	public override float GetWidth() { return 320.0f; }
	public override float GetHeight() { return 440.0f; }
	
	/// <summary>
	/// Looks the index up in _bookmark.deck, while the fan shows the deck made in
	/// CreateAndAddChildren. Old labels are removed before new ones are added, so only one name and
	/// description are ever shown. An index of -1 stores the value and leaves the previous labels
	/// in place.
	/// </summary>
	public void SetSelectedCard(int selectedCardIndex)
	{
		_selectedCardIndex = selectedCardIndex;
		
		if (_selectedCardIndex != -1)
		{
			Card selectedCard = _bookmark.deck.GetCardList()[_selectedCardIndex];
			
			if (selectedCardNameLabel != null)
			{
				selectedCardNameLabel.RemoveFromContainer();
			}
			if (selectedCardDescriptionLabel != null)
			{
				selectedCardDescriptionLabel.RemoveFromContainer();
			}
			
			// Create a name label for the selected card
			selectedCardNameLabel = new FLabel(UIConstants.PDA_STYLE.fontNameBold, selectedCard.name);
			selectedCardNameLabel.anchorX = 0.0f;
			selectedCardNameLabel.x = -155.0f;
			selectedCardNameLabel.y = -175.0f;
			selectedCardNameLabel.scale = UIConstants.PDA_STYLE.defaultLabelScale * 0.9f;
			AddChild(selectedCardNameLabel);
			
			// Create a description label for the selected card
			selectedCardDescriptionLabel = new FLabel(UIConstants.PDA_STYLE.fontNameBold, selectedCard.description);
			selectedCardDescriptionLabel.anchorX = 0.0f;
			// With anchorY at 1, the description's top edge is pinned at y -185, so text that
			// spans several lines grows downward below the name at -175.
			selectedCardDescriptionLabel.anchorY = 1.0f;
			selectedCardDescriptionLabel.x = -155.0f;
			selectedCardDescriptionLabel.y = -185.0f;
			selectedCardDescriptionLabel.scale = UIConstants.PDA_STYLE.defaultLabelScale * 0.8f;
			AddChild(selectedCardDescriptionLabel);
		}
	}
	
	/// <summary>
	/// The header, title, icon and back button are added first, then the deck fan. Card containers
	/// are created before ArrangeCardFan lays them out. SelectCard(0) already reports to
	/// SetSelectedCard through PdaDeckSizedFContainer, and the explicit SetSelectedCard afterwards
	/// rebuilds the same labels (an empty deck has no selected card, and draws none).
	/// </summary>
	protected void CreateAndAddChildren()
	{
		// Create and set up initial state for the header sprite, position it, and add it to the appropriate layer
		headerSprite = new FSprite("pda_header");
		headerSprite.x = 0.0f;
		headerSprite.y = 190.0f;
		AddChild(headerSprite);
		
		// Create and set up initial state for the footer sprite, position it, and add it to the appropriate layer
		footerSprite = new FSprite("pda_footer");
		footerSprite.x = 0.0f;
		footerSprite.y = -190.0f;
		AddChild(footerSprite);
		
		// Create title label
		titleLabel = new FLabel(UIConstants.PDA_STYLE.fontNameBold, "Combat Deck");
		titleLabel.anchorX = 0.0f;
		titleLabel.anchorY = 0.0f;
		titleLabel.x = -70.0f;
		titleLabel.y = 182.0f;
		titleLabel.scale = UIConstants.PDA_STYLE.defaultLabelScale * 1.3f;
		AddChild(titleLabel);
		
		// Create title icon sprite and add it
		titleIconSprite = new FSprite("pda_combat_cards_icon");
		titleIconSprite.x = -90.0f;
		titleIconSprite.y = 200.0f;
		titleIconSprite.scale = 30.0f / titleIconSprite.element.sourceSize.y; // This icon is actually a square, 30px x 30px
		AddChild(titleIconSprite);
		
		// Create back button
		backButton = new ChangeColorButton("arrow_back", UIConstants.PDA_STYLE.color, UIConstants.PDA_STYLE.pressedColor);
		backButton.x = 90.0f;
		backButton.y = 200.0f;
		backButton.scale = 40.0f / backButton.backgroundSprite.element.sourceSize.y; // this icon is actually a square, 40px x 40px
		backButton.SignalRelease += HandleBackButtonSignalRelease;
		AddChild(backButton);
		
		// Create and add deck container, which holds the fanned deck and the selected card name and description
		EighthContinentDeck deckCopy = EighthContinentDeck.GetCopy((EighthContinentDeck) _bookmark.deck);
		deckCopy.CreateCardContainers();
		
		deckContainer = new PdaDeckSizedFContainer(deckCopy, this);
		deckContainer.y = -6.0f;
		AddChild(deckContainer);
		
		deckContainer.ArrangeCardFan();
		deckContainer.SelectCard(0);
		SetSelectedCard(deckContainer.selectedCardIndex);
	}
	
	protected void HandleBackButtonSignalRelease(Button button)
	{
		// Returns to HOME with a slide; since this page is not HOME or JOURNAL_CONTENTS, the card
		// page slides right and HOME enters from the left.
		_parent.ShowPage(PdaPageId.HOME);
	}
}
/// <summary>
/// A deck fan for the combat cards page. It passes null as the base constructor's second argument,
/// places the arrow buttons in PDA colours, and forwards each selection to the owning page.
/// </summary>
public class PdaDeckSizedFContainer : DeckSizedFContainer
{
	protected PdaCombatCardsPageSizedFContainer _parent;
	
	public PdaDeckSizedFContainer(EighthContinentDeck deck, PdaCombatCardsPageSizedFContainer parent) : base(deck, null)
	{
		_parent = parent;
	}
	
	/// <summary>
	/// After base.SelectCard has run, the base's _selectedCardIndex is forwarded to the page. An
	/// index of -1 is not forwarded, so the page keeps its last labels.
	/// </summary>
	public override void SelectCard(int index)
	{
		base.SelectCard(index);
		
		if (_selectedCardIndex != -1)
		{
			// Notify the parent PdaCombatCardsPageSizedFContainer of our selected card
			_parent.SetSelectedCard(_selectedCardIndex);
		}
	}
	
	protected override void CreateLeftAndRightArrowButtons()
	{
		// Both arrows sit 110 units either side of the centre, 10 units below the fan's origin,
		// and are scaled to 50 units wide.
		leftArrowButton = new ChangeColorButton("arrow_left", UIConstants.PDA_STYLE.color, UIConstants.PDA_STYLE.pressedColor);
		leftArrowButton.x = -110.0f;
		leftArrowButton.y = -10.0f;
		leftArrowButton.scale = 50.0f / leftArrowButton.backgroundSprite.element.sourceSize.x; // Image is actually a square 50px x 50px
		leftArrowButton.SignalRelease += HandleLeftArrowButtonSignalRelease;
		AddChild(leftArrowButton);
		
		rightArrowButton = new ChangeColorButton("arrow_right", UIConstants.PDA_STYLE.color, UIConstants.PDA_STYLE.pressedColor);
		rightArrowButton.x = 110.0f;
		rightArrowButton.y = -10.0f;
		rightArrowButton.scale = 50.0f / rightArrowButton.backgroundSprite.element.sourceSize.x; // Image is actually a square 50px x 50px
		rightArrowButton.SignalRelease += HandleRightArrowButtonSignalRelease;
		AddChild(rightArrowButton);
	}
}
// The PDA's diary page
public class PdaDiaryPageSizedFContainer : SizedFContainer
{
	protected Pda parent;
	protected EighthContinentBookmark _bookmark;
	
	// The index of the currently displayed entry spread in the journal
	protected int _currentEntryIndex;
	
	protected FSprite headerSprite;
	protected FSprite footerSprite;
	protected FSprite titleIconSprite;
	protected FLabel titleLabel;
	
	protected Button backButton;
	
	protected bool entryTweening;
	
	// For page navigation and viewing (one half of the double-page "entry spread")
	protected PdaSinglePageBrowser browser;
	
	// Constructor takes the sized container's parent PDA so that it can call methods on the PDA, such as ShowPage
	public PdaDiaryPageSizedFContainer(Pda parent, EighthContinentBookmark bookmark)
	{
		// The bookmark must be stored before CreateAndAddChildren, because the summary loading
		// below reads its flags through the bookmark property.
		this.parent = parent;
		_bookmark = bookmark;
		CreateAndAddChildren();
	}
	
	public override float GetWidth() { return 320.0f; }
	public override float GetHeight() { return 440.0f; }
	
	/// <summary>
	/// A read-only view of the bookmark given to the constructor.
	/// </summary>
	public EighthContinentBookmark bookmark { get { return _bookmark; } }
	
	/// <summary>
	/// Builds the same header, title and back button as the other pages. It then fills a
	/// PdaSinglePageBrowser with the chapter summaries the bookmark has unlocked.
	/// </summary>
	protected void CreateAndAddChildren()
	{
		// Create and set up initial state for the header sprite, position it, and add it to the appropriate layer
		headerSprite = new FSprite("pda_header");
		headerSprite.x = 0.0f;
		headerSprite.y = 190.0f;
		AddChild(headerSprite);
		
		// Create and set up initial state for the footer sprite, position it, and add it to the appropriate layer
		footerSprite = new FSprite("pda_fade");
		footerSprite.x = 0.0f;
		footerSprite.y = -190.0f;
		footerSprite.rotation = 180.0f;
		AddChild(footerSprite);
		
		// Create title label
		titleLabel = new FLabel(UIConstants.PDA_STYLE.fontNameBold, "Diary");
		titleLabel.anchorX = 0.0f;
		titleLabel.anchorY = 0.0f;
		titleLabel.x = -70.0f;
		titleLabel.y = 182.0f;
		titleLabel.scale = UIConstants.PDA_STYLE.defaultLabelScale * 1.3f;
		AddChild(titleLabel);
		
		// Create title icon sprite and add it
		titleIconSprite = new FSprite("pda_diary_icon");
		titleIconSprite.x = -90.0f;
		titleIconSprite.y = 200.0f;
		titleIconSprite.scale = 30.0f / titleIconSprite.element.sourceSize.y; // This icon is actually a square, 30px x 30px
		AddChild(titleIconSprite);
		
		// Create back button
		backButton = new ChangeColorButton("arrow_back", UIConstants.PDA_STYLE.color, UIConstants.PDA_STYLE.pressedColor);
		backButton.x = 90.0f;
		backButton.y = 200.0f;
		backButton.scale = 40.0f / backButton.backgroundSprite.element.sourceSize.y; // this icon is actually a square, 40px x 40px
		backButton.SignalRelease += HandleBackButtonSignalRelease;
		AddChild(backButton);
		
		// Load only currently viewable chapter summaries
		var text = new System.Text.StringBuilder();
		
		// Summary n is shown once flag "ch_" n+1 is set, and summary 10 needs "epilogue". Only a
		// missing "ch_2" adds the placeholder, and later summaries are still appended after it.
		// For example, with "ch_2" and "ch_3" set, summaries 1 and 2 are joined with no separator.
		// Each file is loaded from a Resources folder and cast to TextAsset.
		if (bookmark.IsFlagged("ch_2"))
			text.Append(((TextAsset)Resources.Load("chapter_summaries/1")).text);
		else
			text.Append("<p><i>No entries found</i></p>");
		
		if (bookmark.IsFlagged("ch_3"))
			text.Append(((TextAsset)Resources.Load("chapter_summaries/2")).text);
		
		if (bookmark.IsFlagged("ch_4"))
			text.Append(((TextAsset)Resources.Load("chapter_summaries/3")).text);
		
		if (bookmark.IsFlagged("ch_5"))
			text.Append(((TextAsset)Resources.Load("chapter_summaries/4")).text);
		
		if (bookmark.IsFlagged("ch_6"))
			text.Append(((TextAsset)Resources.Load("chapter_summaries/5")).text);
		
		if (bookmark.IsFlagged("ch_7"))
			text.Append(((TextAsset)Resources.Load("chapter_summaries/6")).text);
		
		if (bookmark.IsFlagged("ch_8"))
			text.Append(((TextAsset)Resources.Load("chapter_summaries/7")).text);
		
		if (bookmark.IsFlagged("ch_9"))
			text.Append(((TextAsset)Resources.Load("chapter_summaries/8")).text);
		
		if (bookmark.IsFlagged("ch_10"))
			text.Append(((TextAsset)Resources.Load("chapter_summaries/9")).text);
		
		if (bookmark.IsFlagged("epilogue"))
			text.Append(((TextAsset)Resources.Load("chapter_summaries/10")).text);
		
		// The browser is added and placed first, and UpdateLayout is called last, after the size
		// and content it lays out are in place.
		browser = new PdaSinglePageBrowser(UIConstants.PDA_STYLE);
		AddChild(browser);
		browser.y = -30.0f;
		browser.SetSize(320.0f, 380.0f, 0.025f, 0.025f, 0.025f, 0.1f);
		browser.SetContent(text.ToString(), false);
		browser.UpdateLayout();
	}
	
	protected void HandleBackButtonSignalRelease(Button button)
	{
		// Returns to HOME with a slide, like the combat cards back button.
		parent.ShowPage(PdaPageId.HOME);
	}
}
