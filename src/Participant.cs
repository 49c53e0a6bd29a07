/*
 * One side of a fight: names, body points and deck. Giving a participant a deck makes it the deck's
 * owner, which is how a round knows whose card hit whom.
 */
public class Participant
{
	public string id;
	public string name;
	public string shortName;
	public int bodyPoints;
	public int maxBodyPoints;

	protected Deck _deck;

	public Deck deck
	{
		get {return _deck;}
		set
		{
			_deck = value;
			if (_deck != null)
			{
				_deck.owner = this;
			}
		}
	}
}
