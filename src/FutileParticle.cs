/*
 * Base for on-screen particles: the Newtonian parent does the motion, and every position change is
 * copied onto an FContainer. Callers show the particle by adding that container to a parent and
 * hide it by detaching it.
 */
using UnityEngine;

public class FutileParticle : NewtonianParticle
{
	protected FContainer _container;

	//- Constructor(s) -----------------------------//
	public FutileParticle()
	{
		_container = new FContainer();
	}

	//- Accessors/Debug ----------------------------//
	public FContainer container
	{
		get {return _container;}
	}
	
	//- Main Methods -------------------------------//
	public void Show(FContainer parent)
	{
		parent.AddChild(_container);
	}
	
	public void Hide()
	{
		_container.RemoveFromContainer();
	}

	override public void SetPosition(Vector2 position)
	{	
		base.SetPosition(position);

		_container.x = position.x;
		_container.y = position.y;
	}
	
	override public void SetPosition(float x, float y)
	{
		base.SetPosition(x, y);

		_container.x = _position.x;
		_container.y = _position.y;
	}

	override public void Update(float seconds)
    {
		base.Update(seconds);

		// Keeps the drawn container on the position that the physics step just moved.
		_container.x = _position.x;
		_container.y = _position.y;
	}
    
}
