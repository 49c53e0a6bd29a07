/*
 * Defines the browser page background presets: the texture element names for each side, a tint
 * colour, corner decal names, a shader and decal flags. The static constructor builds five shared
 * instances once, and GetByName maps a name string to one of them. Because every caller gets the
 * same object, changing a field on a returned preset changes it for everyone who uses that preset.
 */
using System;
using UnityEngine;

public class EighthContinentBrowserBackground
{
    public static EighthContinentBrowserBackground TITLE;
    public static EighthContinentBrowserBackground DEFAULT;
    public static EighthContinentBrowserBackground CYCLOPS;
    public static EighthContinentBrowserBackground ENDDAY;
    public static EighthContinentBrowserBackground DIARY;

    public string rightBackgroundTextureElementName;
    public string leftBackgroundTextureElementName;
    public Color backgroundTintColor;
    public string rightCornerDecalTextureElementName;
    public string leftCornerDecalTextureElementName;
    public FShader backgroundShader;
    public bool includeTopDecals;
    public bool includeBottomDecals;

    /// <summary>
    /// Runs once before the first use of the class, so every preset exists by the time GetByName is
    /// called.
    /// </summary>
    static EighthContinentBrowserBackground()
    {
        // TITLE never sets includeTopDecals or includeBottomDecals, so both keep the bool default
        // of false.
        TITLE = new EighthContinentBrowserBackground();
        TITLE.rightBackgroundTextureElementName = "book_cover";
        TITLE.leftBackgroundTextureElementName = "book_spine";
        TITLE.backgroundTintColor = Color.white;
        TITLE.rightCornerDecalTextureElementName = null;
        TITLE.leftCornerDecalTextureElementName = null;
        TITLE.backgroundShader = FShader.defaultShader;
        
        DEFAULT = new EighthContinentBrowserBackground();
        DEFAULT.rightBackgroundTextureElementName = "paper";
        DEFAULT.leftBackgroundTextureElementName = null;
        // This tint scales the paper's green and blue channels to 0.91 and 0.77 while leaving red
        // and alpha at full.
        DEFAULT.backgroundTintColor = new Color(1.0f, 0.91f, 0.77f, 1.0f);
        DEFAULT.rightCornerDecalTextureElementName = "part_1_paper_decal";
        DEFAULT.leftCornerDecalTextureElementName = null;
        DEFAULT.backgroundShader = FShader.defaultShader;
        DEFAULT.includeTopDecals = true;
        DEFAULT.includeBottomDecals = false;
        
        // CYCLOPS matches DEFAULT except for its right corner decal.
        CYCLOPS = new EighthContinentBrowserBackground();
        CYCLOPS.rightBackgroundTextureElementName = "paper";
        CYCLOPS.leftBackgroundTextureElementName = null;
        CYCLOPS.backgroundTintColor = new Color(1.0f, 0.91f, 0.77f, 1.0f);
        CYCLOPS.rightCornerDecalTextureElementName = "cyclops_paper_decal";
        CYCLOPS.leftCornerDecalTextureElementName = null;
        CYCLOPS.backgroundShader = FShader.defaultShader;
        CYCLOPS.includeTopDecals = true;
        CYCLOPS.includeBottomDecals = false;
        
        // ENDDAY matches DEFAULT except that its tint is plain white, which leaves the texture
        // colours unchanged.
        ENDDAY = new EighthContinentBrowserBackground();
        ENDDAY.rightBackgroundTextureElementName = "paper";
        ENDDAY.leftBackgroundTextureElementName = null;
        ENDDAY.backgroundTintColor = new Color(1.0f, 1.0f, 1.0f, 1.0f);     //255, 255, 255
        ENDDAY.rightCornerDecalTextureElementName = "part_1_paper_decal";
        ENDDAY.leftCornerDecalTextureElementName = null;
        ENDDAY.backgroundShader = FShader.defaultShader;
        ENDDAY.includeTopDecals = true;
        ENDDAY.includeBottomDecals = false;
        
        // DIARY is the only preset that uses notepaper on both sides, and it turns off both decal
        // flags.
        DIARY = new EighthContinentBrowserBackground();
        DIARY.rightBackgroundTextureElementName = "notepaper";
        DIARY.leftBackgroundTextureElementName = "notepaper";
        DIARY.backgroundTintColor = new Color(0.9f, 0.9f, 1.0f, 1.0f);
        DIARY.rightCornerDecalTextureElementName = null;
        DIARY.leftCornerDecalTextureElementName = null;
        DIARY.backgroundShader = FShader.defaultShader;
        DIARY.includeTopDecals = false;
        DIARY.includeBottomDecals = false;
    }

    /// <summary>
    /// The match is exact and case-sensitive. A null, unknown or differently cased name returns
    /// DEFAULT; for example, "Title" or null both give DEFAULT.
    /// </summary>
    public static EighthContinentBrowserBackground GetByName(string name)
    {
        if( "title".Equals(name) )
        {
            return TITLE;
        }
        else if( "cyclops".Equals(name) )
        {
            return CYCLOPS;
        }
        else if( "endday".Equals(name) )
        {
            return ENDDAY;
        }
        else if( "diary".Equals(name) )
        {
            return DIARY;
        }
        else
        {
            return DEFAULT;
        }
    }
}
