using System.Collections.Generic;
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
		Assert.Equal(50, image.width);
		Assert.True(image.widthPercent);
		Assert.Equal(ElementStyle.TOP_LEFT, image.style);

		PageletElement pagelet = (PageletElement)elements[3];
		Assert.Equal("game", pagelet.name);
		Assert.Equal("HackMiniGame", pagelet.classname);
		Assert.Equal(new[] {"theme", "difficulty"}, pagelet.configParameterNames);
		Assert.Equal(new[] {"Rust", "2"}, pagelet.configParameterValues);

		// The include brings in the help document's links, each a pagelet.
		PageletElement link = (PageletElement)elements[4];
		Assert.Equal("ChangeDocumentPagelet", link.classname);
		Assert.Equal(10, elements.Count);
	}
}
