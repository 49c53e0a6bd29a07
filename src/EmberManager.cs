/*
 * Runs a pooled set of Ember particles that drift under a shared wind that changes over time.
 * AddEmber gets an ember from GetEmber, which reuses a dead one or creates a new one while fewer
 * than 100 are live, and places it in this container. AlterWind random-walks two wind values.
 * Update pushes each live ember by the wind value its windIndex selects, then moves expired embers
 * from the live list to the dead list for reuse.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class EmberManager : FContainer
{
	public const int MAX_PARTICLES = 100;
	
	protected List<Ember> liveParticleList;
	protected List<Ember> deadParticleList;

	//[0] is small wind, [1] is large wind.
	protected float[] wind = new float[2];
	
	public static EmberManager INSTANCE = new EmberManager();
	
	public EmberManager()
	{
		liveParticleList = new List<Ember>();
		deadParticleList = new List<Ember>();
		
		wind[0] = 0.0f;
		wind[1] = 0.0f;
	}
	
	public void AddEmber(float baseScale, float x, float y, float baseSpeed)
	{
		float speedScale = UnityEngine.Random.Range(0.6f,1.4f);
		float scale = baseScale * speedScale;
			
		Ember ember = GetEmber();
		if(ember != null)
		{
			ember.SetPosition(x, y);
			ember.SetVelocity(0.0f, baseSpeed*speedScale);
			ember.SetMaxAge(UnityEngine.Random.Range(0.5f,1.0f));
			ember.container.scale = scale;
			// A speedScale above 1 picks the larger wind: for example, 1.2 gives scale 1.2 *
			// baseScale and windIndex 1.
			if(speedScale > 1.0f)
			{
				ember.windIndex = 1;
			}
			else
			{
				ember.windIndex = 0;
			}
			
			ember.Show(this);
		}
	}
	
	public void AlterWind(float seconds)
	{
		wind[0] += UnityEngine.Random.Range(-0.5f,0.5f) * seconds * 20.0f;
		// Each call moves the value by at most 10 * seconds. Past ±4 the value is halved, so 4.1
		// becomes 2.05, which keeps it bounded.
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
			Ember ember = liveParticleList[i];
			
			float spriteScale = ember.container.scale;
			float windForceX = spriteScale * wind[ember.windIndex] * 150.0f;
			float windForceY = spriteScale * -300.0f;
			ember.SetForce(windForceX, windForceY);
				
			ember.Update(seconds);
			if(!ember.IsAlive())
			{
				ember.Hide();
				liveParticleList.RemoveAt(i);
				deadParticleList.Add(ember);
				i--;
				count--;
			}	
		}
	}
	
	private Ember GetEmber()
	{
		Ember ember = null;
		if(deadParticleList.Count > 0)
		{
			ember = deadParticleList[0];
			deadParticleList.RemoveAt(0);
			ember.Start();
			liveParticleList.Add(ember);
		}
		else
		{
			if(liveParticleList.Count < MAX_PARTICLES)
			{
				ember = new Ember();
				liveParticleList.Add(ember);
			}
			else
			{
				// With no dead embers and 100 live ones this returns null, so AddEmber adds
				// nothing.
				ember = null;
			}
		}
		
		return ember;
	}
}
