// Base of every element of a parsed browser document (paragraphs, images, breaks, pagelets).
public abstract class Element {
}
