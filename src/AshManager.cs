/*
 * Runs a single shared, pooled system of falling ash flakes inside a rectangle. SetAshRect must be
 * called before flakes are added, since spawn and removal bounds come from it. Each Update applies
 * wind and gravity to every live flake and recycles the ones that fall below the bottom margin.
 * AlterWind drifts two wind channels, and each flake follows one of them.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class AshManager : FContainer
{
	public static AshManager INSTANCE = new AshManager();
	
	/// <summary>
	/// Caps the total number of flakes ever created, because dead flakes are only ever ones that
	/// were live before.
	/// </summary>
	public const int MAX_ASHFLAKES = 100;
	
	protected List<Ashflake> liveParticleList;
	protected List<Ashflake> deadParticleList;
	
	protected Rect ashRect;
	protected float ashMinY;

	/// <summary>
	/// Two wind channels: index 0 moves smaller flakes and index 1 moves larger ones.
	/// </summary>
	protected float[] wind = new float[2];

	protected AshManager ()
	{
		liveParticleList = new List<Ashflake>();
		deadParticleList = new List<Ashflake>();
		wind[0] = 0;
		wind[1] = 0;
	}
	
	public void SetAshRect(Rect ashRect)
	{
		this.ashRect = ashRect;
		// Flakes may fall a tenth of the rect's height below it before they are removed.
		ashMinY = ashRect.yMin - (ashRect.height / 10);
	}
	
	public void AddAshflake(float baseScale, float baseSpeed)
	{
		// Spawns span a quarter width beyond each side. Example: xMin 0 and width 400 give x in
		// [-100, 500].
		float minX = ashRect.xMin - (ashRect.width / 4);
		float maxX = ashRect.xMax + (ashRect.width / 4);
		
		float scale = UnityEngine.Random.Range(1.0f, 3.0f);
		float sprScale = baseScale * scale;
		
		float x = UnityEngine.Random.Range(minX, maxX);
		float y = ashRect.yMax;
		
		Ashflake ashflake = GetAshflake();
		if(ashflake != null)
		{
			ashflake.SetPosition(x, y);
			ashflake.SetVelocity(0, -baseSpeed * scale);
			ashflake.SetMaxAge(-1);
			ashflake.container.scale = sprScale;
			
			// Alpha (scale + 1) / 4 runs from 0.5 to 1, so bigger, faster flakes are more opaque.
			if(scale > 2)
			{
				ashflake.windIndex = 1;
			}
			else
			{
				ashflake.windIndex = 0;
			}
			ashflake.sprite.alpha = (scale + 1) / 4;
	
			ashflake.Show(this);
		}
	}
	
	public void AlterWind(float seconds)
	{
		// The wind does a random walk scaled by frame time and is halved whenever it passes ±4
		// (channel 0) or ±5 (channel 1).
		wind[0] += UnityEngine.Random.Range(-0.5f, 0.5f) * seconds * 20;
		if(wind[0] > 4 || wind[0] < -4)
		{
			wind[0] *= 0.5f;
		}
		wind[1] += UnityEngine.Random.Range(-0.5f, 0.5f) * seconds * 25;
		if(wind[1] > 5 || wind[1] < -5)
		{
			wind[1] *= 0.5f;
		}
	}
	
	public void Update(float seconds)
	{
		int liveCount = liveParticleList.Count;
		for(int i=0; i < liveCount; i++)
		{
			Ashflake ashflake = liveParticleList[i];
			
			// Wind
			
			float windValue = ashflake.container.scale * wind[ashflake.windIndex] * 75;		
			
			// Gravity
			float gravity = ashflake.container.scale * -100;
			// Both wind and gravity grow with the flake's scale.
			ashflake.SetForce(windValue, gravity);
			
			// Update
			ashflake.Update(seconds);
			
			// Check for edges
			if(ashflake.GetPosition().y < ashMinY)
			{
				ashflake.Hide();
				liveParticleList.RemoveAt(i);
				deadParticleList.Add(ashflake);
				// Steps the index and count back after the removal so the next flake is not
				// skipped.
				i--;
				liveCount--;
				continue;
			}
		}
	}
	
	private Ashflake GetAshflake()
	{
		Ashflake ashflake = null;
		
		if(deadParticleList.Count > 0)
		{
			ashflake = deadParticleList[0];
			deadParticleList.RemoveAt(0);
			// Only reused flakes get Start() called; new flakes rely on their constructor. Null is
			// returned once the cap is reached.
			ashflake.Start();
			liveParticleList.Add(ashflake);
		}
		else if(liveParticleList.Count < MAX_ASHFLAKES )
		{
			ashflake = new Ashflake();
			liveParticleList.Add(ashflake);
		}
		else
		{
			ashflake = null;
		}
		
		return ashflake;
	}
}
