// Marks a pagelet that is a mini-game.
public interface MiniGame {
}
