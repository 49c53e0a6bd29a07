/*
 * Draws a barrel with a flickering glow, rising smoke and sparks. Each frame, HandleUpdate runs
 * three countdown timers that spawn smoke, single embers and bursts of eight embers, then advances
 * both particle managers. Children are layered in the order they are added: top, glow, smoke,
 * embers, bottom.
 */
using UnityEngine;
using System;

public class BurningBarrelPagelet : FContainerPagelet
{
	protected FSprite _glowSprite;
	protected float _glowAlpha = 0.5f;

	protected SmokeManager _smokeManager;
	protected float _nextSmoke;

	protected EmberManager _emberManager;
	protected float _nextEmber;
	protected float _nextEmberBurst;

	public BurningBarrelPagelet () : base(UIConstants.STYLE)
	{
		CreateAndAddChildren();

		ScheduleNextSmoke();

		ScheduleNextEmber();
		ScheduleNextEmberBurst();
	}

	public override float GetWidth()
	{
		return 240f;
	}

	public override float GetHeight()
	{
		return 361f;
	}

	protected void CreateAndAddChildren()
	{
		FSprite topSprite = new FSprite("burning_barrel_top");
		AddChild(topSprite);

		_glowSprite = new FSprite("burning_barrel_glow");
		AddChild(_glowSprite);

		_smokeManager = new SmokeManager();
		_smokeManager.alpha = 0.5f;
		AddChild(_smokeManager);

		_emberManager = new EmberManager();
		AddChild(_emberManager);

		FSprite bottomSprite = new FSprite("burning_barrel_bottom");
		AddChild(bottomSprite);
	}

	public override void HandleUpdate()
	{
		// Random-walks the glow alpha by at most 2.5 × deltaTime per frame, about 0.04 at 60 fps.
		// If it leaves 0.2–0.8, it snaps back to 0.5.
		_glowAlpha += UnityEngine.Random.Range(-0.5f, 0.5f) * Time.deltaTime * 5f;
		if (_glowAlpha > 0.8f || _glowAlpha < 0.2f)
		{
			_glowAlpha = 0.5f;
		}
		_glowSprite.alpha = _glowAlpha;

		_nextSmoke -= Time.deltaTime;
		// A loop rather than an if, so a long frame spawns every smoke puff that fell due.
		// Schedulers add time to the timer rather than resetting it, so any overshoot carries into
		// the next interval.
		while (_nextSmoke <= 0f)
		{
			Smoke thisSmoke = _smokeManager.AddSmoke(UnityEngine.Random.Range(-30f, 30f), 100f, 0.5f);
			thisSmoke.SetMaxAge(thisSmoke.GetMaxAge() * 0.75f);
			ScheduleNextSmoke();
		}
		_smokeManager.AlterWind(Time.deltaTime);
		_smokeManager.Update(Time.deltaTime);

		_nextEmber -= Time.deltaTime;
		while (_nextEmber <= 0f)
		{
			_emberManager.AddEmber(0.4f, UnityEngine.Random.Range(-80f, 80f), UnityEngine.Random.Range(60f, 100f), 400f);
			ScheduleNextEmber();
		}

		_nextEmberBurst -= Time.deltaTime;
		// A burst uses if, so at most one burst fires per frame.
		if (_nextEmberBurst <= 0f)
		{
			for (int i = 0; i < 8; i++)
			{
				_emberManager.AddEmber(0.4f, UnityEngine.Random.Range(-80f, 80f), UnityEngine.Random.Range(40f, 140f), 400f);
			}

			ScheduleNextEmberBurst();
		}
		_emberManager.AlterWind(Time.deltaTime);
		_emberManager.Update(Time.deltaTime);
	}

	protected void ScheduleNextSmoke()
	{
		_nextSmoke += UnityEngine.Random.Range(0.5f, 1.0f);
	}

	protected void ScheduleNextEmber()
	{
		_nextEmber += UnityEngine.Random.Range(0.2f, 0.4f);
	}

	protected void ScheduleNextEmberBurst()
	{
		_nextEmberBurst += UnityEngine.Random.Range(4f, 8f);
	}
}
