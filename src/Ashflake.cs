/*
 * An ash particle using the "ash" sprite with mass 0.5, plus an index choosing its wind channel.
 */
using UnityEngine;

public class Ashflake : FSpriteParticle
{		
	protected int _windIndex;
	
	public Ashflake () : base("ash")
	{
		SetMass(0.5f);
	}
	
	public int windIndex
	{
		get 
		{
			return _windIndex;
		}
		set 
		{
			_windIndex = value;
		}
	}
}
