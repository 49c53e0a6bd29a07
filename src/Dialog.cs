// A dialog shown over the book.
public interface Dialog {
	float GetAspectRatio();
}
