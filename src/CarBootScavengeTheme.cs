/*
 * Defines the CarBoot theme: a fabric background, a grey tint, the tiling of one kept from the
 * base constructor, and a single five-entry piece pool reused for every difficulty.
 */
using System.Collections.Generic;
using UnityEngine;

public class CarBootScavengeTheme : BaseScavengeTheme
{	
	public static string NAME = "CarBoot";
	
	protected static int[] ALLOWED_PIECE_TYPES = { 
		3,
		6,
		7,
		8,
		53
	};

	public CarBootScavengeTheme()
	{
		this._name = NAME;
		this._backgroundName = "scavenge_background_fabric";
		this._backgroundColor = new Color(0.5f, 0.5f, 0.5f, 1f);
		this._allowedPieceTypes = new List<int[]>();
		for (int i=0; i<=(int)MiniGameConstants.HARD_DIFFICULTY; ++i)
		{
			this._allowedPieceTypes.Add(ALLOWED_PIECE_TYPES);
		}
	}
}
