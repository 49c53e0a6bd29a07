/*
 * Defines the Church theme: a tile background tiled twice, a white tint, and a five-entry piece
 * pool shared by all difficulties, so its time bonus factor matches that of the base default pool.
 */
using System.Collections.Generic;
using UnityEngine;

public class ChurchScavengeTheme : BaseScavengeTheme
{	
	public static string NAME = "Church";
	
	protected static int[] ALLOWED_PIECE_TYPES = {
		1,
		0,
		2,
		4,
		52
	};

	public ChurchScavengeTheme()
	{
		this._name = NAME;
		this._backgroundName = "scavenge_background_tiles";
		this._backgroundTilingCount = 2;
		this._backgroundColor = Color.white;
		this._allowedPieceTypes = new List<int[]>();
		for (int i=0; i<=(int)MiniGameConstants.HARD_DIFFICULTY; ++i)
		{
			this._allowedPieceTypes.Add(ALLOWED_PIECE_TYPES);
		}
	}
}
