/*
 * Supplies the look and piece pool that ScavengeMiniGame gets from its theme: a background sprite
 * name, a tiling count and a tint, plus an array of piece type ids for each difficulty index, from
 * which GeneratePiece draws uniformly. Subclass constructors run after this constructor and
 * overwrite these protected fields, so any field a subclass leaves alone keeps the default set
 * here. The game calls SetParent and then Start, and later calls Pause, Resume and Stop. The
 * lifecycle and sound hooks are empty so that subclasses can override them.
 */
using System.Collections.Generic;
using UnityEngine;

public class BaseScavengeTheme : ScavengeTheme
{
	protected static int[] DEFAULT_ALLOWED_PIECE_TYPES = {
		1,
		3,
		0,
		2,
		4
	};
	
	protected ScavengeMiniGame _parent;
	protected string _name;
	protected string _backgroundName;
	protected int _backgroundTilingCount;
	protected Color _backgroundColor;
	/// <summary>
	/// Holds one entry for each difficulty from 0 to HARD_DIFFICULTY and is indexed directly by the
	/// difficulty value, so a value outside that range throws from the List indexer.
	/// </summary>
	protected List<int[]> _allowedPieceTypes;

	public BaseScavengeTheme()
	{
		this._backgroundName = "scavenge_background_concrete";
		this._backgroundTilingCount = 1;
		this._backgroundColor = Color.white;
		this._allowedPieceTypes = new List<int[]>();
		for (int i=0; i<=(int)MiniGameConstants.HARD_DIFFICULTY; ++i)
		{
			this._allowedPieceTypes.Add(DEFAULT_ALLOWED_PIECE_TYPES);
		}
	}
	
	public void SetParent(ScavengeMiniGame parent)
	{
		this._parent = parent;
	}

	public virtual void Start()
	{
	}

	// Called in case the game is paused mid-way
	public virtual void Pause()
	{
	}

	public virtual void Resume()
	{
	}

	public virtual void Stop()
	{
	}

	public virtual void Update(float seconds)
	{
	}

	public virtual string GetName()
	{
		return this._name;
	}

	public virtual string GetBackgroundName()
	{
		return this._backgroundName;
	}

	public int GetBackgroundTilingCount()
	{
		return this._backgroundTilingCount;
	}

	public virtual Color GetBackgroundColor()
	{
		return this._backgroundColor;
	}

	public virtual void PlayWinSound()
	{
	}

	public virtual void PlayLoseSound()
	{
	}
	
	/// <summary>
	/// The result is the difficulty factor (1.5, 1, 0.75 or 0.5, or 1 for a value not listed) times
	/// the square of the pool size over five. For example, a four-type pool at MIDDLE gives 0.75 ×
	/// 0.8² = 0.48.
	/// </summary>
	public virtual float GetTimeBonusFactor(int difficulty)
	{
		float factor = 1f;
		switch (difficulty)
		{
		case (int) MiniGameConstants.VERY_EASY_DIFFICULTY:
			factor = 1.5f;
			break;
		case (int) MiniGameConstants.EASY_DIFFICULTY:
			factor = 1f;
			break;
		case (int) MiniGameConstants.MIDDLE_DIFFICULTY:
			factor = 0.75f;
			break;
		case (int) MiniGameConstants.HARD_DIFFICULTY:
			factor = 0.5f;
			break;
		}
		int typeCount = this._allowedPieceTypes[difficulty].Length;
		float typeCountFactor = typeCount / 5f;
		factor *= typeCountFactor * typeCountFactor; // typeCountFactor squared because fewer pieces means more matches for random draw
		return factor;
	}
	
	public virtual ScavengeBoardPiece GeneratePiece(int difficulty)
	{
		// Random.Range with int arguments excludes the upper bound, so the index runs from 0 to
		// Length − 1 and every type in the pool has an equal chance.
		int index = UnityEngine.Random.Range(0, this._allowedPieceTypes[difficulty].Length);
		return ScavengeBoardPiece.GetBoardPiece(this._allowedPieceTypes[difficulty][index]);
	}
}
