/*
 * Drives smoke puffs that start small and glowing, then turn grey, grow and fade as they age. Each
 * frame, Smoke maps its age fraction to a colour, an alpha and a scale. SmokeManager spawns puffs
 * in a random direction and applies an upward force plus a random-walk wind, both scaled by each
 * puff's container scale. It pools finished puffs, and when 100 are live it restarts the oldest
 * one rather than failing.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class Smoke : FSpriteParticle
{
	protected static Color[] smokeColours;

	public Smoke () : base("smoke")
	{
		SetMass(1.0f);	
	}
	
	static Smoke()
	{
		// The colours step from pale yellow through orange and dark red to dark grey, then lighten
		// to white. Update picks one by age fraction.
		smokeColours = new Color[10];
		smokeColours[0] = new Color(1, 1, 0.8f, 1);
		smokeColours[1] = new Color(1, 1, 0.4f, 1);
		smokeColours[2] = new Color(0.8f, 0.5f, 0, 1);
		smokeColours[3] = new Color(0.5f, 0, 0, 1);
		smokeColours[4] = new Color(0.1f, 0.1f, 0.1f, 1);
		smokeColours[5] = new Color(0.3f, 0.3f, 0.3f, 1);
		smokeColours[6] = new Color(0.5f, 0.5f, 0.5f, 1);
		smokeColours[7] = new Color(0.7f, 0.7f, 0.7f, 1);
		smokeColours[8] = new Color(0.9f, 0.9f, 0.9f, 1);
		smokeColours[9] = new Color(1, 1, 1, 1);
	}
	
	public override void Start()
	{
		base.Start();
		
		// Resets the sprite to its smallest scale, 0.02, so a reused puff does not keep its old
		// size.
		SetScaleForAge(0);
	}
	
	public override void Update(float seconds)
	{
		base.Update(seconds);
		
		//grey smoke, billow as it goes up
		
		//start at orange/red/glowing
		float ageFraction = GetAgeFraction();
		float maxAlpha = 0.6f;
		_sprite.alpha = maxAlpha;
		
		if(ageFraction <= 0.05f)
		{
			_sprite.color = smokeColours[0];
		}
		else if(ageFraction <= 0.1f)
		{
			_sprite.color = smokeColours[1];
		}
		else if(ageFraction <= 0.15f)
		{
			_sprite.color = smokeColours[2];
		}
		else if(ageFraction <= 0.2f)
		{
			_sprite.color = smokeColours[3];
		}
		else if(ageFraction <= 0.3f)
		{
			_sprite.color = smokeColours[4];
		}
		else if(ageFraction <= 0.4f)
		{
			_sprite.color = smokeColours[5];
		}
		else if(ageFraction <= 0.5f)
		{
			_sprite.color = smokeColours[6];
		}
		else if(ageFraction <= 0.6f)
		{
			_sprite.color = smokeColours[7];
		}
		else if(ageFraction <= 0.7f)
		{
			_sprite.color = smokeColours[8];
		}
		else
		{
			_sprite.color = smokeColours[9];
			// Over the last 30% of life, alpha falls linearly from 0.6 to 0: an age fraction of
			// 0.85 gives 0.6 * 0.5 = 0.3.
			float alpha = maxAlpha * (1- (ageFraction-0.7f)/(0.3f));
			_sprite.alpha = alpha;
		}
		
		SetScaleForAge(ageFraction);
	}
	
	protected void SetScaleForAge(float ageFraction)
	{
		// Growth is quadratic in age: 0.02 at birth, 0.145 at half life and 0.52 at the end.
		_sprite.scale = ageFraction * ageFraction * 0.5f + 0.02f;
	}
}

public class SmokeManager : FContainer
{
	public const int MAX_PARTICLES = 100;
	
	private const float SMOKE_GRAVITY_Y = 5.0f;
	
	private List<Smoke> liveParticleList;
	private List<Smoke> deadParticleList;
	
	private float windForceX;
	
	public static SmokeManager INSTANCE = new SmokeManager();
	
	public SmokeManager()
	{
		liveParticleList = new List<Smoke>();
		deadParticleList = new List<Smoke>();
	}
	
	public Smoke AddSmoke(float x, float y, float scale)
	{
		//initial velocity
		float minimumSpeed = SMOKE_GRAVITY_Y * 0.5f * scale;
		// With scale 1, minimumSpeed is 2.5, so the start speed falls between 2.5 and 7.5, in a
		// direction taken from the full circle.
		float initialVelocityMagnitude = UnityEngine.Random.Range(minimumSpeed, minimumSpeed * 3.0f);// A little random
		float angle = UnityEngine.Random.Range(0, Vector2Utils.TWO_PI);

		Smoke smoke = GetSmoke();
		smoke.SetPosition(x, y);
		smoke.SetVelocity(Mathf.Sin(angle) * initialVelocityMagnitude, -Mathf.Cos(angle) * initialVelocityMagnitude);
		smoke.SetMaxAge(UnityEngine.Random.Range(2.0f, 6.0f));
		smoke.container.scale = 10.0f * scale;
		smoke.Show(this);
		
		return smoke;
	}
	
	public void AlterWind(float seconds)
	{
		windForceX += UnityEngine.Random.Range(-0.5f,0.5f) * seconds * 50.0f;
		if(windForceX > 10.0f || windForceX < -10.0f)
		{
			windForceX *= 0.5f;
		}
	}

	public void Update(float seconds)
	{
		int count = liveParticleList.Count;
		for(int i = 0; i < count; i++)
		{
			Smoke smoke = liveParticleList[i];
			
			// The upward force and the wind both scale with the container scale, which AddSmoke
			// set to 10 * scale.
			float windForceY = SMOKE_GRAVITY_Y * smoke.container.scale;
			float smokeWindForceX = 0 + windForceX * smoke.container.scale;
			smoke.SetForce(smokeWindForceX, windForceY);
				
			smoke.Update(seconds);
			if(!smoke.IsAlive())
			{
				smoke.Hide();
				liveParticleList.RemoveAt(i);
				deadParticleList.Add(smoke);
				i--;
				count--;
			}
		}
	}
	
	private Smoke GetSmoke()
	{
		Smoke smoke = null;
		if(deadParticleList.Count > 0)
		{
			smoke = deadParticleList[0];
			deadParticleList.RemoveAt(0);
			smoke.Start();
			liveParticleList.Add(smoke);
		}
		else
		{
			if(liveParticleList.Count < MAX_PARTICLES)
			{
				smoke = new Smoke();
				smoke.Start();
				liveParticleList.Add(smoke);
			}
			else
			{
				// The pool is full, so the oldest live puff, at the front of the list, is hidden,
				// restarted and moved to the back. This method therefore never returns null, which
				// AddSmoke relies on.
				smoke = liveParticleList[0];
				smoke.Hide();
				liveParticleList.RemoveAt(0);
				smoke.Start();
				liveParticleList.Add(smoke);
			}
		}
		return smoke;
	}
}
