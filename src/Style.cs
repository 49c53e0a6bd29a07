// Colours, fonts, scales and atlas element names shared by browsers, dialogs and pagelets.
using UnityEngine;

/// <summary>
/// A plain holder of public, mutable fields with no validation or behaviour, and widgets read its
/// values directly. To get a variant, copy DEFAULT with the copy constructor and then overwrite
/// only the fields that differ. A Style made with the parameterless constructor has nothing set.
/// </summary>
public class Style
{
	// A style with the values of the game's main style, for widgets built without one.
	public static Style DEFAULT;

	/// <summary>
	/// Unity Color values with each channel from 0 to 1, in red, green, blue, alpha order. In
	/// DEFAULT, color and textColor hold the same opaque value.
	/// </summary>
	public Color color;
	public Color pressedColor;
	public Color backgroundColor;
	public Color backgroundPressedColor;
	public Color textColor;
	public Color textDisabledColor;

	/// <summary>
	/// These scale factors carry no unit in this class. DEFAULT sets the label scale to 1 and the
	/// browser text scale to 0.29, while a new empty Style starts both at 0.
	/// </summary>
	public float defaultLabelScale;
	public float defaultBrowserTextScale;

	/// <summary>
	/// Element names are plain strings, and nothing here checks that an atlas holds them. A Style
	/// from the parameterless constructor leaves each one null.
	/// </summary>
	public string buttonBackgroundElementName;
	public string tickElementName;
	public string crossElementName;
	public string radioElementName;
	public string radioSelectedElementName;
	public string arrowUpElementName;
	public string arrowRightElementName;
	public string arrowDownElementName;
	public string arrowLeftElementName;
	public string sliderBackgroundElementName;
	public string sliderBarElementName;
	public string sliderEndCapLeftElementName;
	public string sliderEndCapRightElementName;
	public string maximizeElementName;
	public string minimizeElementName;
	public string backElementName;
	public string homeElementName;
	/// <summary>
	/// Font names for the four weight and slant combinations. DEFAULT gives all four the same
	/// family name with a different suffix for each variant.
	/// </summary>
	public string fontNameNormal;
	public string fontNameBold;
	public string fontNameItalic;
	public string fontNameBoldItalic;
	/// <summary>
	/// Browser page controls come in normal and pressed pairs. The indicator has plain, current and
	/// centre forms. Only the centre and centre-current forms have separate left and right pieces,
	/// and those pieces have no pressed variant.
	/// </summary>
	public string browserPreviousPageElementName;
	public string browserPreviousPagePressedElementName;
	public string browserNextPageElementName;
	public string browserNextPagePressedElementName;
	public string browserPageIndicatorElementName;
	public string browserPageIndicatorPressedElementName;
	public string browserPageIndicatorCurrentElementName;
	public string browserPageIndicatorCurrentPressedElementName;
	public string browserPageIndicatorCentreElementName;
	public string browserPageIndicatorCentrePressedElementName;
	/// <summary>
	/// The field name says CentreCurrent, but the default atlas name puts current before centre.
	/// When matching atlas art, search by the string value rather than the field name.
	/// </summary>
	public string browserPageIndicatorCentreCurrentElementName;
	public string browserPageIndicatorCentreCurrentPressedElementName;
	public string browserPageIndicatorCentreLeftElementName;
	public string browserPageIndicatorCentreRightElementName;
	public string browserPageIndicatorCentreCurrentLeftElementName;
	public string browserPageIndicatorCentreCurrentRightElementName;

	// Set with literals rather than from UIConstants, whose static constructor creates Styles.
	static Style()
	{
		// The runtime runs this once, before Style is first used, so DEFAULT is filled before any
		// code can read it. DEFAULT is a single shared, writable instance. Setting one of its
		// fields changes it for every later reader, so copy it before altering anything.
		DEFAULT = new Style();
		DEFAULT.color = new Color(0.4f, 0.3f, 0.2f, 1.0f);
		DEFAULT.pressedColor = new Color(1.0f, 0.75f, 0.5f, 1.0f);
		// Both backgrounds are partly transparent: alpha 0.4 normally and 0.6 when pressed. The
		// pressed background is full white in its colour channels.
		DEFAULT.backgroundColor = new Color(0.8f, 0.8f, 0.8f, 0.4f);
		DEFAULT.backgroundPressedColor = new Color(1.0f, 1.0f, 1.0f, 0.6f);
		DEFAULT.textColor = new Color(0.4f, 0.3f, 0.2f, 1.0f);
		// Disabled text stays fully opaque and shifts only slightly from the normal text colour,
		// from (0.4, 0.3, 0.2) to (0.35, 0.3, 0.25).
		DEFAULT.textDisabledColor = new Color(0.35f, 0.3f, 0.25f, 1.0f);
		DEFAULT.defaultLabelScale = 1.0f;
		DEFAULT.defaultBrowserTextScale = 0.29f;
		DEFAULT.buttonBackgroundElementName = "option_button";
		DEFAULT.tickElementName = "tick";
		DEFAULT.crossElementName = "cross";
		DEFAULT.radioElementName = "radio_button";
		DEFAULT.radioSelectedElementName = "radio_button_selected";
		DEFAULT.arrowUpElementName = "arrow_up";
		DEFAULT.arrowRightElementName = "arrow_right";
		DEFAULT.arrowDownElementName = "arrow_down";
		DEFAULT.arrowLeftElementName = "arrow_left";
		DEFAULT.sliderBackgroundElementName = "slider_background";
		DEFAULT.sliderBarElementName = "slider_bar";
		DEFAULT.sliderEndCapLeftElementName = "slider_end_cap_left";
		DEFAULT.sliderEndCapRightElementName = "slider_end_cap_right";
		DEFAULT.maximizeElementName = "maximize";
		DEFAULT.minimizeElementName = "minimize";
		DEFAULT.backElementName = "arrow_back";
		DEFAULT.homeElementName = "home";
		DEFAULT.fontNameNormal = "Gentium_normal";
		DEFAULT.fontNameBold = "Gentium_bold";
		DEFAULT.fontNameItalic = "Gentium_italic";
		DEFAULT.fontNameBoldItalic = "Gentium_bolditalic";
		DEFAULT.browserPreviousPageElementName = "page_arrow_left";
		DEFAULT.browserPreviousPagePressedElementName = "page_arrow_left_pressed";
		DEFAULT.browserNextPageElementName = "page_arrow_right";
		DEFAULT.browserNextPagePressedElementName = "page_arrow_right_pressed";
		DEFAULT.browserPageIndicatorElementName = "page_indicator";
		DEFAULT.browserPageIndicatorPressedElementName = "page_indicator_pressed";
		DEFAULT.browserPageIndicatorCurrentElementName = "page_indicator_current";
		DEFAULT.browserPageIndicatorCurrentPressedElementName = "page_indicator_current_pressed";
		DEFAULT.browserPageIndicatorCentreElementName = "page_indicator_centre";
		DEFAULT.browserPageIndicatorCentrePressedElementName = "page_indicator_centre_pressed";
		DEFAULT.browserPageIndicatorCentreCurrentElementName = "page_indicator_current_centre";
		DEFAULT.browserPageIndicatorCentreCurrentPressedElementName = "page_indicator_current_centre_pressed";
		DEFAULT.browserPageIndicatorCentreLeftElementName = "page_indicator_centre_left";
		DEFAULT.browserPageIndicatorCentreRightElementName = "page_indicator_centre_right";
		DEFAULT.browserPageIndicatorCentreCurrentLeftElementName = "page_indicator_current_centre_left";
		DEFAULT.browserPageIndicatorCentreCurrentRightElementName = "page_indicator_current_centre_right";
	}

	/// <summary>
	/// Leaves every field at its language default: each Color is (0, 0, 0, 0), which is fully
	/// transparent black, each scale is 0 and each name is null. The caller must set every field
	/// that a widget will read.
	/// </summary>
	public Style()
	{
	}

	/// <summary>
	/// Copies each field one by one. Color is a struct, so the copy's colours can change without
	/// touching other, and strings are immutable, so sharing the references cannot let one Style
	/// alter the other's names. A null other throws on the first read. Any field added to the class
	/// must also be added here and in the static constructor, or copies and DEFAULT keep its
	/// default value.
	/// </summary>
	public Style(Style other)
	{
		color = other.color;
		pressedColor = other.pressedColor;
		backgroundColor = other.backgroundColor;
		backgroundPressedColor = other.backgroundPressedColor;
		textColor = other.textColor;
		textDisabledColor = other.textDisabledColor;
		defaultLabelScale = other.defaultLabelScale;
		defaultBrowserTextScale = other.defaultBrowserTextScale;
		buttonBackgroundElementName = other.buttonBackgroundElementName;
		tickElementName = other.tickElementName;
		crossElementName = other.crossElementName;
		radioElementName = other.radioElementName;
		radioSelectedElementName = other.radioSelectedElementName;
		arrowUpElementName = other.arrowUpElementName;
		arrowRightElementName = other.arrowRightElementName;
		arrowDownElementName = other.arrowDownElementName;
		arrowLeftElementName = other.arrowLeftElementName;
		sliderBackgroundElementName = other.sliderBackgroundElementName;
		sliderBarElementName = other.sliderBarElementName;
		sliderEndCapLeftElementName = other.sliderEndCapLeftElementName;
		sliderEndCapRightElementName = other.sliderEndCapRightElementName;
		maximizeElementName = other.maximizeElementName;
		minimizeElementName = other.minimizeElementName;
		backElementName = other.backElementName;
		homeElementName = other.homeElementName;
		fontNameNormal = other.fontNameNormal;
		fontNameBold = other.fontNameBold;
		fontNameItalic = other.fontNameItalic;
		fontNameBoldItalic = other.fontNameBoldItalic;
		browserPreviousPageElementName = other.browserPreviousPageElementName;
		browserPreviousPagePressedElementName = other.browserPreviousPagePressedElementName;
		browserNextPageElementName = other.browserNextPageElementName;
		browserNextPagePressedElementName = other.browserNextPagePressedElementName;
		browserPageIndicatorElementName = other.browserPageIndicatorElementName;
		browserPageIndicatorPressedElementName = other.browserPageIndicatorPressedElementName;
		browserPageIndicatorCurrentElementName = other.browserPageIndicatorCurrentElementName;
		browserPageIndicatorCurrentPressedElementName = other.browserPageIndicatorCurrentPressedElementName;
		browserPageIndicatorCentreElementName = other.browserPageIndicatorCentreElementName;
		browserPageIndicatorCentrePressedElementName = other.browserPageIndicatorCentrePressedElementName;
		browserPageIndicatorCentreCurrentElementName = other.browserPageIndicatorCentreCurrentElementName;
		browserPageIndicatorCentreCurrentPressedElementName = other.browserPageIndicatorCentreCurrentPressedElementName;
		browserPageIndicatorCentreLeftElementName = other.browserPageIndicatorCentreLeftElementName;
		browserPageIndicatorCentreRightElementName = other.browserPageIndicatorCentreRightElementName;
		browserPageIndicatorCentreCurrentLeftElementName = other.browserPageIndicatorCentreCurrentLeftElementName;
		browserPageIndicatorCentreCurrentRightElementName = other.browserPageIndicatorCentreCurrentRightElementName;
	}
}
