/*
 * Spawns snowflakes above a rectangle and lets them fall under gravity and one of two random-walk
 * winds, recycling each flake once it passes below the rectangle. SetSnowRect must be called
 * before spawning or updating, because both read snowRect and snowMinY. Faster flakes are also
 * drawn larger, and they follow the larger wind. Snowflake adds a spin of its own on top of the
 * base particle update.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class SnowManager : FContainer
{
	public const int MAX_SNOWFLAKES = 100;
	
	protected List<Snowflake> liveParticleList;
	protected List<Snowflake> deadParticleList;
	
	//[0] is small wind, [1] is large wind.
	protected float[] wind = new float[2];
	
	protected Rect snowRect;
	protected float snowMinY;
	
	public static SnowManager INSTANCE = new SnowManager();
	
	protected SnowManager ()
	{
		liveParticleList = new List<Snowflake>();
		deadParticleList = new List<Snowflake>();
		
		wind[0] = 0.0f;
		wind[1] = 0.0f;
	}
	
	public void SetSnowRect(Rect snowRect)
	{
		this.snowRect = snowRect;
		snowMinY = snowRect.yMin - snowRect.height/10.0f;
	}
	
	public void AddSnowflake(float baseScale, float baseSpeed)
	{
		// The spawn band reaches a quarter of the width past each side, so xMin 0 and width 400
		// give -100 to 500, and wind can carry flakes in from outside the rectangle.
		float camWidthL = snowRect.xMin - snowRect.width/4.0f;
		float camWidthR = snowRect.xMax + snowRect.width/4.0f;
		
		float speedScale = UnityEngine.Random.Range(1.0f,3.0f);
		float scale = baseScale * speedScale;
		float vx = UnityEngine.Random.Range(camWidthL, camWidthR);
		float vy = snowRect.yMax;
		
		Snowflake snowflake = GetSnowflake();
		if(snowflake != null)
		{
			snowflake.SetPosition(vx, vy);
			snowflake.SetVelocity(0.0f, -baseSpeed*speedScale);
			snowflake.SetMaxAge(-1.0f);
			snowflake.container.scale = scale;
			snowflake.rotation = UnityEngine.Random.Range(-90.0f, 90.0f);
			// A speedScale above 2 picks the larger wind. With the 1 to 3 range, this is about
			// half of the flakes.
			if(speedScale > 2.0f)//Faster...
			{
				snowflake.windIndex = 1;
			}
			else//Slower...
			{
				snowflake.windIndex = 0;
			}
			
			snowflake.Show(this);
		}
	}
	
	public void AlterWind(float seconds)
	{
		wind[0] += UnityEngine.Random.Range(-0.5f,0.5f) * seconds * 20.0f;
		if(wind[0] > 4.0f || wind[0] < -4.0f)
		{
			wind[0] *= 0.5f;
		}
		
		wind[1] += UnityEngine.Random.Range(-0.5f,0.5f) * seconds * 25.0f;
		if(wind[1] > 5.0f || wind[1] < -5.0f)
		{
			wind[1] *= 0.5f;
		}
	}
	
	public void Update(float seconds)
	{
		int count = liveParticleList.Count;
		for(int i = 0; i < count; i++)
		{
			Snowflake snowflake = liveParticleList[i];
			
			float spriteScale = snowflake.container.scale;
			// With scale 1 and a wind of 2, the force comes to (150, -100).
			float windForceX = spriteScale * wind[snowflake.windIndex] * 75.0f;
			float windForceY = spriteScale * -100.0f;
			snowflake.SetForce(windForceX, windForceY);
				
			snowflake.Update(seconds);
			
			if(snowflake.GetPosition().y < snowMinY)
			{
				snowflake.Hide();
				liveParticleList.RemoveAt(i);
				deadParticleList.Add(snowflake);
				i--;
				count--;
			}
		}
	}
	
	private Snowflake GetSnowflake()
	{
		Snowflake snowflake = null;
		if(deadParticleList.Count > 0)
		{
			snowflake = deadParticleList[0];
			deadParticleList.RemoveAt(0);
			snowflake.Start();
			liveParticleList.Add(snowflake);
		}
		else
		{
			if(liveParticleList.Count < MAX_SNOWFLAKES)
			{
				snowflake = new Snowflake();
				liveParticleList.Add(snowflake);
			}
			else
			{
				snowflake = null;
			}
		}
		
		return snowflake;
	}
}


public class Snowflake : FSpriteParticle
{
	protected int _windIndex;
	protected float _rotation;

	public Snowflake ():base("snowflake")
	{
		SetMass(0.5f);
		// Each new flake starts at a random angle.
		_sprite.rotation = UnityEngine.Random.Range(0, 360.0f);
	}
	
	public override void Update(float seconds)
	{
		base.Update(seconds);
		
		// _rotation is a spin rate per second, set for each flake by AddSnowflake to a value
		// between -90 and 90.
		_sprite.rotation += _rotation * seconds;
	}
	
	public int windIndex
	{
		get { return _windIndex; }
		set { _windIndex = value; }
	}
	
	public float rotation
	{
		get { return _rotation; }
		set { _rotation = value; }
	}
}
