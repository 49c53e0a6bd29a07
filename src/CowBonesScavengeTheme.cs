/*
 * Defines the CowBones theme: a mud background tiled twice, a tint, and one five-entry piece pool
 * reused at each difficulty from zero through HARD_DIFFICULTY.
 */
using System.Collections.Generic;
using UnityEngine;

public class CowBonesScavengeTheme : BaseScavengeTheme
{	
	public static string NAME = "CowBones";
	
	protected static int[] ALLOWED_PIECE_TYPES = {
		30,
		31,
		26,
		2,
		24
	};

	public CowBonesScavengeTheme()
	{
		this._name = NAME;
		this._backgroundName = "scavenge_background_mud";
		this._backgroundTilingCount = 2;
		this._backgroundColor = new Color(1f, 0.9f, 0.4f, 1f);
		this._allowedPieceTypes = new List<int[]>();
		for (int i=0; i<=(int)MiniGameConstants.HARD_DIFFICULTY; ++i)
		{
			this._allowedPieceTypes.Add(ALLOWED_PIECE_TYPES);
		}
	}
}
