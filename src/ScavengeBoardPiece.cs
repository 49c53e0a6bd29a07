/*
 * Builds one board piece as a container holding a black outline sprite behind the item art.
 * Special pieces also get a twinkle animation, and winning pieces get two spinning sparkle sprites
 * behind them. The type constants index three parallel tables, one entry per type: names used to
 * look a type up by string, sprite element names, and removal sounds. ScavengeBoard calls Update
 * each frame to advance the effects and toggles the selection highlight.
 */
using UnityEngine;

public class ScavengeBoardPiece : FContainer {
	public const int TYPE_RUBBLE = 0;
	public const int TYPE_BRICK = 1;
	public const int TYPE_WEEDS = 2;
	public const int TYPE_RAGS = 3;
	public const int TYPE_WOOD = 4;
	public const int TYPE_POTS = 5;
	public const int TYPE_RUBBISH = 6;
	public const int TYPE_BOTTLES = 7;
	public const int TYPE_MAGAZINES = 8;
	public const int TYPE_LETTERS = 9;
	public const int TYPE_BATTERY = 10;
	public const int TYPE_PROVISIONS = 11;
	public const int TYPE_BOILED_SWEETS = 12;
	public const int TYPE_STURDY_GLOVES = 13;
	public const int TYPE_OS_MAP = 14;
	public const int TYPE_NOTE = 15;
	public const int TYPE_BIBLE = 16;
	public const int TYPE_TS_BUSINESS_CARD = 17;
	public const int TYPE_HACK = 18;
	public const int TYPE_AERIAL_PHOTO = 19;
	public const int TYPE_SKETCHED_MAP = 20;
	public const int TYPE_METAL_BOX = 21;
	public const int TYPE_DIAMOND_FRAGMENTS = 22;
	public const int TYPE_BIOLOGY_PAGE = 23;
	public const int TYPE_SOIL = 24;
	public const int TYPE_HAND_FAN = 25;
	public const int TYPE_DEADWOOD = 26;
	public const int TYPE_TORCH = 27;
	public const int TYPE_HAY = 28;
	public const int TYPE_SHED_SKIN = 29;
	public const int TYPE_COW_RIB_BONE = 30;
	public const int TYPE_COW_VERTEBRA = 31;
	public const int TYPE_BUG_GUTS_1 = 32;
	public const int TYPE_GLOOP = 33;
	public const int TYPE_BUG_GUTS_2 = 34;
	public const int TYPE_EARWIG_BRAIN = 35;
	public const int TYPE_BUG_GUTS_3 = 36;
	public const int TYPE_PICK_N_MIX = 37;
	public const int TYPE_PINCER_BLADE = 38;
	public const int TYPE_PAPERWORK = 39;
	public const int TYPE_CREATURE_COMBAT_CARD = 40;
	public const int TYPE_SLIME = 41;
	public const int TYPE_TRIKE_KEY = 42;
	public const int TYPE_SLIMEY_WOOD = 43;
	public const int TYPE_SEAT_PADDING = 44;
	public const int TYPE_BONE = 45;
	public const int TYPE_DEET = 46;
	public const int TYPE_SAFE = 47;
	public const int TYPE_PIN_BADGE = 48;
	public const int TYPE_PLAYING_CARD = 49;
	public const int TYPE_FIRST_AID_KIT = 50;
	public const int TYPE_CRANE_FLY_NOTE = 51;
	public const int TYPE_LEAVES = 52;
	public const int TYPE_BOX = 53;
	public const int TYPE_BANDAGE = 54;
	public const int TYPE_MUMS_INHALER = 55;
	
	/// <summary>
	/// Matched by GetBoardPiece(string) with a case-sensitive comparison, so each name's position
	/// must follow the TYPE_ constants.
	/// </summary>
	public static string[] TYPE_NAMES = {
		"Rubble", "Brick", "Weeds", "Rags", "Wood", "Pots", "Rubbish", "Bottles", "Magazines", "Letters", "Battery", 
		"Provisions", "Boiled_Sweets", "Sturdy_Gloves", "OS_Map", "Note", "Bible", "TS_Business_Card", "Hack", 
		"Aerial_Photo", "Sketched_Map", "Metal_Box", "Diamond_Fragments", "Biology_Page", "Soil", "Hand_Fan", 
		"Deadwood", "Torch", "Hay", "Shed_Skin", "Cow_Rib", "Cow_Vertebra", "Bug_Guts_1", "Gloop", "Bug_Guts_2", 
		"Earwig_Brain", "Bug_Guts_3", "Pick_N_Mix", "Pincer_Blade", "Paperwork", "Creature_Combat_Card", "Slime", 
		"Trike_Key", "Slimey_Wood", "Seat_Padding", "Bone", "Deet", "Safe", "Pin_Badge", "Playing_Card", "First_Aid_Kit", 
		"Crane_Fly_Note", "Leaves", "Box", "Bandage", "Inhaler" 
	};
	
	/// <summary>
	/// Atlas element names per type, read by the constructor and by GetSpriteElementName.
	/// </summary>
	public static string[] SPRITE_ELEMENT_NAMES = {
		"rubble", "brick", "weeds", "rags", "wood", "pots", "rubbish", "bottles", "magazines", "letters", "battery", 
		"provisions", "boiled_sweets", "gloves", "os_map", "note", "bible", "titus_slayne_card", "hack_metal", 
		"aerial_photo", "sketched_map", "sealed_metal_box", "diamond", "biology_page", "soil", "hand_fan", 
		"deadwood", "torch", "hay", "shed_skin", "cow_rib_bone", "cow_vertebra", "bug_guts_1", "gloop", "bug_guts_2", 
		"earwig_brain", "bug_guts_3", "picknmix", "earwig_pincer", "paperwork", "creature_combat_card", "slime", 
		"trike_key", "slimey_wood", "seat_foam", "bone", "deet", "safe", "pinbadge", "playing_card", "first_aid", 
		"crane_fly_note", "leaves", "box", "bandage", "inhaler" 
	};
	
	/// <summary>
	/// Read by ScavengeBoard when a piece of this type is removed; several types hold null here.
	/// </summary>
	public static string[] SOUND_EFFECT = { 
		"sounds/scavenge/impact_rock_on_rubble_001", "sounds/scavenge/brick_impact_ground", "sounds/scavenge/grass_rip_tear_002", "sounds/scavenge/cloth_flap_single", "sounds/scavenge/2x6_plank_of_wood_being_dropped", "sounds/scavenge/impact_rock_on_rubble_003", "sounds/scavenge/box_trash_impact_03", "sounds/scavenge/glass_break_1", "sounds/scavenge/magazine_stack_put_down_on_carpet", "sounds/scavenge/telephone_directory_page_turn"
				     , null, null, null, null, null, "sounds/scavenge/telephone_directory_page_turn", null, null, null, null, null, null, null, null, "sounds/scavenge/loose_earth_dirt_move_fall", null, "sounds/scavenge/2x6_plank_of_wood_being_dropped", null, "sounds/scavenge/foliage_crackle_lite", "sounds/scavenge/blood_splat_2", "sounds/scavenge/bone"
					 , "sounds/scavenge/bone", "sounds/scavenge/bloody_guts_splat_004", "sounds/scavenge/blood_splat_2", "sounds/scavenge/blood_splat", null, "sounds/scavenge/bloody_guts_splat_004", null, null, "sounds/scavenge/telephone_directory_page_turn", null
					 , "sounds/scavenge/blood_splat_2", null, "sounds/kick_1", null, "sounds/scavenge/bone", null, null, null, "sounds/scavenge/card", null
					 , null, "sounds/scavenge/foliage_crackle_lite", "sounds/scavenge/small_card_box_rip_version_2", null, null
	};
	
	/// <summary>
	/// Frame lists built once by the static constructor; each special piece drives
	/// TWINKLE_ANIMATION with its own animator.
	/// </summary>
	protected static FSpriteAnimation SPARKLE_ANIMATION;
	protected static FSpriteAnimation TWINKLE_ANIMATION;

	/// <summary>
	/// Index into the three tables above.
	/// </summary>
	protected int type;
	protected bool selected;
	protected bool special;
	protected bool winning;
	
	protected FSprite selectedSprite;
	protected FSprite twinkleEffectSprite; // Used for special pieces
	protected FSpriteAnimator twinkleEffectAnimator;
	protected FSprite sparkleEffectSpriteUpper; // Used for winning pieces (upper)
	protected FSprite sparkleEffectSpriteLower; // Used for winning pieces (lower)

	public ScavengeBoardPiece(int type) : this(type, false, false) {
	}
	
	public ScavengeBoardPiece(int type, bool special, bool winning) {
		this.type = type;
		this.selected = false;
		this.special = special;
		this.winning = winning;
		
		// Draw actual sprite
		FSprite spriteShadow = new FSprite(SPRITE_ELEMENT_NAMES[type]);
		// The shadow is fitted into a 122-unit box and the art into a 116-unit box, each keeping
		// its aspect ratio by taking the smaller scale. A 244 by 122 source gets 0.5 and becomes
		// 122 by 61. The black copy is 6 units larger, so it shows as an outline, all within the
		// 128-unit cell the board scales to.
		float scaleShadowX = 122.0f / spriteShadow.element.sourceSize.x;
		float scaleShadowY = 122.0f / spriteShadow.element.sourceSize.y;
		spriteShadow.scale = Mathf.Min(scaleShadowX, scaleShadowY);
		spriteShadow.color = Color.black;
		this.AddChild(spriteShadow);
			
		FSprite sprite = new FSprite(SPRITE_ELEMENT_NAMES[type]);
		float scaleX = 116.0f / sprite.element.sourceSize.x;
		float scaleY = 116.0f / sprite.element.sourceSize.y;
		sprite.scale = Mathf.Min(scaleX, scaleY);
		this.AddChild(sprite);
		
		if (special) {
			twinkleEffectAnimator = new FSpriteAnimator(TWINKLE_ANIMATION);
			// The sprite starts on the animator's current frame, and the animator then drives it
			// through its target.
			twinkleEffectSprite = new FSprite(twinkleEffectAnimator.GetCurrentFrame());
			// Offset toward the upper right of the art.
			twinkleEffectSprite.x = 32.0f;
			twinkleEffectSprite.y = 32.0f;
			twinkleEffectSprite.scale = 1.5f;
			twinkleEffectAnimator.target = twinkleEffectSprite;
			this.AddChild(twinkleEffectSprite);			          		
		}
		
		if (winning) {
			sparkleEffectSpriteUpper = new FSprite("sparkle");
			sparkleEffectSpriteUpper.scale = 1.2f;
			sparkleEffectSpriteLower = new FSprite("sparkle2");
			// Gives each winning piece its own starting angle, between 45 and 135 degrees.
			sparkleEffectSpriteLower.rotation = Random.Range(45.0f, 135.0f);
			sparkleEffectSpriteLower.scale = 1.5f;
			// Both are inserted at index 0, so they draw behind the shadow and art, and the lower
			// sparkle, added last, ends up at the very back.
			this.AddChildAtIndex(sparkleEffectSpriteUpper, 0);
			this.AddChildAtIndex(sparkleEffectSpriteLower, 0);
		}
	}
	
	static ScavengeBoardPiece() {
		// Create sparkle animation
		SPARKLE_ANIMATION = new FSpriteAnimation();
		SPARKLE_ANIMATION.AddFrame("sparkle_0", 0.1f);
		SPARKLE_ANIMATION.AddFrame("sparkle_1", 0.1f);
		SPARKLE_ANIMATION.AddFrame("sparkle_2", 0.1f);
		SPARKLE_ANIMATION.AddFrame("sparkle_3", 0.1f);
		SPARKLE_ANIMATION.AddFrame("sparkle_4", 0.1f);
		
		// Create pulse animation
		TWINKLE_ANIMATION = new FSpriteAnimation();
		// The twinkle frames total 3.0 seconds: 0.4 blank, six 0.1-second frames, then 2.0 blank.
		TWINKLE_ANIMATION.AddFrame("blank", 0.4f);
		TWINKLE_ANIMATION.AddFrame("twinkle_0", 0.1f);
		TWINKLE_ANIMATION.AddFrame("twinkle_1", 0.1f);
		TWINKLE_ANIMATION.AddFrame("twinkle_2", 0.1f);
		TWINKLE_ANIMATION.AddFrame("twinkle_3", 0.1f);
		TWINKLE_ANIMATION.AddFrame("twinkle_4", 0.1f);
		TWINKLE_ANIMATION.AddFrame("twinkle_5", 0.1f);
		TWINKLE_ANIMATION.AddFrame("blank", 2.0f);
	}
	
	public void Update() {
		if (twinkleEffectAnimator != null) {
			// Only special pieces have an animator, so other pieces skip this.
			twinkleEffectAnimator.Update(Time.deltaTime);
		}
		
		if (sparkleEffectSpriteUpper != null) {
			// The sparkles turn at 90 and 60 degrees per second and take a new random scale every
			// frame, which makes them flicker.
			sparkleEffectSpriteUpper.rotation += (Time.deltaTime * 90.0f);
			sparkleEffectSpriteUpper.scale = Random.Range(1.1f, 1.3f);
		}
		
		if (sparkleEffectSpriteLower != null) {
			sparkleEffectSpriteLower.rotation += (Time.deltaTime * 60.0f);
			sparkleEffectSpriteLower.scale = Random.Range(1.3f, 1.7f);
		}
	}

	public bool IsSelected() {
		return selected;
	}    

	public void SetSelected(bool selected) {
		this.selected = selected;
		if (selected) {
			// Each call with true creates a new highlight, scaled to the 128-unit cell width and
			// placed behind the art.
			selectedSprite = new FSprite("minigame_holder");
			selectedSprite.scale = 128.0f / selectedSprite.element.sourceSize.x;
			this.AddChildAtIndex(selectedSprite, 0);
		} else if (selectedSprite != null) {
			selectedSprite.RemoveFromContainer();
			selectedSprite = null;
		}
	}
	
	public int GetPieceType() {
		return type;
	}
	
	public bool IsSpecial() {
		return special;
	}
	
	public void SetSpecial(bool special) {
		// Only the flag changes; the twinkle and sparkle sprites are made in the constructor and
		// stay as they were.
		this.special = special;
	}
	
	public bool IsWinning() {
		return winning;
	}
	
	public void SetWinning(bool winning) {
		this.winning = winning;
	}
	
	public static ScavengeBoardPiece GetBoardPiece(int type) {
		return GetBoardPiece(type, false, false);
	}
	
	public static ScavengeBoardPiece GetBoardPiece(int type, bool special, bool winning) {
		return new ScavengeBoardPiece(type, special, winning);
	}
	
	public static ScavengeBoardPiece GetBoardPiece(string typeName) {
		return GetBoardPiece(typeName, false, false);
	}
	
	public static ScavengeBoardPiece GetBoardPiece(string typeName, bool special, bool winning) {
		int type = -1;
		// Linear search over TYPE_NAMES; an unknown name falls back to rubble rather than failing.
		for (int i = 0; i < TYPE_NAMES.Length; ++i) {
			if (TYPE_NAMES[i].Equals(typeName)) {
				type = i;
				break;
			}
		}
		
		if (type == -1) {
			type = TYPE_RUBBLE; // default
		}
		
		return GetBoardPiece(type, special, winning);
	}
	
	public static string GetSpriteElementName(int type) {
		return SPRITE_ELEMENT_NAMES[type];
	}
}
