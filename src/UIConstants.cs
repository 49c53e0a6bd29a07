/*
 * Holds the interface's shared colours, font names and widget styles as static fields, filled in
 * two stages. The static constructor runs on first access to the class and builds STYLE, then
 * DIALOG_STYLE from it and CREDITS_DIALOG_STYLE from that, plus the separately built PDA and fight
 * styles; none of this needs the screen. Init must be called on its own to read the Futile screen
 * size and derive GAME_WIDTH, GAME_HEIGHT, GAME_RECT and the backpack animation points; until then
 * those fields stay zero. IsLandscape reads the stored size, so its answer only means something
 * after Init.
 */
using UnityEngine;

/// <summary>
/// Only static members; nothing here needs an instance.
/// </summary>
public class UIConstants
{
    /// <summary>
    /// Static field initialisers run in textual order before the static constructor body, so these
    /// defaults are ready when the constructor assigns them to the styles. Color is a struct, so
    /// each style receives its own value and later edits to these fields do not reach styles
    /// already built.
    /// </summary>
    public static Color DEFAULT_TEXT_COLOR = new Color(0.4f, 0.3f, 0.2f, 1.0f);
    public static Color DEFAULT_TEXT_DISABLED_COLOR = new Color(0.35f, 0.3f, 0.25f, 1.0f);
    /// <summary>
    /// Base browser text scale; the credits style uses 0.75 of it, giving 0.2175, and the PDA style
    /// 1.4 of it, giving 0.406.
    /// </summary>
    public static float DEFAULT_BROWSER_TEXT_SCALE = 0.29f;
    /// <summary>
    /// These style fields are assigned only in the static constructor below; SCAVENGE_STYLE and
    /// HACK_STYLE are set from FIGHT_STYLE rather than built on their own.
    /// </summary>
    public static Style STYLE;
    public static Style DIALOG_STYLE;
    public static Style CREDITS_DIALOG_STYLE;
    public static Style PDA_STYLE;
    public static Style FIGHT_STYLE;
    public static Style SCAVENGE_STYLE;
    public static Style HACK_STYLE;
    /// <summary>
    /// Both font fields hold the same name, so outline and shadow text use the same font.
    /// </summary>
    public static string OUTLINE_FONT_NAME = "Gentium_outline_bold";
    public static string SHADOW_FONT_NAME = "Gentium_outline_bold";
    public static Color DEFAULT_WARNING_TEXT_COLOR = new Color(0.6f, 0.0f, 0.0f, 1.0f);
    public static Color DEFAULT_HIGHLIGHT_TEXT_COLOR = new Color(0.6f, 0.45f, 0.3f, 1.0f);
    public static Color BRIGHTEN_COMBAT_CARD_BUTTON_COLOR = new Color(0.2f, 0.2f, 0.2f, 1.0f);
    public static Color BRIGHTEN_PDA_ELEMENT_COLOR = new Color(0.2f, 0.2f, 0.2f, 1.0f);
    /// <summary>
    /// Zero until Init runs InitWebplayer, and nothing in this class updates them afterwards, so a
    /// change of screen size needs Init to be called again.
    /// </summary>
    public static float GAME_WIDTH;
    public static float GAME_HEIGHT;
    public static Rect GAME_RECT;
    /// <summary>
    /// Points in centred coordinates with the origin at the middle of the screen, set by
    /// InitWebplayer, where a worked example follows.
    /// </summary>
    public static Vector2 ADD_INVENTORY_ITEM_EFFECT_ENDPOINT;
    public static Vector2 ADD_INVENTORY_ITEM_EFFECT_BACKPACK_STARTPOINT;
    public static float ADD_INVENTORY_ITEM_EFFECT_END_SIZE;
    public static string TAP_CLICK = "Tap";

    /// <summary>
    /// Runs once, before the first use of any static member, and only sets styles; it does not
    /// touch the screen values. Order matters: DIALOG_STYLE must come after STYLE is complete, and
    /// CREDITS_DIALOG_STYLE after DIALOG_STYLE, since each is built from the one before.
    /// </summary>
    static UIConstants()
    {
        UIConstants.STYLE = new Style();
        UIConstants.STYLE.color = new Color(0.4f, 0.3f, 0.2f, 1.0f);
        UIConstants.STYLE.pressedColor = new Color(1.0f, 0.75f, 0.5f, 1.0f);
        UIConstants.STYLE.backgroundColor = new Color(0.8f, 0.8f, 0.8f, 0.4f);
        UIConstants.STYLE.backgroundPressedColor = new Color(1.0f, 1.0f, 1.0f, 0.6f);
        UIConstants.STYLE.buttonBackgroundElementName = "option_button";
        UIConstants.STYLE.tickElementName = "tick";
        UIConstants.STYLE.crossElementName = "cross";
        UIConstants.STYLE.radioElementName = "radio_button";
        UIConstants.STYLE.radioSelectedElementName = "radio_button_selected";
        UIConstants.STYLE.arrowUpElementName = "arrow_up";
        UIConstants.STYLE.arrowRightElementName = "arrow_right";
        UIConstants.STYLE.arrowDownElementName = "arrow_down";
        UIConstants.STYLE.arrowLeftElementName = "arrow_left";
        UIConstants.STYLE.sliderBackgroundElementName = "slider_background";
        UIConstants.STYLE.sliderBarElementName = "slider_bar";
        UIConstants.STYLE.sliderEndCapLeftElementName = "slider_end_cap_left";
        UIConstants.STYLE.sliderEndCapRightElementName = "slider_end_cap_right";
        UIConstants.STYLE.maximizeElementName = "maximize";
        UIConstants.STYLE.minimizeElementName = "minimize";
        UIConstants.STYLE.backElementName = "arrow_back";
        UIConstants.STYLE.homeElementName = "home";
        UIConstants.STYLE.fontNameNormal = "Gentium_normal";
        UIConstants.STYLE.fontNameBold = "Gentium_bold";
        UIConstants.STYLE.fontNameItalic = "Gentium_italic";
        UIConstants.STYLE.fontNameBoldItalic = "Gentium_bolditalic";
        UIConstants.STYLE.defaultLabelScale = 1.0f;
        // Read from the static field, which its initialiser has already set to 0.29.
        UIConstants.STYLE.defaultBrowserTextScale = UIConstants.DEFAULT_BROWSER_TEXT_SCALE;
        UIConstants.STYLE.textColor = UIConstants.DEFAULT_TEXT_COLOR;
        UIConstants.STYLE.textDisabledColor = UIConstants.DEFAULT_TEXT_DISABLED_COLOR;
        UIConstants.STYLE.browserPreviousPageElementName = "page_arrow_left";
        UIConstants.STYLE.browserPreviousPagePressedElementName = "page_arrow_left_pressed";
        UIConstants.STYLE.browserNextPageElementName = "page_arrow_right";
        UIConstants.STYLE.browserNextPagePressedElementName = "page_arrow_right_pressed";
        UIConstants.STYLE.browserPageIndicatorElementName = "page_indicator";
        UIConstants.STYLE.browserPageIndicatorPressedElementName = "page_indicator_pressed";
        UIConstants.STYLE.browserPageIndicatorCurrentElementName = "page_indicator_current";
        UIConstants.STYLE.browserPageIndicatorCurrentPressedElementName = "page_indicator_current_pressed";
        UIConstants.STYLE.browserPageIndicatorCentreElementName = "page_indicator_centre";
        UIConstants.STYLE.browserPageIndicatorCentrePressedElementName = "page_indicator_centre_pressed";
        UIConstants.STYLE.browserPageIndicatorCentreCurrentElementName = "page_indicator_current_centre";
        UIConstants.STYLE.browserPageIndicatorCentreCurrentPressedElementName = "page_indicator_current_centre_pressed";
        UIConstants.STYLE.browserPageIndicatorCentreLeftElementName = "page_indicator_centre_left";
        UIConstants.STYLE.browserPageIndicatorCentreRightElementName = "page_indicator_centre_right";
        UIConstants.STYLE.browserPageIndicatorCentreCurrentLeftElementName = "page_indicator_current_centre_left";
        UIConstants.STYLE.browserPageIndicatorCentreCurrentRightElementName = "page_indicator_current_centre_right";
        // Built through the Style constructor that takes STYLE, after all of STYLE's settings,
        // then given darker backgrounds and plain arrow and radio-button images for paging in
        // place of the page_arrow and page_indicator images.
        UIConstants.DIALOG_STYLE = new Style(UIConstants.STYLE);
        UIConstants.DIALOG_STYLE.backgroundColor = new Color(0.5f, 0.5f, 0.5f, 0.4f);
        UIConstants.DIALOG_STYLE.backgroundPressedColor = new Color(0.9f, 0.9f, 0.9f, 0.6f);
        UIConstants.DIALOG_STYLE.browserPreviousPageElementName = "arrow_left";
        // The pressed names are set to null, so this style names no separate pressed image for its
        // page arrows and indicators. The centre page indicator names are not set here and keep
        // whatever the constructor gave.
        UIConstants.DIALOG_STYLE.browserPreviousPagePressedElementName = null;
        UIConstants.DIALOG_STYLE.browserNextPageElementName = "arrow_right";
        UIConstants.DIALOG_STYLE.browserNextPagePressedElementName = null;
        UIConstants.DIALOG_STYLE.browserPageIndicatorElementName = "radio_button";
        UIConstants.DIALOG_STYLE.browserPageIndicatorPressedElementName = null;
        UIConstants.DIALOG_STYLE.browserPageIndicatorCurrentElementName = "radio_button_selected";
        UIConstants.DIALOG_STYLE.browserPageIndicatorCurrentPressedElementName = null;
        // Built from DIALOG_STYLE, then nearly every colour, element name, font and scale is set
        // again explicitly, mostly to STYLE's values; the browser page element names are not set
        // here and so come only from the constructor.
        UIConstants.CREDITS_DIALOG_STYLE = new Style(UIConstants.DIALOG_STYLE);
        UIConstants.CREDITS_DIALOG_STYLE.color = new Color(0.4f, 0.3f, 0.2f, 1.0f);
        UIConstants.CREDITS_DIALOG_STYLE.pressedColor = new Color(1.0f, 0.75f, 0.5f, 1.0f);
        UIConstants.CREDITS_DIALOG_STYLE.backgroundColor = new Color(0.5f, 0.5f, 0.5f, 0.4f);
        UIConstants.CREDITS_DIALOG_STYLE.backgroundPressedColor = new Color(0.9f, 0.9f, 0.9f, 0.6f);
        UIConstants.CREDITS_DIALOG_STYLE.buttonBackgroundElementName = "option_button";
        UIConstants.CREDITS_DIALOG_STYLE.tickElementName = "tick";
        UIConstants.CREDITS_DIALOG_STYLE.crossElementName = "cross";
        UIConstants.CREDITS_DIALOG_STYLE.radioElementName = "radio_button";
        UIConstants.CREDITS_DIALOG_STYLE.radioSelectedElementName = "radio_button_selected";
        UIConstants.CREDITS_DIALOG_STYLE.arrowUpElementName = "arrow_up";
        UIConstants.CREDITS_DIALOG_STYLE.arrowRightElementName = "arrow_right";
        UIConstants.CREDITS_DIALOG_STYLE.arrowDownElementName = "arrow_down";
        UIConstants.CREDITS_DIALOG_STYLE.arrowLeftElementName = "arrow_left";
        UIConstants.CREDITS_DIALOG_STYLE.sliderBackgroundElementName = "slider_background";
        UIConstants.CREDITS_DIALOG_STYLE.sliderBarElementName = "slider_bar";
        UIConstants.CREDITS_DIALOG_STYLE.sliderEndCapLeftElementName = "slider_end_cap_left";
        UIConstants.CREDITS_DIALOG_STYLE.sliderEndCapRightElementName = "slider_end_cap_right";
        UIConstants.CREDITS_DIALOG_STYLE.maximizeElementName = "maximize";
        UIConstants.CREDITS_DIALOG_STYLE.minimizeElementName = "minimize";
        UIConstants.CREDITS_DIALOG_STYLE.backElementName = "arrow_back";
        UIConstants.CREDITS_DIALOG_STYLE.homeElementName = "home";
        UIConstants.CREDITS_DIALOG_STYLE.fontNameNormal = "Gentium_normal";
        UIConstants.CREDITS_DIALOG_STYLE.fontNameBold = "Gentium_bold";
        UIConstants.CREDITS_DIALOG_STYLE.fontNameItalic = "Gentium_italic";
        UIConstants.CREDITS_DIALOG_STYLE.fontNameBoldItalic = "Gentium_bolditalic";
        UIConstants.CREDITS_DIALOG_STYLE.defaultLabelScale = 1.0f;
        // 0.29 × 0.75 = 0.2175, smaller browser text than any other style.
        UIConstants.CREDITS_DIALOG_STYLE.defaultBrowserTextScale = UIConstants.DEFAULT_BROWSER_TEXT_SCALE * 0.75f;
        UIConstants.CREDITS_DIALOG_STYLE.textColor = UIConstants.DEFAULT_TEXT_COLOR;
        UIConstants.CREDITS_DIALOG_STYLE.textDisabledColor = UIConstants.DEFAULT_TEXT_DISABLED_COLOR;
        // A fresh Style rather than one built from another, so every field it needs is set here;
        // its centre page indicator names are never set.
        UIConstants.PDA_STYLE = new Style();
        UIConstants.PDA_STYLE.color = new Color(1.0f, 1.0f, 1.0f, 0.7f);
        UIConstants.PDA_STYLE.pressedColor = new Color(1.0f, 1.0f, 1.0f, 1.0f);
        UIConstants.PDA_STYLE.backgroundColor = new Color(0.5f, 0.5f, 0.5f, 0.4f);
        UIConstants.PDA_STYLE.backgroundPressedColor = new Color(0.9f, 0.9f, 0.9f, 0.6f);
        UIConstants.PDA_STYLE.buttonBackgroundElementName = "option_button";
        UIConstants.PDA_STYLE.tickElementName = "tick";
        UIConstants.PDA_STYLE.crossElementName = "cross";
        UIConstants.PDA_STYLE.radioElementName = "radio_button";
        UIConstants.PDA_STYLE.radioSelectedElementName = "radio_button_selected";
        UIConstants.PDA_STYLE.arrowUpElementName = "arrow_up";
        UIConstants.PDA_STYLE.arrowRightElementName = "arrow_right";
        UIConstants.PDA_STYLE.arrowDownElementName = "arrow_down";
        UIConstants.PDA_STYLE.arrowLeftElementName = "arrow_left";
        UIConstants.PDA_STYLE.sliderBackgroundElementName = "slider_background";
        UIConstants.PDA_STYLE.sliderBarElementName = "slider_bar";
        UIConstants.PDA_STYLE.sliderEndCapLeftElementName = "slider_end_cap_left";
        UIConstants.PDA_STYLE.sliderEndCapRightElementName = "slider_end_cap_right";
        UIConstants.PDA_STYLE.maximizeElementName = "maximize";
        UIConstants.PDA_STYLE.minimizeElementName = "minimize";
        UIConstants.PDA_STYLE.backElementName = "arrow_back";
        UIConstants.PDA_STYLE.homeElementName = "home";
        UIConstants.PDA_STYLE.fontNameNormal = "Droid_Sans_normal";
        UIConstants.PDA_STYLE.fontNameBold = "Droid_Sans_bold";
        // No italic Droid Sans face is named: italic maps to the normal font and bold italic to
        // bold, so italic text appears upright.
        UIConstants.PDA_STYLE.fontNameItalic = "Droid_Sans_normal";
        UIConstants.PDA_STYLE.fontNameBoldItalic = "Droid_Sans_bold";
        // Labels are drawn at half size, while browser text becomes 0.29 × 1.4 = 0.406, larger
        // than STYLE's 0.29.
        UIConstants.PDA_STYLE.defaultLabelScale = 0.5f;
        UIConstants.PDA_STYLE.defaultBrowserTextScale = UIConstants.DEFAULT_BROWSER_TEXT_SCALE * 1.4f;
        // White text, with grey for disabled text, in place of the brown defaults the other styles
        // use.
        UIConstants.PDA_STYLE.textColor = Color.white;
        UIConstants.PDA_STYLE.textDisabledColor = Color.grey;
        UIConstants.PDA_STYLE.browserPreviousPageElementName = "arrow_left";
        UIConstants.PDA_STYLE.browserPreviousPagePressedElementName = null;
        UIConstants.PDA_STYLE.browserNextPageElementName = "arrow_right";
        UIConstants.PDA_STYLE.browserNextPagePressedElementName = null;
        UIConstants.PDA_STYLE.browserPageIndicatorElementName = "radio_button";
        UIConstants.PDA_STYLE.browserPageIndicatorPressedElementName = null;
        UIConstants.PDA_STYLE.browserPageIndicatorCurrentElementName = "radio_button_selected";
        UIConstants.PDA_STYLE.browserPageIndicatorCurrentPressedElementName = null;
        // Also a fresh Style; unlike the other styles it sets no browser page arrow or indicator
        // names at all.
        UIConstants.FIGHT_STYLE = new Style();
        UIConstants.FIGHT_STYLE.color = Color.white;
        UIConstants.FIGHT_STYLE.pressedColor = new Color(1.0f, 0.5f, 0.0f, 1.0f);
        UIConstants.FIGHT_STYLE.backgroundColor = new Color(1.0f, 1.0f, 1.0f, 0.8f);
        UIConstants.FIGHT_STYLE.backgroundPressedColor = new Color(1.0f, 0.5f, 0.0f, 1.0f);
        UIConstants.FIGHT_STYLE.buttonBackgroundElementName = "option_button";
        UIConstants.FIGHT_STYLE.tickElementName = "tick";
        UIConstants.FIGHT_STYLE.crossElementName = "cross";
        UIConstants.FIGHT_STYLE.radioElementName = "radio_button";
        UIConstants.FIGHT_STYLE.radioSelectedElementName = "radio_button_selected";
        UIConstants.FIGHT_STYLE.arrowUpElementName = "arrow_up";
        UIConstants.FIGHT_STYLE.arrowRightElementName = "arrow_right";
        UIConstants.FIGHT_STYLE.arrowDownElementName = "arrow_down";
        UIConstants.FIGHT_STYLE.arrowLeftElementName = "arrow_left";
        UIConstants.FIGHT_STYLE.sliderBackgroundElementName = "slider_background";
        UIConstants.FIGHT_STYLE.sliderBarElementName = "slider_bar";
        UIConstants.FIGHT_STYLE.sliderEndCapLeftElementName = "slider_end_cap_left";
        UIConstants.FIGHT_STYLE.sliderEndCapRightElementName = "slider_end_cap_right";
        UIConstants.FIGHT_STYLE.maximizeElementName = "maximize";
        UIConstants.FIGHT_STYLE.minimizeElementName = "minimize";
        UIConstants.FIGHT_STYLE.backElementName = "arrow_back";
        UIConstants.FIGHT_STYLE.homeElementName = "home";
        UIConstants.FIGHT_STYLE.fontNameNormal = "Gentium_normal";
        UIConstants.FIGHT_STYLE.fontNameBold = "Gentium_bold";
        UIConstants.FIGHT_STYLE.fontNameItalic = "Gentium_italic";
        UIConstants.FIGHT_STYLE.fontNameBoldItalic = "Gentium_bolditalic";
        UIConstants.FIGHT_STYLE.defaultLabelScale = 1.0f;
        UIConstants.FIGHT_STYLE.defaultBrowserTextScale = UIConstants.DEFAULT_BROWSER_TEXT_SCALE;
        UIConstants.FIGHT_STYLE.textColor = UIConstants.DEFAULT_TEXT_COLOR;
        UIConstants.FIGHT_STYLE.textDisabledColor = UIConstants.DEFAULT_TEXT_DISABLED_COLOR;
        // Assigned after FIGHT_STYLE is fully set, so the scavenge and hack styles match the fight
        // style as it stands at this point.
        UIConstants.SCAVENGE_STYLE = UIConstants.FIGHT_STYLE;
        UIConstants.HACK_STYLE = UIConstants.FIGHT_STYLE;
    }

    /// <summary>
    /// Always routes through InitAndroid, whatever platform the game runs on, and every platform
    /// method ends in InitWebplayer, so all platforms get the same layout.
    /// </summary>
    public static void Init()
    {
        InitAndroid();
    }

    /// <summary>
    /// Reads the screen size once from Futile and derives the layout from it. The order of steps
    /// matters because smallDimension depends on IsLandscape, which reads the GAME_WIDTH and
    /// GAME_HEIGHT stored just before.
    /// </summary>
    protected static void InitWebplayer()
    {
        GAME_WIDTH = Futile.screen.width;
        GAME_HEIGHT = Futile.screen.height;
        // A rect centred on the origin: a 1024 × 768 screen gives x -512, y -384, width 1024,
        // height 768.
        GAME_RECT = new Rect(-GAME_WIDTH / 2.0f, -GAME_HEIGHT / 2.0f, GAME_WIDTH, GAME_HEIGHT);
        // Ends up as one twelfth of the shorter side: the width in portrait, the height in
        // landscape or on a square screen. For 1024 × 768 it is 768 / 12 = 64.
        float smallDimension = GAME_WIDTH / 12.0f;
        if (IsLandscape())
        {
            smallDimension = GAME_HEIGHT / 12.0f;
        }
        // The end point sits one smallDimension inside the corner at positive x and negative y:
        // for 1024 × 768, (512 - 64, -384 + 64) = (448, -320).
        ADD_INVENTORY_ITEM_EFFECT_ENDPOINT = new Vector2(GAME_WIDTH / 2.0f - smallDimension, -GAME_HEIGHT / 2.0f + smallDimension);
        // The start point mirrors it one smallDimension outside the same corner, beyond GAME_RECT:
        // for 1024 × 768, (512 + 64, -384 - 64) = (576, -448).
        ADD_INVENTORY_ITEM_EFFECT_BACKPACK_STARTPOINT = new Vector2(GAME_WIDTH / 2.0f + smallDimension, -GAME_HEIGHT / 2.0f - smallDimension);
        // Fixed at 64 on every screen, unlike the two points above, which scale with the screen
        // size.
        ADD_INVENTORY_ITEM_EFFECT_END_SIZE = 64.0f;
    }

    /// <summary>
    /// Gives the same layout as InitWebplayer; Init never calls this method.
    /// </summary>
    protected static void InitStandaloneWin()
    {
        InitWebplayer();
    }

    protected static void InitStandaloneOSX()
    {
        InitWebplayer();
    }

    protected static void InitIPhone()
    {
        InitWebplayer();
    }

    /// <summary>
    /// The only platform method Init calls; it does nothing but delegate to InitWebplayer.
    /// </summary>
    protected static void InitAndroid()
    {
        // initial size of the game
        InitWebplayer();
    }

    protected static void InitWindowsPhone8()
    {
        InitWebplayer();
    }

    /// <summary>
    /// A square screen counts as landscape because of &gt;=; before Init both sizes are zero, so
    /// this returns true.
    /// </summary>
    public static bool IsLandscape()
    {
        return GAME_WIDTH >= GAME_HEIGHT;
    }
}
