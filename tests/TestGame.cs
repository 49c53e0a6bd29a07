/*
 * Starts the game as the host does, on the stand-ins, with a preferences file of its own, and keeps
 * what the game and the stand-ins record (pages, sounds, toasts) for the tests to read.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class TestGame : IDisposable
{
	public static readonly string PREFS_PATH = Path.Combine(Path.GetTempPath(), "gamebook-tests-" + Environment.ProcessId + ".txt");

	public Session session;
	public StringWriter output = new StringWriter();
	public List<string> records = new List<string>();

	// Before any test runs, so that no test reaches the preferences before they point at this file.
	[System.Runtime.CompilerServices.ModuleInitializer]
	internal static void UseOwnPreferencesFile()
	{
		Environment.SetEnvironmentVariable("PLAYERPREFS_PATH", PREFS_PATH);
	}

	// A fresh start: no preferences, no bookmarks, a new scene.
	public TestGame(bool landscape = false, bool keepPreferences = false)
	{
		SceneManager.LoadScene(0);
		if(!keepPreferences)
		{
			PlayerPrefs.DeleteAll();
		}
		Application.logMessageReceived += Record;
		session = new Session(output);
		session.Start(landscape ? 1024 : 768, landscape ? 768 : 1024);
	}

	public static EighthContinentBehaviour behaviour
	{
		get { return EighthContinentBehaviour.INSTANCE; }
	}

	public static EighthContinentBookmark bookmark
	{
		get { return EighthContinentBehaviour.INSTANCE.currentBookmark; }
	}

	public static string page
	{
		get { return EighthContinentBehaviour.INSTANCE.currentBookmark.GetCurrentPageId(); }
	}

	public void Run(params string[] commands)
	{
		foreach(string command in commands)
		{
			session.Run(command);
		}
	}

	// What the screen shows now, one drawn item a line, as the host's `screen` prints it.
	public string Screen()
	{
		output.GetStringBuilder().Clear();
		session.Run("screen");
		return output.ToString();
	}

	// Starts a new game in slot 1 the way a reader does, up to page 001.
	public void NewGame()
	{
		Run("tap New game", "wait 1", "tap Choose your", "wait 1", "tap 1.", "tap Use selected", "wait 1", "tap Begin your", "wait 1");
	}

	// Puts a new game's bookmark at the given page, as if the reader had got there.
	public void StartAt(string pageId)
	{
		behaviour.currentBookmark = behaviour.CreateNewBookmark();
		GoTo(pageId);
	}

	// Turns the book to the page as a mini-game or a pagelet does, and lets the turn end.
	public void GoTo(string pageId)
	{
		behaviour.GoToPage(pageId);
		session.RunFrames(60);
	}

	public void TapAt(Vector2 position)
	{
		Run(string.Format(CultureInfo.InvariantCulture, "tap {0} {1}", position.x, position.y));
	}

	// A tap on the centre of a node, as a person taps what they see there.
	public void Tap(FNode node)
	{
		TapAt(node.LocalToGlobal(Vector2.zero));
	}

	// A tap on the topmost drawn sprite of that element.
	public void TapSprite(string element)
	{
		FDrawnItem item = Futile.stage.GetDrawnItems().FindLast(drawn => drawn.kind == "sprite" && drawn.text == element);
		Assert.True(item != null, "no sprite " + element + " on screen");
		TapAt(item.position);
	}

	// A field the game keeps to itself, such as a pagelet's board, read as the program holds it.
	public static object Field(object target, string name)
	{
		for(Type type = target.GetType(); type != null; type = type.BaseType)
		{
			FieldInfo field = type.GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if(field != null)
			{
				return field.GetValue(target);
			}
		}
		throw new MissingFieldException(target.GetType().Name, name);
	}

	// The first node of the type at or under the node, depth first in draw order.
	public static T Find<T>(FNode node) where T : FNode
	{
		if(node is T)
		{
			return (T)node;
		}
		if(node is FContainer)
		{
			foreach(FNode child in ((List<FNode>)Field(node, "_childNodes")).ToArray())
			{
				T found = Find<T>(child);
				if(found != null)
				{
					return found;
				}
			}
		}
		return null;
	}

	protected void Record(string condition, string stackTrace, LogType type)
	{
		records.Add(condition);
	}

	public void Dispose()
	{
		Application.logMessageReceived -= Record;
	}
}
