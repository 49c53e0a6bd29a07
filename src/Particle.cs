// Marks a particle that a particle manager ages and moves.
public interface Particle {
}
