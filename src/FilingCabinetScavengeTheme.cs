/*
 * Defines the FilingCabinet theme: a metal background, Unity's grey tint, the base tiling of one,
 * and a single five-entry piece pool reused for every difficulty level.
 */
using System.Collections.Generic;
using UnityEngine;

public class FilingCabinetScavengeTheme : BaseScavengeTheme
{	
	public static string NAME = "FilingCabinet";
	
	protected static int[] ALLOWED_PIECE_TYPES = {
		3,
		8,
		15,
		39,
		49
	};

	public FilingCabinetScavengeTheme()
	{
		this._name = NAME;
		this._backgroundName = "scavenge_background_metal";
		this._backgroundColor = Color.gray;
		this._allowedPieceTypes = new List<int[]>();
		for (int i=0; i<=(int)MiniGameConstants.HARD_DIFFICULTY; ++i)
		{
			this._allowedPieceTypes.Add(ALLOWED_PIECE_TYPES);
		}
	}
}
