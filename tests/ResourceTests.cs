/*
 * The text resources beside the built program: every page the story or the code can turn to has
 * its file, and every page and dialog parses, with pagelets the game knows, each named once.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading;
using Xunit;

public class ResourceTests
{
	static readonly string RESOURCES = Path.Combine(AppContext.BaseDirectory, "Resources");

	// The checkout's src folder, found by walking up from the test assembly's folder.
	static string SourceFolder()
	{
		DirectoryInfo folder = new DirectoryInfo(AppContext.BaseDirectory);
		while(!File.Exists(Path.Combine(folder.FullName, "src", "Game.csproj")))
		{
			folder = folder.Parent;
		}
		return Path.Combine(folder.FullName, "src");
	}

	[Fact]
	public void EveryPageTheGameCanTurnToHasItsResource()
	{
		// The pages the story defines, their options' targets and their death pages.
		Dictionary<string, string> targets = new Dictionary<string, string>();
		EighthContinentStory story = new EighthContinentStory();
		foreach(MethodInfo method in typeof(EighthContinentStory).GetMethods(BindingFlags.NonPublic | BindingFlags.Instance))
		{
			if(!method.Name.StartsWith("CreatePage_"))
			{
				continue;
			}
			string pageId = method.Name.Substring("CreatePage_".Length);
			EighthContinentPage page = (EighthContinentPage)story.GetPage(pageId);
			targets[pageId] = "defined";
			foreach(Option option in page.GetOptionList())
			{
				targets[option.GetTargetPageId()] = "an option of " + pageId;
			}
			if(page.GetBodyDeathPageId() != null)
			{
				targets[page.GetBodyDeathPageId()] = "the body death page of " + pageId;
			}
			if(page.GetMindDeathPageId() != null)
			{
				targets[page.GetMindDeathPageId()] = "the mind death page of " + pageId;
			}
		}
		Assert.True(targets.Count > 676);

		// The pages the code turns to by name.
		foreach(string file in Directory.GetFiles(SourceFolder(), "*.cs"))
		{
			foreach(Match match in Regex.Matches(File.ReadAllText(file), "(?:GoToPage|OptionSelected)\\s*\\(\\s*\"([^\"]*)\""))
			{
				targets[match.Groups[1].Value] = Path.GetFileName(file);
			}
		}

		// The pages the mini-games and buttons of the page markup turn to.
		foreach(string file in Directory.GetFiles(Path.Combine(RESOURCES, "pages"), "*.txt"))
		{
			foreach(Match match in Regex.Matches(File.ReadAllText(file), "\\b(?:win|lose|page)=\"?([^\\s\"<>]+)"))
			{
				targets[match.Groups[1].Value] = Path.GetFileName(file);
			}
		}

		// The behaviour shows "title" as one of these, by the screen's orientation.
		targets.Remove("title");
		targets["title_portrait"] = "title";
		targets["title_landscape"] = "title";

		List<string> missing = new List<string>();
		foreach(KeyValuePair<string, string> target in targets)
		{
			if(!File.Exists(Path.Combine(RESOURCES, "pages", target.Key + ".txt")))
			{
				missing.Add(target.Key + " (" + target.Value + ")");
			}
		}
		Assert.Empty(missing);
	}

	[Fact]
	public void EveryPageAndDialogParsesWithKnownUniquelyNamedPagelets()
	{
		Assembly game = typeof(EighthContinentStory).Assembly;
		List<string> faults = new List<string>();
		List<string> files = new List<string>(Directory.GetFiles(Path.Combine(RESOURCES, "pages"), "*.txt"));
		files.AddRange(Directory.GetFiles(Path.Combine(RESOURCES, "dialogs"), "*.txt"));
		Assert.True(files.Count > 700);

		// The files are parsed on a thread of their own, so that one the parser cannot finish is
		// named instead of stalling the run.
		List<BrowserDocument> documents = new List<BrowserDocument>();
		Thread parser = new Thread(() => files.ForEach(file => documents.Add(Parser.ParseElements(File.ReadAllText(file), ""))));
		parser.IsBackground = true;
		parser.Start();
		Assert.True(parser.Join(TimeSpan.FromSeconds(20)), "does not parse: " + (documents.Count < files.Count ? Path.GetRelativePath(RESOURCES, files[documents.Count]) : ""));
		Assert.Equal(files.Count, documents.Count);

		for(int i = 0; i < files.Count; i++)
		{
			HashSet<string> pageletNames = new HashSet<string>();
			foreach(Element element in documents[i].elementList)
			{
				PageletElement pagelet = element as PageletElement;
				if(pagelet == null)
				{
					continue;
				}
				Type type = pagelet.classname == null ? null : game.GetType(pagelet.classname);
				if(type == null || !typeof(FContainerPagelet).IsAssignableFrom(type))
				{
					faults.Add(Path.GetRelativePath(RESOURCES, files[i]) + ": no pagelet class " + pagelet.classname);
				}
				if(pagelet.name == null || !pageletNames.Add(pagelet.name))
				{
					faults.Add(Path.GetRelativePath(RESOURCES, files[i]) + ": pagelet name missing or repeated: " + pagelet.name);
				}
			}
		}
		Assert.Empty(faults);
	}
}
