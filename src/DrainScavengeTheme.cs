/*
 * Defines the Drain theme: a mud background tiled twice, a tint, and a four-entry piece pool at
 * every difficulty, so GetTimeBonusFactor scales time bonuses by 0.64.
 */
using System.Collections.Generic;
using UnityEngine;

public class DrainScavengeTheme : BaseScavengeTheme
{	
	public static string NAME = "Drain";
	
	protected static int[] ALLOWED_PIECE_TYPES = {
		0,
		24,
		41,
		43
	};

	public DrainScavengeTheme()
	{
		this._name = NAME;
		this._backgroundName = "scavenge_background_mud";
		this._backgroundTilingCount = 2;
		this._backgroundColor = new Color(0.4f, 0.5f, 0.2f, 1f);
		this._allowedPieceTypes = new List<int[]>();
		for (int i=0; i<=(int)MiniGameConstants.HARD_DIFFICULTY; ++i)
		{
			this._allowedPieceTypes.Add(ALLOWED_PIECE_TYPES);
		}
	}
}
