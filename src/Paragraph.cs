/*
 * Ordered word list; the parser fills it between <p> and </p>.
 */
using System.Collections.Generic;
using UnityEngine;

public class Paragraph : Element {
	public List<Word> wordList;
	
	public Paragraph() {
		wordList = new List<Word>();
	}
}
