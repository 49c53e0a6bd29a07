/*
 * Emits bursts of sparks from a point, each with a random speed, direction and lifetime and a
 * constant downward force scaled by baseScale. Sparks come from a pool of up to 100. When the pool
 * is full, the oldest live spark is restarted, so every requested spark is placed. Update advances
 * each spark and returns dead ones to the pool.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class SparkManager : FContainer
{
	public const int MAX_SPARKS = 100;
	
	private const float SPARK_GRAVITY_Y = -300.0f;
	
	private List<Spark> liveParticleList;
	private List<Spark> deadParticleList;
	
	public static SparkManager INSTANCE = new SparkManager();
	
	protected SparkManager ()
	{
		liveParticleList = new List<Spark>();
		deadParticleList = new List<Spark>();
	}
	
	public void AddSparks(float x, float y, float baseScale)
	{
		// Unity's integer Random.Range excludes the maximum, so a burst holds 10 to 19 sparks.
		int nParticles = UnityEngine.Random.Range(10, 20);
		
		for(int i = 0; i < nParticles; i++)
		{
			float minimumSpeed = 150.0f * baseScale;//carry the fact that we need to counter the forces going down, to start off relatively fast
			float initialVelocityMagnitude = UnityEngine.Random.Range(minimumSpeed, minimumSpeed * 3.0f);
			float angle = UnityEngine.Random.Range(-Vector2Utils.THREE_QUARTERS_PI, Vector2Utils.THREE_QUARTERS_PI);	//Favour sparks going up a little more (assume there's something below the emitter)
			if(angle > -Vector2Utils.QUARTER_PI && angle < Vector2Utils.QUARTER_PI)
			{
				angle *= UnityEngine.Random.Range(1.0f,2.0f);
			}
			// After the PI shift, velocity (sin, -cos) points straight up for a pre-shift angle of
			// 0. The range leaves out a quarter turn centred on straight down.
			angle += Vector2Utils.PI;
			
			Spark spark = GetSpark();
			spark.SetPosition(x, y);
			spark.SetVelocity(Mathf.Sin(angle) * initialVelocityMagnitude, -Mathf.Cos(angle) * initialVelocityMagnitude);
			spark.SetMaxAge(UnityEngine.Random.Range(1.0f, 2.0f));
			spark.SetScale(0.4f * baseScale);
			// The force is set once here, and Update does not change it.
			spark.SetForce(0, SPARK_GRAVITY_Y * baseScale);
			spark.Show(this);
		}
	}

	public void Update(float seconds)
	{
		int count = liveParticleList.Count;
		for(int i = 0; i < count; i++)
		{
			Spark spark = liveParticleList[i];
			spark.Update(seconds);
			if(!spark.IsAlive())
			{
				spark.Hide();
				liveParticleList.RemoveAt(i);
				deadParticleList.Add(spark);
				i--;
				count--;
			}
		}
	}
	
	private Spark GetSpark()
	{
		Spark spark = null;
		if(deadParticleList.Count > 0)
		{
			spark = deadParticleList[0];
			deadParticleList.RemoveAt(0);
			spark.Start();
			liveParticleList.Add(spark);
		}
		else
		{
			if(liveParticleList.Count < MAX_SPARKS)
			{
				spark = new Spark();
				liveParticleList.Add(spark);
			}
			else
			{
				spark = liveParticleList[0];
				spark.Hide();
				liveParticleList.RemoveAt(0);
				spark.Start();
				liveParticleList.Add(spark);
			}
		}
		
		return spark;
	}
}
