/*
 * Defines the CardboardBox theme: a cardboard background, an untinted white colour, and a
 * four-entry piece pool for every difficulty, so GetTimeBonusFactor scales time bonuses by (4/5)²
 * = 0.64.
 */
using System.Collections.Generic;
using UnityEngine;

public class CardboardBoxScavengeTheme : BaseScavengeTheme
{	
	public static string NAME = "CardboardBox";
	
	protected static int[] ALLOWED_PIECE_TYPES = { 
		3,
		6,
		8,
		7
	};

	public CardboardBoxScavengeTheme()
	{
		this._name = NAME;
		this._backgroundName = "scavenge_background_cardboard";
		this._backgroundColor = Color.white;
		this._allowedPieceTypes = new List<int[]>();
		for (int i=0; i<=(int)MiniGameConstants.HARD_DIFFICULTY; ++i)
		{
			this._allowedPieceTypes.Add(ALLOWED_PIECE_TYPES);
		}
	}
}
