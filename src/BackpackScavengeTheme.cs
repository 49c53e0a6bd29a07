/*
 * Defines the Backpack theme: a fabric background, a tint, the base tiling of one, and one
 * five-entry piece pool placed in the per-difficulty list for every level.
 */
using System.Collections.Generic;
using UnityEngine;

public class BackpackScavengeTheme : BaseScavengeTheme
{	
	public static string NAME = "Backpack";
	
	protected static int[] ALLOWED_PIECE_TYPES = {
		3,
		6,
		8,
		7,
		49
	};

	public BackpackScavengeTheme()
	{
		this._name = NAME;
		this._backgroundName = "scavenge_background_fabric";
		this._backgroundColor = new Color(0.5f, 0.6f, 0.4f, 1f);
		this._allowedPieceTypes = new List<int[]>();
		for (int i=0; i<=(int)MiniGameConstants.HARD_DIFFICULTY; ++i)
		{
			this._allowedPieceTypes.Add(ALLOWED_PIECE_TYPES);
		}
	}
}
