// The novel a mini-game belongs to; mini-games accept it but use nothing of it.
public class InteractiveNovel {
}
