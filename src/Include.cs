// An <include classname=...> in markup: created by name, configured with the tag's attributes,
// and its content is parsed in place of the tag.
public interface Include {
	void SetConfigParameter(string name, string value);
	string GetContent();
}
