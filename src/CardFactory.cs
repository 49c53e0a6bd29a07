/*
 * What a deck keeps as its card maker. Nothing calls through it: cards are made by the static
 * EighthContinentCardFactory.GetInstance.
 */
public interface CardFactory
{
}
