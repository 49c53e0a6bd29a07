/*
 * Defines the Coffin theme: a metal background, a grey tint, and a four-entry piece pool at every
 * difficulty, which makes GetTimeBonusFactor scale time bonuses by (4/5)² = 0.64.
 */
using System.Collections.Generic;
using UnityEngine;

public class CoffinScavengeTheme : BaseScavengeTheme
{	
	public static string NAME = "Coffin";
	
	protected static int[] ALLOWED_PIECE_TYPES = {
		43,
		29,
		32,
		30
	};

	public CoffinScavengeTheme()
	{
		this._name = NAME;
		this._backgroundName = "scavenge_background_metal";
		this._backgroundColor = new Color(0.5f, 0.5f, 0.5f, 1f);
		this._allowedPieceTypes = new List<int[]>();
		for (int i=0; i<=(int)MiniGameConstants.HARD_DIFFICULTY; ++i)
		{
			this._allowedPieceTypes.Add(ALLOWED_PIECE_TYPES);
		}
	}
}
