/*
 * Turns item ids into fresh InventoryItem definitions for this story. Each id string in the
 * constants below has a matching protected static CreateItem_<id> method, and GetInstance finds
 * that method by name through reflection and then calls it. The constant, the method suffix and
 * any saved id must therefore be the same string. Every call builds a new object holding display
 * text, icon and info references, plus optional stack, consume and body or mind effect values;
 * fields an item doesn't set keep InventoryItem's defaults. An id without a matching method yields
 * null rather than an error.
 */
using System;
using System.Reflection;

public class EighthContinentInventoryItemFactory : InventoryItemFactory
{
	public EighthContinentInventoryItemFactory()
	{
	}

	/// <summary>
	/// These strings are the ids that inventory saves store and that GetInstance appends to
	/// "CreateItem_". Renaming one orphans that item in existing saves, and breaks its lookup
	/// unless the method is renamed too.
	/// </summary>
	public static string ITEM_ID_AERIAL_PHOTO = "aerial_photo";
	public static string ITEM_ID_ANTI_BULLYING_WRISTBAND = "anti_bullying_wristband";
	public static string ITEM_ID_BANDAGE = "bandage";
	public static string ITEM_ID_BATTERY = "battery";
	public static string ITEM_ID_BENS_TEDDY = "bens_teddy";
	public static string ITEM_ID_BIBLE = "bible";
	public static string ITEM_ID_BOILED_SWEETS = "boiled_sweets";
	public static string ITEM_ID_CRANE_FLY_NOTE = "crane_fly_note";
	public static string ITEM_ID_CRICKET_BAT = "cricket_bat";
	public static string ITEM_ID_CROWBAR = "crowbar";
	public static string ITEM_ID_DADS_BINOCULARS = "dads_binoculars";
	public static string ITEM_ID_DEET_CREAM = "deet_cream";
	public static string ITEM_ID_DIAMOND_FRAGMENTS = "diamond_fragments";
	public static string ITEM_ID_EARWIG_BRAIN = "earwig_brain";
	public static string ITEM_ID_EARWIG_PINCER = "earwig_pincer";
	public static string ITEM_ID_FAN = "fan";
	public static string ITEM_ID_FIRST_AID_KIT = "first_aid_kit";
	public static string ITEM_ID_HACK_METAL = "hack_metal";
	public static string ITEM_ID_HANDCUFFS = "handcuffs";
	public static string ITEM_ID_INSECT_PICK_N_MIX = "insect_pick_n_mix";
	public static string ITEM_ID_KEATONS_NOTE = "keatons_note";
	public static string ITEM_ID_MUMS_INHALER = "mums_inhaler";
	public static string ITEM_ID_NOTE_FOR_TITUS_SLAYNE = "note_for_titus_slayne";
	public static string ITEM_ID_NOTE_TO_SELF = "note_to_self";
	public static string ITEM_ID_OS_MAP = "os_map";
	public static string ITEM_ID_PROVISIONS = "provisions";
	public static string ITEM_ID_ROPE = "rope";
	public static string ITEM_ID_SEALED_BOX = "sealed_box";
	public static string ITEM_ID_SHED_SKIN = "shed_skin";
	public static string ITEM_ID_SKETCHED_MAP = "sketched_map";
	public static string ITEM_ID_STURDY_GLOVES = "sturdy_gloves";
	public static string ITEM_ID_TEXTBOOK_PAGE = "textbook_page";
	public static string ITEM_ID_TITUS_SLAYNE_CARD = "titus_slayne_card";
	public static string ITEM_ID_TITUS_SLAYNE_DIRECTIONS = "titus_slayne_directions";
	public static string ITEM_ID_TORCH = "torch";
	public static string ITEM_ID_WIRE = "wire";

	/// <summary>
	/// Instance entry point that the inventory calls through its factory field; it only forwards to
	/// the static lookup.
	/// </summary>
	public InventoryItem Create(string itemId)
	{
		return GetInstance(itemId);
	}

	public static InventoryItem GetInstance(string itemId)
	{
		// Stays null when no method matches, and that null is what the caller receives for an
		// unknown id.
		InventoryItem result = null;
		Type type = typeof(EighthContinentInventoryItemFactory);
		// Static plus NonPublic matches the protected static CreateItem_ methods here; a public or
		// instance method with the right name would not be found.
		BindingFlags flags = BindingFlags.Static | BindingFlags.NonPublic;
		// The name is built by plain concatenation and matched case-sensitively, so "bandage"
		// finds CreateItem_bandage while "Bandage" or " bandage" finds nothing.
		MethodInfo methodInfo = type.GetMethod("CreateItem_" + itemId, flags);
		if(methodInfo != null)
		{
			// The method is static and takes no parameters, so there is no target object and no
			// argument array; each call returns a new item.
			result = (InventoryItem)methodInfo.Invoke(null, null);
		}
		return result;
	}

	/// <summary>
	/// Stackable and with an info page; the \n in the description sets its line break, as in every
	/// description here.
	/// </summary>
	protected static InventoryItem CreateItem_aerial_photo()
	{
		return new InventoryItem
		{
			id = ITEM_ID_AERIAL_PHOTO,
			name = "Aerial Photograph",
			description = "A fuzzy shot of some unknown\ncoastline.",
			iconReference = "aerial_photo",
			infoContentReference = "item_info/aerial_photo",
			isStackable = true,
		};
	}

	protected static InventoryItem CreateItem_anti_bullying_wristband()
	{
		// Has no info page and uses the icon name "bullying", which differs from its id; icon
		// names are chosen per item and can't be derived from ids.
		return new InventoryItem
		{
			id = ITEM_ID_ANTI_BULLYING_WRISTBAND,
			name = "Anti-Bullying Band",
			description = "This pre-End-Day wristband reads\n'Stand up to bullying'.",
			iconReference = "bullying",
		};
	}

	protected static InventoryItem CreateItem_bandage()
	{
		return new InventoryItem
		{
			id = ITEM_ID_BANDAGE,
			name = "Bandage",
			description = "Rough, home-made bandages. Useful\nfor patching up after a fight (+15 body).",
			isStackable = true, 
			iconReference = "bandage",
		};
	}

	/// <summary>
	/// Stackable like the consumables, but it has no effect values and no info page.
	/// </summary>
	protected static InventoryItem CreateItem_battery()
	{
		return new InventoryItem
		{
			id = ITEM_ID_BATTERY,
			name = "Battery",
			description = "A 9v battery, essential for\nhacking and decrypting.",
			isStackable = true, 
			iconReference = "battery",
		};
	}

	protected static InventoryItem CreateItem_bens_teddy()
	{
		return new InventoryItem
		{
			id = ITEM_ID_BENS_TEDDY,
			name = "Ben's Teddy",
			description = "Your little brother's teddy bear.",
			iconReference = "teddy",
			infoContentReference = "item_info/bens_teddy",
		};
	}

	protected static InventoryItem CreateItem_bible()
	{
		return new InventoryItem
		{
			id = ITEM_ID_BIBLE,
			name = "Battered Old Bible",
			description = "The marked verses provide\nlittle comfort.",
			iconReference = "bible",
			infoContentReference = "item_info/bible",
		};
	}

	protected static InventoryItem CreateItem_boiled_sweets()
	{
		// Consumable with two effects: bodyPointEffect 1 and mindPointEffect 4 are the actual
		// values. The "(+1 body, +4 mind)" text only repeats them, so a change to one needs the
		// same change to the other.
		return new InventoryItem
		{
			id = ITEM_ID_BOILED_SWEETS,
			name = "Boiled Sweets",
			isStackable = true,
			isConsumable = true,
			bodyPointEffect = 1,
			mindPointEffect = 4,
			description = "An energy boost and reminder\nof better times (+1 body, +4 mind).", 
			iconReference = "boiled_sweets",
		};
	}

	protected static InventoryItem CreateItem_crane_fly_note()
	{
		// Its display name "Textbook Page" is the same as textbook_page's, so the two are told
		// apart only by id, description and icon.
		return new InventoryItem
		{
			id = ITEM_ID_CRANE_FLY_NOTE,
			name = "Textbook Page",
			description = "A sheet of information\nabout crane flies.",
			iconReference = "crane_fly_note",
		};
	}

	protected static InventoryItem CreateItem_cricket_bat()
	{
		return new InventoryItem
		{
			id = ITEM_ID_CRICKET_BAT,
			name = "Cricket Bat",
			description = "Beautifully crafted from\nseasoned willow.", 
			iconReference = "cricket_bat",
			infoContentReference = "item_info/cricket_bat",
		};
	}

	protected static InventoryItem CreateItem_crowbar()
	{
		return new InventoryItem
		{
			id = ITEM_ID_CROWBAR,
			name = "Crowbar",
			description = "Better than nothing when in\na mesa.",
			iconReference = "crowbar", 
			infoContentReference = "item_info/crowbar",
		};
	}

	protected static InventoryItem CreateItem_dads_binoculars()
	{
		return new InventoryItem
		{
			id = ITEM_ID_DADS_BINOCULARS,
			name = "Dad's Binoculars",
			description = "Your dad's old binoculars.",
			iconReference = "binoculars", 
			infoContentReference = "item_info/dads_binoculars",
		};
	}
	
	protected static InventoryItem CreateItem_deet_cream()
	{
		// Effect values may be negative: here mind is +3 and body is -1, matching the text "(+mind
		// 3, -Body 1)".
		return new InventoryItem
		{
			id = ITEM_ID_DEET_CREAM,
			name = "DEET Cream",
			isStackable = true,
			isConsumable = true,
			bodyPointEffect = -1,
			mindPointEffect = 3,
			description = "Reeks, gives you a headache, but\nputs bugs off (+mind 3, -Body 1).",
			iconReference = "deet",
		};
	}

	protected static InventoryItem CreateItem_diamond_fragments()
	{
		return new InventoryItem
		{
			id = ITEM_ID_DIAMOND_FRAGMENTS,
			name = "Diamond Fragments",
			description = "Worth a fortune...\njust over a year ago.",
			iconReference = "diamond", 
			infoContentReference = "item_info/diamond_fragments",
		};
	}

	protected static InventoryItem CreateItem_earwig_brain()
	{
		// Neither earwig part sets isStackable, unlike shed_skin, the other creature drop.
		return new InventoryItem
		{
			id = ITEM_ID_EARWIG_BRAIN,
			name = "Earwig Brain",
			description = "Extracted from a deceased, giant\nearwig.",
			iconReference = "earwig_brain",
			infoContentReference = "item_info/earwig_brain",
		};
	}

	protected static InventoryItem CreateItem_earwig_pincer()
	{
		return new InventoryItem
		{
			id = ITEM_ID_EARWIG_PINCER,
			name = "Earwig Pincer Blade",
			description = "Pincer blade from an adult\ngiant earwig.", 
			iconReference = "earwig_pincer",
			infoContentReference = "item_info/earwig_pincer",
		};
	}

	protected static InventoryItem CreateItem_fan()
	{
		// Named "Fan" but drawn with the icon "hand_fan"; it sets no flags, effects or info page.
		return new InventoryItem
		{
			id = ITEM_ID_FAN,
			name = "Fan",
			description = "A busted hand fan, useless as\nit is.",
			iconReference = "hand_fan",
		};
	}
	
	protected static InventoryItem CreateItem_first_aid_kit()
	{
		// Has the largest body effect of the items here, 10, paired with mind 2.
		return new InventoryItem
		{
			id = ITEM_ID_FIRST_AID_KIT,
			name = "First Aid Kit",
			isStackable = true,
			isConsumable = true,
			bodyPointEffect = 10,
			mindPointEffect = 2,
			description = "Invaluable as it is rare\n(+body 10, +mind 2).", 
			iconReference = "first_aid",
		};
	}

	protected static InventoryItem CreateItem_hack_metal()
	{
		// Stackable, but it is not consumable and carries no effects.
		return new InventoryItem
		{
			id = ITEM_ID_HACK_METAL,
			name = "Hack Metal",
			isStackable = true,
			description = "Post End-Day currency.", 
			iconReference = "hack_metal", 
			infoContentReference = "item_info/hack_metal",
		};
	}

	protected static InventoryItem CreateItem_handcuffs()
	{
		return new InventoryItem
		{
			id = ITEM_ID_HANDCUFFS,
			name = "Handcuffs",
			description = "Two metal loops clamp talon-like.", 
			iconReference = "handcuffs", 
			infoContentReference = "item_info/handcuffs",
		};
	}

	protected static InventoryItem CreateItem_insect_pick_n_mix()
	{
		// Body +4 and mind -2, the reverse trade-off of the DEET cream.
		return new InventoryItem
		{
			id = ITEM_ID_INSECT_PICK_N_MIX,
			name = "Insect Pick'n'Mix",
			isStackable = true,
			isConsumable = true,
			bodyPointEffect = 4,
			mindPointEffect = -2,
			description = "This is why people call good\nfood 'grub' (+body 4, -mind 2).", 
			iconReference = "picknmix",
		};
	}

	protected static InventoryItem CreateItem_keatons_note()
	{
		// Shares the "note" icon with note_for_titus_slayne, so the two look alike and differ only
		// in name, description and info page.
		return new InventoryItem
		{
			id = ITEM_ID_KEATONS_NOTE,
			name = "Keaton's Note",
			description = "Left on your bed at the\nTradestation.", 
			iconReference = "note", 
			infoContentReference = "item_info/keatons_note",
		};
	}

	protected static InventoryItem CreateItem_mums_inhaler()
	{
		return new InventoryItem
		{
			id = ITEM_ID_MUMS_INHALER,
			name = "Mum's Inhaler",
			description = "An inhaler mum uses\nfor her asthma.",
			iconReference = "inhaler", 
			infoContentReference = "item_info/mums_inhaler",
		};
	}

	protected static InventoryItem CreateItem_note_for_titus_slayne()
	{
		return new InventoryItem
		{
			id = ITEM_ID_NOTE_FOR_TITUS_SLAYNE,
			name = "Note for Titus Slayne",
			description = "A threatening note left for\nTitus Slayne.", 
			iconReference = "note", 
			infoContentReference = "item_info/note_for_titus_slayne",
		};
	}

	protected static InventoryItem CreateItem_note_to_self()
	{
		// Text-only item with an icon and no info page; its description reads as the note's own
		// words.
		return new InventoryItem
		{
			id = ITEM_ID_NOTE_TO_SELF,
			name = "Note to self",
			description = "See if I can help Slayne's son.", 
			iconReference = "note_to_self",
		};
	}

	protected static InventoryItem CreateItem_os_map()
	{
		return new InventoryItem
		{
			id = ITEM_ID_OS_MAP,
			name = "OS Map of London",
			description = "Battered pre-End-Day Ordnance\nSurvey map of London.",
			iconReference = "os_map",
		};
	}

	protected static InventoryItem CreateItem_provisions()
	{
		// Consumable with a body effect only; mindPointEffect is left at its default.
		return new InventoryItem
		{
			id = ITEM_ID_PROVISIONS,
			name = "Provisions",
			isStackable = true,
			isConsumable = true,
			bodyPointEffect = 5,
			description = "Mixed rations (+5 body).",
			iconReference = "provisions",
		};
	}

	protected static InventoryItem CreateItem_rope()
	{
		return new InventoryItem
		{
			id = ITEM_ID_ROPE,
			name = "Rope",
			description = "A length of nylon rope.",
			iconReference = "rope",
		};
	}

	protected static InventoryItem CreateItem_sealed_box()
	{
		// Its icon "sealed_metal_box" and its info page "item_info/sealed_box" use different
		// names: the icon adds to the id, while the info path matches it.
		return new InventoryItem
		{
			id = ITEM_ID_SEALED_BOX,
			name = "Sealed Box",
			description = "A padlocked, secure\ncontainer.", 
			iconReference = "sealed_metal_box", 
			infoContentReference = "item_info/sealed_box",
		};
	}

	protected static InventoryItem CreateItem_shed_skin()
	{
		// Stackable, with no info page and no effects.
		return new InventoryItem
		{
			id = ITEM_ID_SHED_SKIN,
			name = "Shed Skin",
			description = "A square foot of limp,\nsmelly animal hide.", 
			iconReference = "shed_skin", 
			isStackable = true
		};
	}

	protected static InventoryItem CreateItem_sketched_map()
	{
		return new InventoryItem
		{
			id = ITEM_ID_SKETCHED_MAP,
			name = "Sketched Map",
			description = "This map was scrawled on a scrap\nof paper, clearly in a hurry.", 
			iconReference = "sketched_map", 
			infoContentReference = "item_info/sketched_map",
		};
	}

	/// <summary>
	/// Its icon is "gloves" rather than the id, while its info page "item_info/sturdy_gloves" does
	/// follow the id.
	/// </summary>
	protected static InventoryItem CreateItem_sturdy_gloves()
	{
		return new InventoryItem
		{
			id = ITEM_ID_STURDY_GLOVES,
			name = "Sturdy Gloves",
			description = "A decent pair of gardening\nmitts.", 
			iconReference = "gloves", 
			infoContentReference = "item_info/sturdy_gloves",
		};
	}

	protected static InventoryItem CreateItem_textbook_page()
	{
		// The earwig textbook page, distinct from crane_fly_note despite the shared display name.
		return new InventoryItem
		{
			id = ITEM_ID_TEXTBOOK_PAGE,
			name = "Textbook Page",
			description = "A page torn from a biology\ntextbook, about earwigs.", 
			iconReference = "biology_page",
		};
	}

	protected static InventoryItem CreateItem_titus_slayne_card()
	{
		return new InventoryItem
		{
			id = ITEM_ID_TITUS_SLAYNE_CARD,
			name = "Business Card",
			description = "The business card of one\n'Titus Slayne'.", 
			iconReference = "titus_slayne_card", 
			infoContentReference = "item_info/titus_slayne_card",
		};
	}

	protected static InventoryItem CreateItem_titus_slayne_directions()
	{
		// Its info path "item_info/slayne_directions" doesn't follow the id
		// "titus_slayne_directions", so info paths must be read from each item rather than built
		// from ids.
		return new InventoryItem
		{
			id = ITEM_ID_TITUS_SLAYNE_DIRECTIONS,
			name = "Slayne Directions",
			description = "These will help you locate\nSlayne's deposit boxes.", 
			iconReference = "slaynes_directions", 
			infoContentReference = "item_info/slayne_directions",
		};
	}

	protected static InventoryItem CreateItem_torch()
	{
		// Described as junk, and given no flags, effects or info page.
		return new InventoryItem
		{
			id = ITEM_ID_TORCH,
			name = "Torch",
			description = "A broken torch, junk now.",
			iconReference = "torch",
		};
	}

	protected static InventoryItem CreateItem_wire()
	{
		// Last entry. Adding an item takes only two things in this factory: a new id constant
		// above and a protected static CreateItem_ method whose suffix is exactly that id.
		return new InventoryItem
		{
			id = ITEM_ID_WIRE,
			name = "Wire",
			description = "A length of wire.",
			iconReference = "wire",
		};
	}
}
