/// <summary>
/// An empty class with only a no-argument constructor and no state.
/// </summary>
public class ParticleManager 
{ 
    public ParticleManager()
    {}
}
