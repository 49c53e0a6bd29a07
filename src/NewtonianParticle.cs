/// <summary>
/// A physics object with an age limit. Update adds time to its age and moves it only while it is
/// alive. A maxAge of NO_MAX_AGE means it never expires and reports an age fraction of 0.
/// </summary>
public class NewtonianParticle : NewtonianObject, Particle
{
	public const float NO_MAX_AGE = -1;
	protected float maxAge;
	protected float age;

	public NewtonianParticle()
	{
	}

	virtual public void Start()
	{
		age = 0;
	}

	virtual public void Update(float seconds)
	{
		age += seconds;
        
        if(IsAlive()) {
        	ApplyLawsOfMotion(seconds);
        }
	}

	//- Getter/Setters -----------------//
	
	public float GetMaxAge()
	{
		return maxAge;
	}
	
	public void SetMaxAge(float maxAge)
	{
		this.maxAge = maxAge;
	}
	
	public float GetAge()
	{
		return age;
	}
	
	public void SetAge(float age)
	{
		this.age = age;
	}
	
	virtual public float GetAgeFraction()
	{
		if(maxAge != NO_MAX_AGE) {
			return age / maxAge;
		}
		
		return 0;
	}

	virtual public bool IsAlive()
	{
		if(maxAge == NO_MAX_AGE)
		{
			return true;
		}

		// The particle is still alive at exactly maxAge, so with maxAge 2 it dies once its age
		// passes 2.
		return age <= maxAge;
	}

}
