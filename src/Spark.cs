/*
 * Draws a spark as a head sprite plus a tail stretched along the velocity, with both following the
 * particle position on each Update. Show must run before the sprites appear, and Hide removes
 * both.
 */
using System;
using UnityEngine;

public class Spark : FutileParticle
{
	protected FSprite headSprite;
	protected FSprite tailSprite;
	protected float baseScaleX;
	protected float baseScaleY;
	
	public Spark ()
	{
		headSprite = new FSprite("spark_head");
		tailSprite = new FSprite("spark_tail");
		tailSprite.anchorX = 0;	//We build this sprite right, so we don't have to spend CPU time moving it about...
	}
	
	public override void Start ()
	{
		base.Start();
	}
	
	public override void Update(float seconds)
	{
		base.Update(seconds);
		
		headSprite.x = _position.x;
		headSprite.y = _position.y;
		tailSprite.x = _position.x;
		tailSprite.y = _position.y;
		tailSprite.rotation = Vector2Utils.Angle(_velocity) + 90.0f;
		// The tail length follows speed: a speed of 200 gives scaleX 1.
		tailSprite.scaleX = 0.005f * _velocity.magnitude;
		
		//Adjust alpha and scale based on age
		headSprite.alpha = (1.2f-GetAgeFraction()) * UnityEngine.Random.Range(0.0f, 1.0f);
		tailSprite.alpha = (1.0f-GetAgeFraction());
		float ageFraction = GetAgeFraction() - 0.5f;
		ageFraction *= ageFraction;
		ageFraction *= 2.0f;
		// The size curve is 1 - 2 * (age - 0.5)^2, which is 0.5 at birth and death and 1 at half
		// life.
		ageFraction = 1.0f - ageFraction;
		headSprite.scale = baseScaleX * ageFraction * 2.0f;
		tailSprite.scaleY = baseScaleY * ageFraction;
	}
	
	public virtual void Show(FContainer parent)
	{
		parent.AddChild(tailSprite);
		// The head is added after the tail, so it comes later in the container's child order.
		parent.AddChild(headSprite);
	}

	public virtual void Hide()
	{
		headSprite.RemoveFromContainer();
		tailSprite.RemoveFromContainer();
	}
	
	public float GetScale()
	{
		return baseScaleX;
	}
	
	public void SetScale(float scale)
	{
		baseScaleX = scale;
		baseScaleY = scale;
	}
	
	public void SetScale(float scaleX, float scaleY)
	{
		baseScaleX = scaleX;
		baseScaleY = scaleY;
	}
}
