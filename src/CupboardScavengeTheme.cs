/*
 * Defines the Cupboard theme: a wood background, a tint, the base tiling of one, and one
 * five-entry piece pool shared by every difficulty level.
 */
using System.Collections.Generic;
using UnityEngine;

public class CupboardScavengeTheme : BaseScavengeTheme
{	
	public static string NAME = "Cupboard";
	
	protected static int[] ALLOWED_PIECE_TYPES = {
		49,
		6,
		8,
		7,
		39
	};

	public CupboardScavengeTheme()
	{
		this._name = NAME;
		this._backgroundName = "scavenge_background_wood";
		this._backgroundColor = new Color(0.7f, 0.5f, 0.5f, 1f);
		this._allowedPieceTypes = new List<int[]>();
		for (int i=0; i<=(int)MiniGameConstants.HARD_DIFFICULTY; ++i)
		{
			this._allowedPieceTypes.Add(ALLOWED_PIECE_TYPES);
		}
	}
}
