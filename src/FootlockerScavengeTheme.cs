/*
 * Defines the Footlocker theme: a metal background with a white tint, and one five-entry piece
 * pool used at every difficulty, which keeps the time bonus factor of a five-type pool.
 */
using System.Collections.Generic;
using UnityEngine;

public class FootlockerScavengeTheme : BaseScavengeTheme
{	
	public static string NAME = "Footlocker";
	
	protected static int[] ALLOWED_PIECE_TYPES = {
		3,
		6,
		7,
		8,
		0
	};
	
	public FootlockerScavengeTheme()
	{
		this._name = NAME;
		this._backgroundName = "scavenge_background_metal";
		this._backgroundColor = Color.white;
		this._allowedPieceTypes = new List<int[]>();
		for (int i=0; i<=(int)MiniGameConstants.HARD_DIFFICULTY; ++i)
		{
			this._allowedPieceTypes.Add(ALLOWED_PIECE_TYPES);
		}
	}
}
