/*
 * A warm-tinted ember particle that faces its direction of travel and fades as it ages.
 */
using UnityEngine;

public class Ember : FSpriteParticle
{
	private static Color COLOR = new Color(1.0f, 0.8f, 0.5f, 1.0f);
	
	protected int _windIndex;
	
	public Ember () : base("ember")
	{
		_sprite.color = COLOR;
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
	
	public override void Update(float seconds)
	{
		base.Update(seconds);
		
		_sprite.x = _position.x;
		_sprite.y = _position.y;
		_sprite.rotation = Vector2Utils.Angle(_velocity);
		
		// Alpha falls off with the square of the age fraction, so at half age it is still 0.75.
		_sprite.alpha = 1 - (GetAgeFraction() * GetAgeFraction());
	}
}
