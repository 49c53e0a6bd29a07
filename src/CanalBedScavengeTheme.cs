/*
 * Defines the CanalBed theme: a mud background tiled twice instead of the base class's once, a
 * tint, and one five-entry piece pool shared by all difficulties up to HARD_DIFFICULTY.
 */
using System.Collections.Generic;
using UnityEngine;

public class CanalBedScavengeTheme : BaseScavengeTheme
{	
	public static string NAME = "CanalBed";
	
	protected static int[] ALLOWED_PIECE_TYPES = {
		1,
		0,
		7,
		26,
		24
	};

	public CanalBedScavengeTheme()
	{
		this._name = NAME;
		this._backgroundName = "scavenge_background_mud";
		this._backgroundTilingCount = 2;
		this._backgroundColor = new Color(0.6f, 0.6f, 0.4f, 1f);
		this._allowedPieceTypes = new List<int[]>();
		for (int i=0; i<=(int)MiniGameConstants.HARD_DIFFICULTY; ++i)
		{
			this._allowedPieceTypes.Add(ALLOWED_PIECE_TYPES);
		}
	}
}
