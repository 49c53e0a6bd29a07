/*
 * Defines the EarwigCorpse theme: a leather background, a tint, and a five-entry piece pool for
 * all difficulties. EarwigHead uses the same background and tint but drops one of these types.
 */
using System.Collections.Generic;
using UnityEngine;

public class EarwigCorpseScavengeTheme : BaseScavengeTheme
{	
	public static string NAME = "EarwigCorpse";
	
	protected static int[] ALLOWED_PIECE_TYPES = {
		32,
		34,
		33,
		30,
		36
	};

	public EarwigCorpseScavengeTheme()
	{
		this._name = NAME;
		this._backgroundName = "scavenge_background_leather";
		this._backgroundColor = new Color(0.7f, 0.9f, 0.2f, 1f);
		this._allowedPieceTypes = new List<int[]>();
		for (int i=0; i<=(int)MiniGameConstants.HARD_DIFFICULTY; ++i)
		{
			this._allowedPieceTypes.Add(ALLOWED_PIECE_TYPES);
		}
	}
}
