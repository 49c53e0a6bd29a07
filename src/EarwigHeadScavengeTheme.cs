/*
 * Defines the EarwigHead theme: a leather background and a tint, with a four-entry piece pool at
 * every difficulty, so time bonuses are scaled by (4/5)² = 0.64.
 */
using System.Collections.Generic;
using UnityEngine;

public class EarwigHeadScavengeTheme : BaseScavengeTheme
{	
	public static string NAME = "EarwigHead";
	
	protected static int[] ALLOWED_PIECE_TYPES = {
		32,
		34,
		33,
		36
	};

	public EarwigHeadScavengeTheme()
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
