/*
 * Turns markup text into a BrowserDocument in two passes. ParseRawContentIntoWords cuts the text
 * into tokens: whole tags, plain words and single-space tokens. ParseElements first keeps
 * expanding <include> tags, creating the named Include type and splicing its tokenized content in
 * place. It then walks the tokens once, and each recognized opening tag consumes tokens up to its
 * closing tag to build one element. Tokens outside recognized tags are skipped, and background
 * tags set document fields instead of adding an element.
 */
using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine;

public class Parser {
	/// <summary>
	/// Token that stands for a run of whitespace between a word or tag and the next one.
	/// </summary>
	public const string SPACE = " ";
	/// <summary>
	/// Tokenizer states that name the kind of token being built in ParseRawContentIntoWords.
	/// </summary>
	public const int PARSEABLE_TYPE_NOTHING = -1, PARSEABLE_TYPE_WORD = 0, PARSEABLE_TYPE_TAG = 1,
		PARSEABLE_TYPE_WHITESPACE = 2;
	
	public Parser() {
	}
	
	/// <summary>
	/// defaultFontName goes on every word of paragraphs and headings.
	/// </summary>
	public static BrowserDocument ParseElements(string content, string defaultFontName) {
		BrowserDocument doc = new BrowserDocument();
		
		List<string> words = ParseRawContentIntoWords(content);
		
		// check for any includes and insert those documents as well
		bool includeDetected = true;
		// After each expansion the scan starts again from the first token, because RemoveRange and
		// InsertRange shift indices; it ends after a full pass finds no include, so includes
		// inside included content are expanded too.
		while (includeDetected) {
			includeDetected = false;
			for (int i = 0; i < words.Count; i++) {
				string s = words[i];
				int loopIndex = i;
				int innerIncludeIndex = i + 1;
				// Reset for each token, so the outer loop ends only when a whole pass meets no
				// include tag.
				includeDetected = false;
				
				if (s.StartsWith("<include ")) {
					includeDetected = true;
					
					// pull out include path
					string includeType = null;
					List<string> configParameterNames = new List<string>();
					List<string> configParameterValues = new List<string>();
					// Splitting on these characters turns <include classname="X" path="a/b"> into
					// include, classname, X, path, a/b; index 0 is the tag name, so pairs start at
					// 1, and values cannot contain any of these characters.
					char[] splitChars = new char[] {' ','=', '"', '<', '>'};
					string[] atts = s.Split(splitChars, StringSplitOptions.RemoveEmptyEntries);
					bool foundAllAtts = false;
					int attParseIndex = 1;
					// Reads name/value pairs in order; a trailing name with no value ends the loop
					// and is dropped, classname picks the type and every other pair becomes a
					// config parameter.
					while (!foundAllAtts) {
						string att = null;
						string value = null;
						if (atts.Length > attParseIndex) {
							att = atts[attParseIndex];
							attParseIndex++;
							if (atts.Length > attParseIndex) {
								value = atts[attParseIndex];
								attParseIndex++;
							}
						}
						
						if (value == null) {
							foundAllAtts = true;
						}
						if (att != null && value != null) {
							if ("classname".Equals(att)) {
								includeType = value;
							} else {
								configParameterNames.Add(att);
								configParameterValues.Add(value);
							}
							
							if (atts.Length == attParseIndex) {
								foundAllAtts = true;
							}
						}
					}
					
					// If no </include> follows, innerIncludeIndex ends at words.Count.
					while (innerIncludeIndex < words.Count) {
						if ("</include>".Equals(words[innerIncludeIndex])) {
							break;
						}
						innerIncludeIndex++;
					}
					
					// Removes the tag through its </include>; Math.Min caps the count when the
					// close is missing, e.g. a tag at 3 among 10 tokens gives min(10-3+1, 7) = 7
					// tokens.
					words.RemoveRange(loopIndex, Math.Min(innerIncludeIndex - loopIndex + 1, words.Count - loopIndex));
					
					// Without a classname the tag and its body are removed and nothing is
					// inserted.
					if (includeType != null) {
						try {
							// An unknown name makes Type.GetType return null and a wrong type
							// fails the cast; both land in the catch, so the include just
							// disappears.
							Include include = (Include)Activator.CreateInstance(System.Type.GetType(includeType));
							for (int j = 0; j < configParameterNames.Count; j++) {
								include.SetConfigParameter(configParameterNames[j], configParameterValues[j]);
							}
							
							string includeResult = include.GetContent();
							List<string> includeResultWords = ParseRawContentIntoWords(includeResult);
							
							// Inserted where the tag was; these tokens are scanned again on the
							// next pass, so their own includes expand.
							words.InsertRange(loopIndex, includeResultWords);
						} catch (Exception e) {
							Debug.Log("Can't create include '" + includeType + "'" + e.ToString());
						}
					}
					// Ends this pass after one expansion, since the indices in the loop no longer
					// match the list.
					break;
				}
			}
		}
		
		// k always points at the next unread token; each branch moves it past every token it uses.
		int k = 0;
		while (k < words.Count) {
			string s = words[k++];
			
			if (s.StartsWith("<img ")) {
				Image img = new Image();
				// Defaults are centred at 50 percent width unless the attributes override them.
				img.style = ElementStyle.CENTRE;
				img.width = 50;
				img.widthPercent = true;
				
				char[] splitChars = new char[] {' ','=', '"', '<', '>'};
				string[] atts = s.Split(splitChars, StringSplitOptions.RemoveEmptyEntries);
				bool foundAllAtts = false;
				int attParseIndex = 1;
				while (!foundAllAtts) {
					string att = null;
					string value = null;
					if (atts.Length > attParseIndex) {
						att = atts[attParseIndex];
						attParseIndex++;
						if (atts.Length > attParseIndex) {
							value = atts[attParseIndex];
							attParseIndex++;
						}
					}
					
					if (value == null) {
						foundAllAtts = true;
					}
					if (att != null && value != null) {
						if ("src".Equals(att)) {
							img.src = value;
						} else if ("width".Equals(att)) {
							// A trailing % marks a percentage: width="75%" gives 75 with
							// widthPercent true, while width="200" gives a fixed 200; invariant
							// culture makes '.' the decimal separator everywhere.
							if (value[value.Length - 1] == '%') {
								// percent
								value = value.Substring(0, value.Length - 1);
								float width = float.Parse(value, System.Globalization.CultureInfo.InvariantCulture);
								img.width = width;
								img.widthPercent = true;
							} else {
								// fixed amount
								img.width = float.Parse(value, System.Globalization.CultureInfo.InvariantCulture);
								img.widthPercent = false;
							}
						} else if ("style".Equals(att)) {
							// Any other style value keeps the centred default.
							if ("top_left".Equals(value)) {
								img.style = ElementStyle.TOP_LEFT;
							} else if ("top_right".Equals(value)) {
								img.style = ElementStyle.TOP_RIGHT;
							}
						}
					
						if (atts.Length == attParseIndex) {
							foundAllAtts = true;
						}
					}
				}
				
				// Tokens before </img> are thrown away; the image is added only once that closing
				// tag is found.
				while (k < words.Count) {
					s = words[k++];
					
					if ("</img>".Equals(s)) {
						doc.elementList.Add(img);
						break;
					}
				}
			} else if ("<p>".Equals(s)) {
				Paragraph p = new Paragraph();
				
				// Bold and italic are switched by their tags and apply to each later word in this
				// paragraph; both start off again at every <p>.
				bool bold = false;
				bool italic = false;
				while (k < words.Count) {
					s = words[k++];
					
					if ("<b>".Equals(s)) {
						bold = true;
					} else if ("</b>".Equals(s)) {
						bold = false;
					} else if ("<i>".Equals(s)) {
						italic = true;
					} else if ("</i>".Equals(s)) {
						italic = false;
					} else if ("</p>".Equals(s)) {
						// A paragraph with no </p> is never added, and its words are lost with it.
						doc.elementList.Add(p);
						break;
					} else {
						// Any other token, including space tokens and unrecognized tags, becomes a
						// Word at scale 1.
						Word word = new Word();
						word.text = s;
						word.scalingFactor = 1;
						word.SetFont(defaultFontName, bold, italic);
						p.wordList.Add(word);
					}
				}
			} else if ("<br>".Equals(s)) {
				// These three tags stand alone with no closing tag, and each adds one element.
				Br br = new Br();
				doc.elementList.Add(br);
			} else if ("<cr>".Equals(s)) {
				Cr cr = new Cr();
				doc.elementList.Add(cr);
			} else if ("<pbr>".Equals(s)) {
				Pbr br = new Pbr();
				doc.elementList.Add(br);
			} else if ("<h1>".Equals(s)) {
				// Heading words are always bold, never italic, and any tag inside a heading, <b>
				// included, is kept as a literal word.
				Heading1 heading = new Heading1();
				
				while (k < words.Count) {
					s = words[k++];
					
					if ("</h1>".Equals(s)) {
						doc.elementList.Add(heading);
						break;
					} else {
						Word word = new Word();
						word.text = s;
						word.scalingFactor = 1.3f;
						word.SetFont(defaultFontName, true, false);
						heading.wordList.Add(word);
					}
				}
			} else if ("<h2>".Equals(s)) {
				Heading2 heading = new Heading2();
				
				while (k < words.Count) {
					s = words[k++];
					
					if ("</h2>".Equals(s)) {
						doc.elementList.Add(heading);
						break;
					} else {
						Word word = new Word();
						word.text = s;
						word.scalingFactor = 1.2f;
						word.SetFont(defaultFontName, true, false);
						heading.wordList.Add(word);
					}
				}
			} else if ("<h3>".Equals(s)) {
				Heading3 heading = new Heading3();
				
				while (k < words.Count) {
					s = words[k++];
					
					if ("</h3>".Equals(s)) {
						doc.elementList.Add(heading);
						break;
					} else {
						Word word = new Word();
						word.text = s;
						word.scalingFactor = 1.1f;
						word.SetFont(defaultFontName, true, false);
						heading.wordList.Add(word);
					}
				}
			} else if (s.StartsWith("<background ")) {
				// Sets the document's left and right values without adding an element; a later
				// background tag overwrites an earlier value for the same side.
				char[] splitChars = new char[] {' ','=', '"', '<', '>'};
				string[] atts = s.Split(splitChars, StringSplitOptions.RemoveEmptyEntries);
				bool foundAllAtts = false;
				int attParseIndex = 1;
				while (!foundAllAtts) {
					string att = null;
					string value = null;
					if (atts.Length > attParseIndex) {
						att = atts[attParseIndex];
						attParseIndex++;
						if (atts.Length > attParseIndex) {
							value = atts[attParseIndex];
							attParseIndex++;
						}
					}
					
					if (value == null) {
						foundAllAtts = true;
					}
					if (att != null && value != null) {
						if ("left".Equals(att)) {
							doc.leftBackground = value;
						} else if ("right".Equals(att)) {
							doc.rightBackground = value;
						}
					
						if (atts.Length == attParseIndex) {
							foundAllAtts = true;
						}
					}
				}
				
				// Everything up to </background> is skipped.
				while (k < words.Count) {
					s = words[k++];
					
					if ("</background>".Equals(s)) {
						break;
					}
				}
			} else if (s.StartsWith("<pagelet ")) {
				PageletElement pagelet = new PageletElement();
				// Uses the same defaults and width and style rules as images; any other attribute
				// is kept as a config pair in order.
				pagelet.style = ElementStyle.CENTRE;
				pagelet.width = 50;
				pagelet.widthPercent = true;
				
				char[] splitChars = new char[] {' ','=', '"', '<', '>'};
				string[] atts = s.Split(splitChars, StringSplitOptions.RemoveEmptyEntries);
				bool foundAllAtts = false;
				int attParseIndex = 1;
				while (!foundAllAtts) {
					string att = null;
					string value = null;
					if (atts.Length > attParseIndex) {
						att = atts[attParseIndex];
						attParseIndex++;
						if (atts.Length > attParseIndex) {
							value = atts[attParseIndex];
							attParseIndex++;
						}
					}
					
					if (value == null) {
						foundAllAtts = true;
					}
					if (att != null && value != null) {
						if ("name".Equals(att)) {
							pagelet.name = value;
						} else if ("classname".Equals(att)) {
							pagelet.classname = value;
						} else if ("width".Equals(att)) {
							if (value[value.Length - 1] == '%') {
								// percent
								value = value.Substring(0, value.Length - 1);
								float width = float.Parse(value, System.Globalization.CultureInfo.InvariantCulture);
								pagelet.width = width;
								pagelet.widthPercent = true;
							} else {
								// fixed amount
								pagelet.width = float.Parse(value, System.Globalization.CultureInfo.InvariantCulture);
								pagelet.widthPercent = false;
							}
						} else if ("style".Equals(att)) {
							if ("top_left".Equals(value)) {
								pagelet.style = ElementStyle.TOP_LEFT;
							} else if ("top_right".Equals(value)) {
								pagelet.style = ElementStyle.TOP_RIGHT;
							}
						} else {
							pagelet.configParameterNames.Add(att);
							pagelet.configParameterValues.Add(value);
						}
						
						if (atts.Length == attParseIndex) {
							foundAllAtts = true;
						}
					}
				}
				
				// The pagelet is added only if a </pagelet> follows.
				while (k < words.Count) {
					s = words[k++];
					
					if ("</pagelet>".Equals(s)) {
						doc.elementList.Add(pagelet);
						break;
					}
				}
			}
		}
		
		return doc;
	}
	
	/// <summary>
	/// Example: "Hi  there &lt;b&gt;x&lt;/b&gt;" gives Hi, " ", there, " ", &lt;b&gt;, x,
	/// &lt;/b&gt;. A run of whitespace becomes a single space token only when a word or tag follows
	/// it, so leading whitespace yields one and trailing whitespace yields nothing.
	/// </summary>
	protected static List<string> ParseRawContentIntoWords(string content) {
		List<string> words = new List<string>();
		StringBuilder word = new StringBuilder();
		int currentWordType = PARSEABLE_TYPE_NOTHING;
		
		for (int i = 0; i < content.Length; i++) {
			char c = content[i];
	
			bool isSpace = c == ' ' || c == '\t' || c == '\n' || c == '\r';
			bool isOpenTagM = c == '<';
			bool isCloseTagM = c == '>';
			
			// completed a word/tag?
			if (isSpace) {
				// detected a word - set the previous word on its own
				if (currentWordType == PARSEABLE_TYPE_WORD) {
					words.Add(word.ToString());
					// Setting Length to 0 empties the builder so it can be reused for the next
					// token.
					word.Length = 0;
					currentWordType = PARSEABLE_TYPE_WHITESPACE;
				} else if (currentWordType == PARSEABLE_TYPE_TAG) {
					// Whitespace inside a tag is kept as written, so <img src="a" width="50%">
					// stays one token for the attribute split later.
					word.Append(c);
				} else {
					currentWordType = PARSEABLE_TYPE_WHITESPACE;
				}
			}
			// we've found the start of a tag
			else if (isOpenTagM) {
				// we've detected the end of something else - add that on its own
				if (currentWordType == PARSEABLE_TYPE_WORD) {
					words.Add(word.ToString());
					word.Length = 0;
				} else if (currentWordType == PARSEABLE_TYPE_WHITESPACE) {
					// add a single space for the preceding whitespace
					words.Add(SPACE);
				}
				
				// add the tag
				word.Append(c);
				
				// make sure to get it all
				currentWordType = PARSEABLE_TYPE_TAG;
			}
			else if (isCloseTagM) {
				// A '>' outside a tag is dropped without ending the pending word, so "a>b" yields
				// ab.
				if (currentWordType == PARSEABLE_TYPE_TAG) {
					word.Append(c);
					words.Add(word.ToString());
					word.Length = 0;
				}
				currentWordType = PARSEABLE_TYPE_NOTHING;
			} else {
				if (currentWordType == PARSEABLE_TYPE_WHITESPACE) {
					// add only one whitespace
					words.Add(SPACE);
				}
				
				word.Append(c);
				// Inside a tag the TAG state stays set until '>' ends it.
				if (currentWordType != PARSEABLE_TYPE_TAG) {
					currentWordType = PARSEABLE_TYPE_WORD;
				}
			}
		}
		
		// Flushes a final word; a tag still open at the end of the text is discarded.
		if (currentWordType == PARSEABLE_TYPE_WORD) {
			words.Add(word.ToString());
		}
		
		return words;
	}
			
}
