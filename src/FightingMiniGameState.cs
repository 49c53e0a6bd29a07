/*
 * The states of a fight, in the order FightingMiniGame passes through them.
 */
public enum FightingMiniGameState
{
	AWAITING_START,
	STARTING_GAME,
	STARTING_ROUND,
	PLAYER_CHOOSING_CARD,
	OPPONENT_CHOOSING_CARD,
	RESOLVING_ROUND,
	ROUND_OVER,
	FIGHT_OVER,
	FINISHED
}
