// Marks an object that moves under simulated physics.
public interface DynamicObject {
}
