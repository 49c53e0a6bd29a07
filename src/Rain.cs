/*
 * Spawns raindrops along the top edge of a rectangle at a fixed angle and recycles each drop once
 * it falls below the rectangle. SetRainRect must be called first, because AddRaindrop and Update
 * read rainRect and rainMinY. Drops come from GetRaindrop, which reuses dead drops or creates up
 * to 100 new ones. Update moves drops below rainMinY back to the dead list.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class Rain : FSpriteParticle
{
	public Rain ():base("raindrop")
	{
		SetMass(0.5f);
	}
	
	//On velocity change, update the sprite's rotation to face the direction of travel.
	public override void SetVelocity(float vx, float vy)
	{
		base.SetVelocity(vx,vy);
		_sprite.rotation = Vector2Utils.Angle(_velocity) + 180.0f;
	}
}

public class RainManager : FContainer
{
	public const int MAX_RAINDROPS = 100;
	
	private List<Rain> liveParticleList;
	private List<Rain> deadParticleList;

	private Rect rainRect;
	private float rainMinY;
	
	public static RainManager INSTANCE = new RainManager();
	
	protected RainManager ()
	{
		liveParticleList = new List<Rain>();
		deadParticleList = new List<Rain>();
	}
	
	public void SetRainRect(Rect rainRect)
	{
		this.rainRect = rainRect;
		// The cutoff sits a tenth of the height below the bottom edge, so yMin 0 and height 200
		// give -20, and drops fully leave the rectangle before they are recycled.
		rainMinY = rainRect.yMin - rainRect.height/10.0f;
	}
	
	public void AddRaindrop(float baseScale, float baseSpeed, float angleDegrees)
	{
		float camWidthL = rainRect.xMin;
		float camWidthR = rainRect.xMax;
		
		//Tan(Degrees)*Height
		float extraRange = Mathf.Tan(angleDegrees/Vector2Utils.RADIANS_TO_DEGREES) * rainRect.height;
		// Slanted rain drifts sideways as it falls, so the spawn range widens on the side the
		// tangent points to: a tangent of 1 with height 100 moves that edge outward by 100.
		if(extraRange > 0)
		{
			camWidthR += extraRange;
		}
		else
		{
			camWidthL += extraRange;
		}
		
		float speedScale = UnityEngine.Random.Range(1.0f,3.0f);
		float scale = baseScale * speedScale;
		float speed = baseSpeed * speedScale;
		// vx and vy hold the spawn position, not a velocity.
		float vx = UnityEngine.Random.Range(camWidthL, camWidthR);
		float vy = rainRect.yMax;
		
		Rain raindrop = GetRaindrop();
		if(raindrop != null)
		{
			raindrop.SetPosition(vx, vy);
			raindrop.SetVelocity(Mathf.Sin(angleDegrees/Vector2Utils.RADIANS_TO_DEGREES)*speed, Mathf.Cos(angleDegrees/Vector2Utils.RADIANS_TO_DEGREES)*speed);
			raindrop.SetMaxAge(-1.0f);
			raindrop.container.scale = scale;

			raindrop.Show(this);
		}
	}
	
	public void Update(float seconds)
	{
		int count = liveParticleList.Count;
		for(int i = 0; i < count; i++)
		{
			Rain raindrop = liveParticleList[i];
			raindrop.Update(seconds);
			
			// Drops are removed by position here, not by IsAlive.
			if(raindrop.GetPosition().y < rainMinY)
			{
				raindrop.Hide();
				liveParticleList.RemoveAt(i);
				deadParticleList.Add(raindrop);
				i--;
				count--;
			}
		}
	}
	
	private Rain GetRaindrop()
	{
		Rain raindrop = null;
		if(deadParticleList.Count > 0)
		{
			raindrop = deadParticleList[0];
			deadParticleList.RemoveAt(0);
			raindrop.Start();
			liveParticleList.Add(raindrop);
		}
		else
		{
			if(liveParticleList.Count < MAX_RAINDROPS)
			{
				raindrop = new Rain();
				liveParticleList.Add(raindrop);
			}
			else
			{
				raindrop = null;
			}
		}
		
		return raindrop;
	}
}
