/*
 * The engine's part of a run: it starts the game on a screen of the given size, steps frames of 1/60 s
 * and carries out the commands a person would give, one line each (tap X Y, tap TEXT, drag X1 Y1 X2 Y2,
 * wait SECONDS, screen, quit). Its own output goes to the writer it is given; the game's records go
 * through Debug.Log. Tests can drive it as the program does.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using UnityEngine;

public class Session
{
	public const float FRAME_SECONDS = 1.0f / 60.0f;
	public const int SETTLE_FRAMES = 5;
	public const int DRAG_STEPS = 5;

	protected TextWriter output;
	protected bool _isQuitting;

	public Session(TextWriter output)
	{
		this.output = output;
		Application.quitting += HandleApplicationQuitting;
	}

	public bool isQuitting
	{
		get { return _isQuitting; }
	}

	public void Start(int width, int height)
	{
		Screen.SetResolution(width, height, true);
		new GameObject("EighthContinent").AddComponent<EighthContinentBehaviour>();
		RunFrames(1);
	}

	public void Run(string commandLine)
	{
		string[] words = commandLine.Split(new char[] {' ', '\t'}, StringSplitOptions.RemoveEmptyEntries);
		if(words.Length == 0)
		{
			return;
		}

		float x;
		float y;
		if(words[0] == "tap" && words.Length == 3 && TryParse(words[1], out x) && TryParse(words[2], out y))
		{
			Tap(new Vector2(x, y));
		}
		else if(words[0] == "tap" && words.Length > 1)
		{
			TapLabel(commandLine.Trim().Substring(3).Trim());
		}
		else if(words[0] == "drag" && words.Length == 5)
		{
			Drag(new Vector2(Parse(words[1]), Parse(words[2])), new Vector2(Parse(words[3]), Parse(words[4])));
		}
		else if(words[0] == "wait" && words.Length == 2)
		{
			RunFrames((int)Math.Round(Parse(words[1]) / FRAME_SECONDS));
		}
		else if(words[0] == "screen" && words.Length == 1)
		{
			PrintScreen();
		}
		else if(words[0] == "quit" && words.Length == 1)
		{
			Application.Quit();
		}
		else
		{
			output.WriteLine("unknown command: " + commandLine);
		}
	}

	public void RunFrames(int count)
	{
		for(int i = 0; i < count && !_isQuitting; i++)
		{
			PlayerLoop.RunFrame(FRAME_SECONDS);
		}
	}

	protected void Tap(Vector2 position)
	{
		Futile.touchManager.Touch(position, TouchPhase.Began);
		RunFrames(1);
		Futile.touchManager.Touch(position, TouchPhase.Ended);
		RunFrames(SETTLE_FRAMES);
	}

	// A tap on the centre of the topmost drawn label that contains the text.
	protected void TapLabel(string text)
	{
		List<FDrawnItem> items = Futile.stage.GetDrawnItems();
		for(int i = items.Count - 1; i >= 0; i--)
		{
			if(items[i].kind == "label" && items[i].text.Contains(text))
			{
				Tap(items[i].position);
				return;
			}
		}
		output.WriteLine("no label contains: " + text);
	}

	protected void Drag(Vector2 from, Vector2 to)
	{
		Futile.touchManager.Touch(from, TouchPhase.Began);
		RunFrames(1);
		for(int i = 1; i <= DRAG_STEPS; i++)
		{
			float t = (float)i / DRAG_STEPS;
			Futile.touchManager.Touch(new Vector2(from.x + (to.x - from.x) * t, from.y + (to.y - from.y) * t), TouchPhase.Moved);
			RunFrames(1);
		}
		Futile.touchManager.Touch(to, TouchPhase.Ended);
		RunFrames(SETTLE_FRAMES);
	}

	protected void PrintScreen()
	{
		foreach(FDrawnItem item in Futile.stage.GetDrawnItems())
		{
			output.WriteLine(item.kind + " " + Format(item.position.x) + " " + Format(item.position.y) + " " + item.text.Replace("\n", "\\n"));
		}
	}

	protected void HandleApplicationQuitting()
	{
		_isQuitting = true;
	}

	protected static bool TryParse(string word, out float value)
	{
		return float.TryParse(word, NumberStyles.Float, CultureInfo.InvariantCulture, out value);
	}

	protected static float Parse(string word)
	{
		return float.Parse(word, NumberStyles.Float, CultureInfo.InvariantCulture);
	}

	protected static string Format(float value)
	{
		return Math.Round(value).ToString(CultureInfo.InvariantCulture);
	}
}
