/*
 * Builds and refreshes the on-screen face of one EighthContinentCard: a tinted button background,
 * an optional scaled icon, corner badges for remaining uses and rest, a name,
 * attack/defence/speed/rest rows and the first effect found. The constructor stores the card
 * before CreateAndAddChildren runs, because every builder and updater reads the card through the
 * parent property. The two badge updaters run only after the children exist, since they write to
 * those fields. UpdateLayout later rewrites only the badges and the attack, defence and speed
 * values, and the name, rest row and effect text keep what was built. ShowUsesParticle adds a
 * short animated label beside the uses badge.
 */
using UnityEngine;

public class EighthContinentCardSizedFContainer : SizedFContainer
{
	/// <summary>
	/// Brown is used for fixed captions, while the lighter HIGHLIGHT colour below marks values that
	/// vary per card.
	/// </summary>
	protected static Color TEXT_COLOR = new Color(0.6f, 0.45f, 0.3f, 1f);
	protected static Color HIGHLIGHT_TEXT_COLOR = new Color(0.8f, 0.6f, 0.4f, 1f);

	protected EighthContinentCard _parent;
	protected Button _button;
	protected FLabel _nameLabel;
	protected FSprite _iconSprite;
	protected FSprite _usesSprite;
	protected FLabel _usesLabel;
	protected FLabel _usesMarkerLabel;
	protected FSprite _cooldownRemainingSprite;
	protected FLabel _cooldownRemainingLabel;
	/// <summary>
	/// These are chosen once in CreateAndAddChildren from the card's combat type and passed to the
	/// button as its idle and pressed tints.
	/// </summary>
	protected Color _normalTintColor;
	protected Color _pressedTintColor;
	protected FLabel _damageLabel;
	protected FLabel _protectionLabel;
	protected FLabel _speedLabel;
	protected FLabel _cooldownLabel;
	protected FLabel _effectResultLabel;
	protected FLabel _effectConditionLabel;
	protected FLabel _usesParticleLabel;

	/// <summary>
	/// The order matters: _parent must be set before CreateAndAddChildren reads it. The two update
	/// calls replace the initial "Inf." and "Ready" texts with the card's real state, so skipping
	/// them would leave those texts showing.
	/// </summary>
	public EighthContinentCardSizedFContainer(EighthContinentCard parent)
	{
		_parent = parent;
		
		this.CreateAndAddChildren();
		
		this.UpdateUsesLayout();
		this.UpdateCooldownLayout();
	}
	
	/// <summary>
	/// This is a fixed card size, and the child positions below are laid out for this 240 by 360
	/// frame.
	/// </summary>
	public override float GetWidth() { return 240f; }
	public override float GetHeight() { return 360f; }

	protected static Color NORMAL_TINT_COLOR = new Color(0.9f, 0.9f, 0.9f, 1);
	protected static Color PRESSED_TINT_COLOR = new Color(1, 1, 1, 1);
	protected static Color VENUE_NORMAL_TINT_COLOR = new Color(0.7f, 0.7f, 0.9f, 1);
	protected static Color VENUE_PRESSED_TINT_COLOR = new Color(0.8f, 0.8f, 1, 1);
	protected static Color ENEMY_SPECIFIC_NORMAL_TINT_COLOR = new Color(0.9f, 0.9f, 0.5f, 1);
	protected static Color ENEMY_SPECIFIC_PRESSED_TINT_COLOR = new Color(1, 1, 0.6f, 1);
	
	protected static Color ALL_USES_LEFT_COLOR = Color.green;
	protected static Color ONE_USE_LEFT_COLOR = new Color(1, 0.6f, 0, 1);
	protected static Color NO_USES_LEFT_COLOR = Color.red;
	protected static Color NOT_ALL_USES_LEFT_COLOR = Color.yellow;

	public Button button { get { return _button; } }
	
	/// <summary>
	/// Call this after the card's state changes, because it re-reads uses, rest, damage, protection
	/// and speed from the card. The rest row text and the effect labels are not rebuilt here.
	/// </summary>
	public void UpdateLayout()
	{
		this.UpdateCooldownLayout();
		this.UpdateUsesLayout();
		_damageLabel.UpdateText(_parent.damage.ToString());
		_protectionLabel.UpdateText(_parent.protection.ToString());
		// speed is an index into Card.SPEED_NAMES, so it must lie within that array's bounds or
		// this throws.
		_speedLabel.UpdateText(Card.SPEED_NAMES[_parent.speed]);
	}
	
	/// <summary>
	/// A value of -1 in remainingUses or maxUses is treated as unlimited.
	/// </summary>
	protected void UpdateUsesLayout()
	{
		// When both are unlimited, the whole uses badge is hidden: sprite, count and caption.
		if (parent.remainingUses == -1 && parent.maxUses == -1)
		{
			_usesSprite.isVisible = false;
			_usesLabel.isVisible = false;
			_usesMarkerLabel.isVisible = false;
		}
		else
		{
			_usesSprite.isVisible = true;
			_usesLabel.isVisible = true;
			_usesMarkerLabel.isVisible = true;
			// When only one side is unlimited, the badge shows "Inf." in the full-uses colour.
			if (parent.remainingUses == -1 || parent.maxUses == -1)
			{
				_usesSprite.color = ALL_USES_LEFT_COLOR;
				_usesLabel.UpdateText("Inf.");
			}
			else
			{
				// This shows, for example, "1/3" when one use is left out of three.
				_usesLabel.UpdateText(parent.remainingUses.ToString() + "/" + parent.maxUses.ToString());
				
				// Equality is checked first, so a full count wins over the 0 and 1 cases: 1/1 is
				// green rather than orange, and 0/0 is green rather than red. Otherwise 0 left is
				// red, 1 left is orange, and any other count such as 2/3 is yellow.
				if (parent.remainingUses == parent.maxUses)
				{
					_usesSprite.color = ALL_USES_LEFT_COLOR;
				}
				else if (parent.remainingUses == 0)
				{
					_usesSprite.color = NO_USES_LEFT_COLOR;
				}
				else if (parent.remainingUses == 1)
				{
					_usesSprite.color = ONE_USE_LEFT_COLOR;
				}
				else
				{
					_usesSprite.color = NOT_ALL_USES_LEFT_COLOR;
				}
			}
		}
	}
	
	/// <summary>
	/// The rest badge shows how many rounds remain before the card can be played again, coloured
	/// with the same palette as the uses badge.
	/// </summary>
	protected void UpdateCooldownLayout()
	{
		// Having no uses left overrides any cooldown, so the badge shows "-" in red even if
		// cooldownRemaining is 0. An unlimited card with -1 uses skips this branch.
		if (parent.remainingUses == 0)
		{
			_cooldownRemainingSprite.color = NO_USES_LEFT_COLOR;
			_cooldownRemainingLabel.UpdateText("-");
			_cooldownRemainingLabel.scale = UIConstants.STYLE.defaultLabelScale * 0.5f;
		}
		else if (parent.cooldownRemaining == 0)
		{
			_cooldownRemainingSprite.color = ALL_USES_LEFT_COLOR;
			_cooldownRemainingLabel.UpdateText("Ready");
			// "Ready" is longer than a digit, so it is drawn at 0.35 of the default label scale
			// instead of 0.5. This matches the size set when the label was created.
			_cooldownRemainingLabel.scale = UIConstants.STYLE.defaultLabelScale * 0.35f;
		}
		else
		{
			_cooldownRemainingLabel.UpdateText(parent.cooldownRemaining.ToString());
			_cooldownRemainingLabel.scale = UIConstants.STYLE.defaultLabelScale * 0.5f;
			
			// One round left is yellow and two or more is orange. A negative value matches neither
			// branch and leaves the sprite colour as it was.
			if (parent.cooldownRemaining == 1)
			{
				_cooldownRemainingSprite.color = NOT_ALL_USES_LEFT_COLOR;
			}
			else if (parent.cooldownRemaining > 0)
			{
				_cooldownRemainingSprite.color = ONE_USE_LEFT_COLOR;
			}
		}
	}
	
	/// <summary>
	/// Pops the caller's text out of the uses badge. Any earlier particle label is removed first,
	/// so this container holds at most one at a time.
	/// </summary>
	public void ShowUsesParticle(string label)
	{
		if (_usesParticleLabel != null)
		{
			_usesParticleLabel.RemoveFromContainer();
		}
		
		_usesParticleLabel = new FLabel(UIConstants.OUTLINE_FONT_NAME, label);
		// The label starts just beside the uses count at (92, 152), with the same 45 degree tilt.
		_usesParticleLabel.x = 92f;
		_usesParticleLabel.y = 154f;
		_usesParticleLabel.rotation = 45f;
		_usesParticleLabel.color = HIGHLIGHT_TEXT_COLOR;
		this.AddChild(_usesParticleLabel);
		
		// In the first stage, over 1 second, the label bounces out to 1.5 times the default label
		// scale while moving 15 points right and 15 up, along the badge's tilt.
		GoTweenConfig config1 = new GoTweenConfig();
		config1.floatProp("scale", UIConstants.STYLE.defaultLabelScale * 1.5f);
		config1.floatProp("x", 107f);
		config1.floatProp("y", 169f);
		config1.setEaseType(GoEaseType.BounceOut);
		
		// In the last stage, the label shrinks to half the default scale and fades to alpha 0.
		GoTweenConfig config2 = new GoTweenConfig();
		config2.floatProp("scale", UIConstants.STYLE.defaultLabelScale * 0.5f);
		config2.floatProp("alpha", 0f);
		
		// The chain runs the grow stage for 1s, holds for 0.25s, then fades for 0.25s, 1.5s in
		// all. The faded label stays in the container until the next call removes it.
		GoTweenChain chain = new GoTweenChain();
		chain.append(new GoTween(_usesParticleLabel, 1f, config1));
		chain.appendDelay(0.25f);
		chain.append(new GoTween(_usesParticleLabel, 0.25f, config2));
		chain.play();
	}	
	
	public EighthContinentCard parent
	{
		get {return _parent;}
		set {_parent = value;}
	}

	public static EighthContinentCardSizedFContainer GetInstance(EighthContinentCard parent)
	{
		EighthContinentCardSizedFContainer result = new EighthContinentCardSizedFContainer(parent);
		return result;
	}
	
	/// <summary>
	/// Builds every child once, starting with the button background. The constructor then relies on
	/// the update methods to set the badge states.
	/// </summary>
	protected void CreateAndAddChildren()
	{
		// Venue and enemy-specific cards get their own tint pairs, and every other combat type
		// falls back to the plain grey and white pair.
		if (parent.type == Card.CombatTypes.VENUE)
		{
			_normalTintColor = VENUE_NORMAL_TINT_COLOR;
			_pressedTintColor = VENUE_PRESSED_TINT_COLOR;
		}
		else if (parent.type == Card.CombatTypes.ENEMY_SPECIFIC)
		{
			_normalTintColor = ENEMY_SPECIFIC_NORMAL_TINT_COLOR;
			_pressedTintColor = ENEMY_SPECIFIC_PRESSED_TINT_COLOR;
		}
		else
		{
			_normalTintColor = NORMAL_TINT_COLOR;
			_pressedTintColor = PRESSED_TINT_COLOR;
		}
	
		_button = new ChangeColorButton("combat_card_background", _normalTintColor, _pressedTintColor);
		this.AddChild(_button);
		
		// The icon is optional: with no element name, no sprite is made and _iconSprite stays
		// null.
		if (_parent.iconElementName != null)
		{
			_iconSprite = new FSprite(parent.iconElementName);
			_iconSprite.y = 70;
			_iconSprite.alpha = 0.5f;

			// Keep it in proportion and constrained to the available space, with a max scale of 1.2
			float xScale = 220f / _iconSprite.element.sourceSize.x;
			float yScale = 220f / _iconSprite.element.sourceSize.y;
			// For example, a 400 by 200 source gives 0.55 and 1.1, so the scale is 0.55 and the
			// icon is 220 by 110. A 100 by 150 source gives 2.2 and about 1.47, which the cap
			// below cuts to 1.2.
			_iconSprite.scale = Mathf.Min(xScale, yScale);
			if (_iconSprite.scale > 1.2f)
			{
				_iconSprite.scale = 1.2f;
			}

			this.AddChild(_iconSprite);
		}
		
		_usesSprite = new FSprite("combat_card_uses_background");
		_usesSprite.x = 90f;
		_usesSprite.y = 151f;
		// The uses badge reuses the same background image as the rest badge at (-90, 151),
		// mirrored horizontally so the two corners face each other. Their labels tilt +45 and -45
		// degrees to match.
		_usesSprite.scaleX = -1;
		this.AddChild(_usesSprite);
		
		_usesMarkerLabel = new FLabel(UIConstants.OUTLINE_FONT_NAME, "Uses");
		_usesMarkerLabel.x = 103f;
		_usesMarkerLabel.y = 163f;
		_usesMarkerLabel.rotation = 45f;
		_usesMarkerLabel.color = TEXT_COLOR;
		_usesMarkerLabel.scale = UIConstants.STYLE.defaultLabelScale * 0.25f;
		this.AddChild(_usesMarkerLabel);
		
		// "Inf." here and "Ready" on the rest label are only initial texts, and the constructor's
		// update calls overwrite them at once.
		_usesLabel = new FLabel(UIConstants.OUTLINE_FONT_NAME, "Inf.");
		_usesLabel.x = 92f;
		_usesLabel.y = 152f;
		_usesLabel.rotation = 45f;
		_usesLabel.color = HIGHLIGHT_TEXT_COLOR;
		_usesLabel.scale = UIConstants.STYLE.defaultLabelScale * 0.45f;
		this.AddChild(_usesLabel);

		_cooldownRemainingSprite = new FSprite("combat_card_uses_background");
		_cooldownRemainingSprite.x = -90f;
		_cooldownRemainingSprite.y = 151f;
		this.AddChild(_cooldownRemainingSprite);
		
		FLabel cooldownRemainingMarkerLabel = new FLabel(UIConstants.OUTLINE_FONT_NAME, "Rest");
		cooldownRemainingMarkerLabel.x = -103f;
		cooldownRemainingMarkerLabel.y = 163f;
		cooldownRemainingMarkerLabel.rotation = -45f;
		cooldownRemainingMarkerLabel.color = TEXT_COLOR;
		cooldownRemainingMarkerLabel.scale = UIConstants.STYLE.defaultLabelScale * 0.25f;
		this.AddChild(cooldownRemainingMarkerLabel);
		
		_cooldownRemainingLabel = new FLabel(UIConstants.OUTLINE_FONT_NAME, "Ready");
		_cooldownRemainingLabel.x = -92f;
		_cooldownRemainingLabel.y = 152f;
		_cooldownRemainingLabel.rotation = -45f;
		_cooldownRemainingLabel.color = HIGHLIGHT_TEXT_COLOR;
		_cooldownRemainingLabel.scale = UIConstants.STYLE.defaultLabelScale * 0.35f;
		this.AddChild(_cooldownRemainingLabel);

		_nameLabel = new FLabel(UIConstants.SHADOW_FONT_NAME, parent.label);
		_nameLabel.x = 0;
		_nameLabel.y = 130;
		_nameLabel.color = TEXT_COLOR;
		_nameLabel.scale = UIConstants.STYLE.defaultLabelScale * 0.55f;
		this.AddChild(_nameLabel);

		// Each stat row pairs a caption anchored by its right edge at x = -5 with a value anchored
		// by its left edge at x = 0, so the two columns meet at the centre line. anchorY = 1 hangs
		// each label from its y, and the rows sit 30 points apart at y = 100, 70, 40 and 10.
		FLabel attackMarkerLabel = new FLabel(UIConstants.SHADOW_FONT_NAME, "Attack:");
		attackMarkerLabel.anchorX = 1;
		attackMarkerLabel.anchorY = 1;
		attackMarkerLabel.x = -5;
		attackMarkerLabel.y = 100;
		attackMarkerLabel.color = TEXT_COLOR;
		attackMarkerLabel.scale = UIConstants.STYLE.defaultLabelScale * 0.5f;
		this.AddChild(attackMarkerLabel);

		_damageLabel = new FLabel(UIConstants.SHADOW_FONT_NAME, parent.damage.ToString());
		_damageLabel.anchorX = 0;
		_damageLabel.anchorY = 1;
		_damageLabel.x = 0;
		_damageLabel.y = 100;
		_damageLabel.color = HIGHLIGHT_TEXT_COLOR;
		_damageLabel.scale = UIConstants.STYLE.defaultLabelScale * 0.5f;
		this.AddChild(_damageLabel);

		FLabel defenceMarkerLabel = new FLabel(UIConstants.SHADOW_FONT_NAME, "Defence:");
		defenceMarkerLabel.anchorX = 1;
		defenceMarkerLabel.anchorY = 1;
		defenceMarkerLabel.x = -5;
		defenceMarkerLabel.y = 70;
		defenceMarkerLabel.color = TEXT_COLOR;
		defenceMarkerLabel.scale = UIConstants.STYLE.defaultLabelScale * 0.5f;
		this.AddChild(defenceMarkerLabel);

		_protectionLabel = new FLabel(UIConstants.SHADOW_FONT_NAME, parent.protection.ToString());
		_protectionLabel.anchorX = 0;
		_protectionLabel.anchorY = 1;
		_protectionLabel.x = 0;
		_protectionLabel.y = 70;
		_protectionLabel.color = HIGHLIGHT_TEXT_COLOR;
		_protectionLabel.scale = UIConstants.STYLE.defaultLabelScale * 0.5f;
		this.AddChild(_protectionLabel);

		FLabel speedMarkerLabel = new FLabel(UIConstants.SHADOW_FONT_NAME, "Speed:");
		speedMarkerLabel.anchorX = 1;
		speedMarkerLabel.anchorY = 1;
		speedMarkerLabel.x = -5;
		speedMarkerLabel.y = 40;
		speedMarkerLabel.color = TEXT_COLOR;
		speedMarkerLabel.scale = UIConstants.STYLE.defaultLabelScale * 0.5f;
		this.AddChild(speedMarkerLabel);

		_speedLabel = new FLabel(UIConstants.SHADOW_FONT_NAME, Card.SPEED_NAMES[parent.speed]);
		_speedLabel.anchorX = 0;
		_speedLabel.anchorY = 1;
		_speedLabel.x = 0;
		_speedLabel.y = 40;
		_speedLabel.color = HIGHLIGHT_TEXT_COLOR;
		_speedLabel.scale = UIConstants.STYLE.defaultLabelScale * 0.5f;
		this.AddChild(_speedLabel);

		FLabel cooldownMarkerLabel = new FLabel(UIConstants.SHADOW_FONT_NAME, "Rest:");
		cooldownMarkerLabel.anchorX = 1;
		cooldownMarkerLabel.anchorY = 1;
		cooldownMarkerLabel.x = -5;
		cooldownMarkerLabel.y = 10;
		cooldownMarkerLabel.color = TEXT_COLOR;
		cooldownMarkerLabel.scale = UIConstants.STYLE.defaultLabelScale * 0.5f;
		this.AddChild(cooldownMarkerLabel);

		// The text is fixed at build time from cooldown: 0 gives "None", 1 gives "1 Round", and 3
		// gives "3 Rounds". UpdateLayout does not change it, so a later change to cooldown needs a
		// new container before it shows.
		if (parent.cooldown == 0)
		{
			_cooldownLabel = new FLabel(UIConstants.SHADOW_FONT_NAME, "None");
		}
		else if (parent.cooldown == 1)
		{
			_cooldownLabel = new FLabel(UIConstants.SHADOW_FONT_NAME, "1 Round");
		}
		else
		{
			_cooldownLabel = new FLabel(UIConstants.SHADOW_FONT_NAME, parent.cooldown.ToString() + " Rounds");
		}
		_cooldownLabel.anchorX = 0;
		_cooldownLabel.anchorY = 1;
		_cooldownLabel.x = 0;
		_cooldownLabel.y = 10;
		_cooldownLabel.color = HIGHLIGHT_TEXT_COLOR;
		_cooldownLabel.scale = UIConstants.STYLE.defaultLabelScale * 0.5f;
		this.AddChild(_cooldownLabel);
		
		// Only one effect is shown, picked in the order during-hit, before-hit, after-hit. If
		// several are set, only the first found is displayed.
		Effect effect = null;
		if (parent.duringHitEffect != null)
		{
			effect = parent.duringHitEffect;
		}
		else if (parent.beforeHitEffect != null)
		{
			effect = parent.beforeHitEffect;
		}
		else if (parent.afterHitEffect != null)
		{
			effect = parent.afterHitEffect;
		}
		
		// With no effect set, none of the effect labels are made and both effect label fields stay
		// null.
		if (effect != null)
		{
			FLabel effectMarkerLabel = new FLabel(UIConstants.SHADOW_FONT_NAME, "Effect:");
			effectMarkerLabel.anchorX = 0;
			effectMarkerLabel.anchorY = 1;
			effectMarkerLabel.x = -100;
			effectMarkerLabel.y = -20;
			effectMarkerLabel.color = TEXT_COLOR;
			effectMarkerLabel.scale = UIConstants.STYLE.defaultLabelScale * 0.45f;
			this.AddChild(effectMarkerLabel);

			_effectResultLabel = new FLabel(UIConstants.SHADOW_FONT_NAME, effect.result.description);
			_effectResultLabel.anchorX = 0;
			_effectResultLabel.anchorY = 1;
			_effectResultLabel.x = -95;
			_effectResultLabel.y = -42;
			_effectResultLabel.color = HIGHLIGHT_TEXT_COLOR;
			_effectResultLabel.scale = UIConstants.STYLE.defaultLabelScale * 0.35f;
			this.AddChild(_effectResultLabel);
			
			// The condition caption and text appear only when the chosen effect has a condition.
			if (effect.condition != null)
			{
				FLabel effectedByMarkerLabel = new FLabel(UIConstants.SHADOW_FONT_NAME, "Condition:");
				effectedByMarkerLabel.anchorX = 0;
				effectedByMarkerLabel.anchorY = 1;
				effectedByMarkerLabel.x = -100;
				effectedByMarkerLabel.y = -85;
				effectedByMarkerLabel.color = TEXT_COLOR;
				effectedByMarkerLabel.scale = UIConstants.STYLE.defaultLabelScale * 0.45f;
				this.AddChild(effectedByMarkerLabel);

				_effectConditionLabel = new FLabel(UIConstants.SHADOW_FONT_NAME, effect.condition.description);
				_effectConditionLabel.anchorX = 0;
				_effectConditionLabel.anchorY = 1;
				_effectConditionLabel.x = -95;
				_effectConditionLabel.y = -107;
				_effectConditionLabel.color = HIGHLIGHT_TEXT_COLOR;
				_effectConditionLabel.scale = UIConstants.STYLE.defaultLabelScale * 0.35f;
				this.AddChild(_effectConditionLabel);
			}
		}
	}
}
