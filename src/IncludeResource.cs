/*
 * Supplies include content from a Unity Resources TextAsset: the parser passes each tag attribute
 * to SetConfigParameter, where only "path" is kept, then calls GetContent.
 */
using UnityEngine;
using System;

public class IncludeResource : Include {
	protected string _resourcePath;
	
	public IncludeResource() {
	}
	
	public void SetConfigParameter(string name, string value) {
		if ("path".Equals(name)) {
			_resourcePath = value;
		}
	}
	
	public string GetContent() {
		if (_resourcePath != null) {
			TextAsset resultText = Resources.Load(_resourcePath, typeof(TextAsset)) as TextAsset;
			
			if (resultText != null) {
				return resultText.text;
			}
		}
		
		// An unset path or a missing asset gives an empty string, so the include adds no tokens.
		return string.Empty;
	}
}
