/*
 * Spawns ash flakes through AshManager while the weather effect is on and the pagelet is not
 * suspended, one flake every 0.03–0.06 seconds, with motion scaled by screen size.
 */
using UnityEngine;
using System;

public class AshPagelet : WeatherPagelet
{
	protected float nextFlakeCountdown;

	public AshPagelet()
		: base()
	{
	}

	public override void HandleUpdate()
	{
		if (!_isSuspended)
		{
			if (!isWeatherEffectOn)
			{
				return;
			}

			nextFlakeCountdown -= Time.deltaTime;
			if (nextFlakeCountdown <= 0)
			{
				float vx = (UIConstants.GAME_WIDTH + UIConstants.GAME_HEIGHT) * 0.00015f;
				float ay = (UIConstants.GAME_WIDTH + UIConstants.GAME_HEIGHT) * 0.15f;

				AshManager.INSTANCE.AddAshflake(vx, ay);

				nextFlakeCountdown = UnityEngine.Random.Range(0.03f, 0.06f);
			}
		}
	}
}
