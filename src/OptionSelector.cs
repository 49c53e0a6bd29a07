// A widget that offers story options and reports the chosen one to a listener.
public interface OptionSelector {
	void SetOptionSelectionListener(OptionSelectionListener optionSelectionListener);
}
