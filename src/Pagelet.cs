// A live widget laid out on a browser page, kept in the browser's pagelet registry.
public interface Pagelet {
	string GetName();
	float GetAspectRatio();
	float GetWidth();
	float GetHeight();
	void SetMaximized(bool maximized);
	void Stop();
	void Suspend();
	void Resume();
}
