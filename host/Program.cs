/*
 * The program that plays Unity's part: dotnet run --project host -- portrait|landscape [WIDTH HEIGHT]
 * starts the game on a screen of that size (768 x 1024 in portrait, 1024 x 768 in landscape) and
 * carries out the commands read from standard input, one a line, until quit or the end of the input.
 */
using System;
using UnityEngine;

public class Program
{
	public static int Main(string[] args)
	{
		string orientation = args.Length > 0 ? args[0] : "portrait";
		if((orientation != "portrait" && orientation != "landscape") || args.Length == 2 || args.Length > 3)
		{
			Console.Error.WriteLine("usage: Host portrait|landscape [WIDTH HEIGHT]");
			return 1;
		}

		int width = orientation == "landscape" ? 1024 : 768;
		int height = orientation == "landscape" ? 768 : 1024;
		if(args.Length == 3)
		{
			width = int.Parse(args[1]);
			height = int.Parse(args[2]);
		}

		Session session = new Session(Console.Out);
		session.Start(width, height);

		string line;
		while(!session.isQuitting && (line = Console.ReadLine()) != null)
		{
			session.Run(line);
		}

		if(!session.isQuitting)
		{
			Application.Quit();
		}
		return 0;
	}
}
