/*
 * Base for a widget placed on a browser page. It keeps its name, configuration parameters, style
 * and the listener, browser and sound player handed to it. Its per-frame HandleUpdate is tied to
 * Futile's update signal between Start and Stop. Maximize and minimize requests go to the
 * PageletListener, and subclasses supply the size through GetWidth and GetHeight.
 */
using System.Collections.Generic;

using UnityEngine;

public abstract class FContainerPagelet : FContainer, Pagelet, Stylable
{
	protected string _name;
	protected Browser _browser;
	protected PageletListener _pageletListener;
	protected SoundPlayer _soundPlayer;
	protected Dictionary<string, string> _configParametersDictionary;
	protected Style _style;
	/// <summary>
	/// Only toggled by Suspend and Resume; HandleUpdate keeps being called regardless.
	/// </summary>
	protected bool _isSuspended;
	protected bool _maximized;
	protected ToggleButton _maximizeButton;
	
	public FContainerPagelet() : this(Style.DEFAULT)
	{
		
	}
	
	public FContainerPagelet(Style style) : base()
	{
		_configParametersDictionary = new Dictionary<string, string>();
		_style = style;
	}
	
	public virtual string GetName()
	{
		return _name;
	}

	public virtual void SetName(string name)
	{
		_name = name;
	}
	
	public virtual void SetConfigParameter(string paramName, string paramValue)
	{
		// A repeated name overwrites the earlier value.
		_configParametersDictionary[paramName] = paramValue;
	}
	
	public virtual float GetAspectRatio()
	{
		// Width over height, used by the browser to pick a fit when maximizing.
		return GetWidth()/GetHeight();
	}
	
	public virtual void SetScale(float scalingFactor)
	{
		this.scale = scalingFactor;
	}
	
	public virtual void SetPosition(float x, float y)
	{
		this.x = x;
		this.y = y;
	}
	
	public virtual void Start() 
	{
		// Each Start adds another subscription, so HandleUpdate runs once per frame for each
		// unmatched Start; Stop removes one.
		Futile.instance.SignalUpdate += HandleUpdate;
	}
	
	public virtual void Suspend() 
	{
		_isSuspended = true;
	}
	
	public virtual void Resume() 
	{
		_isSuspended = false;
	}
	
	public virtual void Stop() 
	{
		Futile.instance.SignalUpdate -= HandleUpdate;
	}
	
	public virtual void SetSoundPlayer(SoundPlayer soundPlayer) 
	{
		_soundPlayer = soundPlayer;
	}
	
	public virtual SoundPlayer GetSoundPlayer()
	{
		return _soundPlayer;
	}
	
	public virtual void SetPageletListener(PageletListener listener)
	{
		_pageletListener = listener;
	}
	
	public virtual void SetBrowser(Browser browser)
	{
		_browser = browser;
	}
	
	public virtual void HandleUpdate()
	{
	
	}
	
	/// <summary>
	/// Keeps the toggle button, if any, in step with the state and re-enables it.
	/// </summary>
	public virtual void SetMaximized(bool maximized)
	{
		_maximized = maximized;
		if (_maximizeButton != null) {
			_maximizeButton.isEnabled = true;
			_maximizeButton.isOn = _maximized;
		}
	}
	
	public virtual void SetStyle(Style style)
	{
		_style = style;
	}
		
	public abstract float GetWidth();
	public abstract float GetHeight();
	
	/**** Pagelet listener ****/
	
	protected virtual void RequestMaximize()
	{
		// Without a listener, maximize and minimize requests are ignored.
		if (_pageletListener != null) {
			_pageletListener.RequestMaximize(this);
		}
	}
	
	protected virtual void RequestMinimize() 
	{
		if (_pageletListener != null) {
			_pageletListener.RequestMinimize(this);
		}
	}
}
