/*
 * An 80 by 80 toggle: pressing the weather icon flips the weather-effects preference, which the
 * title pages read on each update. A small badge switches between a tick and a cross to match.
 */
using UnityEngine;

public class WeatherPagelet : FContainerPagelet
{
	protected bool isWeatherEffectOn;
	
	protected FSprite tickIcon;
	
	public WeatherPagelet() : base(UIConstants.STYLE)
	{
		isWeatherEffectOn = Preferences.IsWeatherEffectsEnabled();
	}
	
	public override float GetWidth()
	{
		return 80f;
	}
	
	public override float GetHeight()
	{
		return 80f;
	}
	
	public override void Start()
	{
		Button weatherIconButton = new ChangeElementButton("weather_icon", "weather_icon_pressed");
		weatherIconButton.SignalRelease += HandleOnOffButtonSignalRelease;
		AddChild(weatherIconButton);
		
		tickIcon = new FSprite("tick");
		tickIcon.color = UIConstants.STYLE.color;
		tickIcon.scale = 0.3f;
		tickIcon.x = 25f;
		tickIcon.y = -20f;
		AddChild(tickIcon);
		
		// Must come after tickIcon is created; it also writes the current preference back
		// unchanged.
		SetWeatherEffectOn(isWeatherEffectOn);
		
		base.Start();
	}
	
	protected virtual void SetWeatherEffectOn(bool on)
	{
		isWeatherEffectOn = on;
		// The preference is saved immediately on every toggle.
		Preferences.SetWeatherEffectsEnabled(on);
		
		if(isWeatherEffectOn)
		{
			tickIcon.SetElementByName("tick");
		}
		else
		{
			tickIcon.SetElementByName("cross");
		}
	}
	
	protected virtual void HandleOnOffButtonSignalRelease(Button button)
	{
		SetWeatherEffectOn(!isWeatherEffectOn);
	}
}
