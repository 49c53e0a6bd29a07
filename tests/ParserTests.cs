/*
 * Parser.ParseElements turns page markup into a BrowserDocument whose element list holds headings,
 * paragraphs of styled words, images, pagelets and the elements an include brings in. The tests
 * also check that empty documents, attributes without values and fractional percentage widths
 * parse. Parse runs the parser on a background thread and fails the test if it has not finished
 * within five seconds.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using Xunit;

public class ParserTests
{
	[Fact]
	public void ParsesParagraphsHeadingsImagesPageletsAndIncludes()
	{
		BrowserDocument document = Parser.ParseElements(
			"<background left=diary right=title></background>" +
			"<h1>Chapter one</h1>" +
			"<p>A <b>bold</b> and <i>quiet</i> night. </p>" +
			"<img src=map width=50% style=top_left></img>" +
			"<pagelet name=game classname=HackMiniGame width=100% theme=Rust difficulty=2></pagelet>" +
			"<include classname=IncludeResource path=dialogs/help></include>", "");

		// The background tag sets the document's backgrounds and adds no element, so the heading
		// is element 0.
		Assert.Equal("title", document.rightBackground);
		List<Element> elements = document.elementList;
		Assert.IsType<Heading1>(elements[0]);
		Assert.Equal("Chapter", ((Heading1)elements[0]).wordList[0].text);

		// Spaces are words of their own, so that a change of style can fall between them.
		List<Word> words = ((Paragraph)elements[1]).wordList.FindAll(w => w.text != " ");
		Assert.Equal(new[] {"A", "bold", "and", "quiet", "night."}, words.ConvertAll(w => w.text));
		Assert.Equal(BrowserFontStyle.NORMAL, words[0].font.style);
		Assert.Equal(BrowserFontStyle.BOLD, words[1].font.style);
		Assert.Equal(BrowserFontStyle.ITALIC, words[3].font.style);

		Image image = (Image)elements[2];
		Assert.Equal("map", image.src);
		// The width "50%" becomes 50 with widthPercent set.
		Assert.Equal(50, image.width);
		Assert.True(image.widthPercent);
		Assert.Equal(ElementStyle.TOP_LEFT, image.style);

		PageletElement pagelet = (PageletElement)elements[3];
		Assert.Equal("game", pagelet.name);
		Assert.Equal("HackMiniGame", pagelet.classname);
		// name, classname and width go into their own fields. Only the other attributes become
		// config parameters, in markup order.
		Assert.Equal(new[] {"theme", "difficulty"}, pagelet.configParameterNames);
		Assert.Equal(new[] {"Rust", "2"}, pagelet.configParameterValues);

		// The include brings in the help document's links, each a pagelet.
		PageletElement link = (PageletElement)elements[4];
		Assert.Equal("ChangeDocumentPagelet", link.classname);
		// Four elements from the markup plus six brought in by the include make 10.
		Assert.Equal(10, elements.Count);
	}

	// Parsed on a thread of its own, so that markup the parser cannot finish fails here instead of stalling the run.
	static List<Element> Parse(string content)
	{
		BrowserDocument document = null;
		Thread parser = new Thread(() => document = Parser.ParseElements(content, ""));
		// A background thread does not keep the test process alive if the parser never returns.
		parser.IsBackground = true;
		parser.Start();
		Assert.True(parser.Join(TimeSpan.FromSeconds(5)), "does not end: " + content);
		return document.elementList;
	}

	[Fact]
	public void EmptyDocumentsValuelessAttributesAndFractionalWidthsParse()
	{
		Assert.Empty(Parse(""));
		Assert.Equal("map", ((Image)Parse("<img src=map style></img>")[0]).src);
		Assert.Equal(12.5f, ((Image)Parse("<img src=map width=12.5%></img>")[0]).width);
		Assert.Equal(33.3f, ((PageletElement)Parse("<pagelet name=a classname=ShowAchievementPagelet width=33.3%></pagelet>")[0]).width);
	}
}
