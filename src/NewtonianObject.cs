/*
 * A point mass with a position, a velocity and an accumulated force, advanced by simple Euler
 * steps. Setters copy components into the object's own vectors. ApplyLawsOfMotion first changes
 * velocity by force times time over mass, then moves position by the new velocity. The force
 * persists across steps until it is set again.
 */
using UnityEngine;

public class NewtonianObject : DynamicObject
{
	//- Variables ----------------------//
	
	protected Vector2 _position;

	private float _mass;
	protected Vector2 _velocity;
	protected Vector2 _force;
	
	/// <summary>
	/// The reciprocal of mass is cached so that each step multiplies instead of divides; only
	/// SetMass keeps it in sync.
	/// </summary>
	private float _oneOverMass;
	
	/// <summary>
	/// A scratch vector reused by impulses and motion steps to hold the change in velocity.
	/// </summary>
	private Vector2 _dv;
	
	//- Constructor(s) -----------------//
	
	public NewtonianObject()
	{
		_position = new Vector2();
		
		SetMass(1);
		_velocity = new Vector2();
		_force = new Vector2();

		_dv = new Vector2();
	}

	//- Accessors/Mutators/Debug -------//
	
	public virtual Vector2 GetPosition()
	{
		return _position;
	}
	
	public virtual void SetPosition(Vector2 position)
	{
		_position.x = position.x;
		_position.y = position.y;
	}
	
	public virtual void SetPosition(float x, float y)
	{
		_position.x = x;
		_position.y = y;
	}
	
	public virtual float GetMass()
	{
		return _mass;
	}
	
	public virtual void SetMass(float mass)
	{
		// A zero or negative mass is ignored, which keeps the previous mass and its reciprocal.
		if(mass > 0) {
			_mass = mass;
			_oneOverMass = 1/mass;
		}
	}

	public virtual Vector2 GetVelocity()
	{
		return _velocity;
	}
	
	public virtual void SetVelocity(Vector2 velocity)
	{
		_velocity.x = velocity.x;
		_velocity.y = velocity.y;
	}
	
	public virtual void SetVelocity(float vx, float vy)
	{
		_velocity.x = vx;
		_velocity.y = vy;
	}
	
	public virtual Vector2 GetForce()
	{
		return _force;
	}
	
	public virtual void SetForce(Vector2 force)
	{
		_force.x = force.x;
		_force.y = force.y;
	}
	
	public virtual void SetForce(float fx, float fy)
	{
		_force.x = fx;
		_force.y = fy;
	}
	
	public virtual void AddForce(Vector2 force)
	{
		_force.x += force.x;
		_force.y += force.y;
	}

	public virtual void ApplyImpulse(Vector2 impulse)
	{
		// An impulse changes velocity at once: an impulse of (4,0) on a mass of 2 adds (2,0).
		_dv.x = impulse.x * _oneOverMass;
		_dv.y = impulse.y * _oneOverMass;

		_velocity.x += _dv.x;
		_velocity.y += _dv.y;
	}

	//- Main Methods -------------------//
		
	public virtual void ApplyLawsOfMotion(float elapsedTime)
	{
		//- Ye olde F = m*a
		
		//- dv = F*dt/m
		_dv.x = _force.x * elapsedTime * _oneOverMass;
		_dv.y = _force.y * elapsedTime * _oneOverMass;

		//- v1 = v0 + dv
		_velocity.x += _dv.x;
		_velocity.y += _dv.y;
		
		//- p2 = p1 + v0*dt + (1/2)(dv)dt
		//for simplicity, just use the whole time period instead of halves
		//even though it's slightly less accurate
		_position.x += _velocity.x * elapsedTime;
		// Both axes move by the already updated velocity: from rest, a force of 10 on mass 1 over
		// dt 0.1 gives velocity 1 and a move of 0.1.
		_position.y += _velocity.y * elapsedTime;
	}
}
