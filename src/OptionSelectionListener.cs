// Receives the target page id of a chosen story option.
public interface OptionSelectionListener {
	void OptionSelected(string pageId);
}
