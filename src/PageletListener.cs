// Receives a pagelet's requests to be maximized to the screen or put back on its page.
public interface PageletListener {
	void RequestMaximize(Pagelet pagelet);
	void RequestMinimize(Pagelet pagelet);
}
