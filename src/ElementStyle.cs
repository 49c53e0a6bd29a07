// Placement of an image or pagelet on a page: floated top left, floated top right, or centred.
public enum ElementStyle {
	TOP_LEFT,
	TOP_RIGHT,
	CENTRE
}
