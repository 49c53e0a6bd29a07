/*
 * An abstract pool of particles drawn as children of this container. Particles that expire in
 * Update are hidden and moved from the live list to the dead list, and GetParticle reuses a dead
 * particle before building a new one. Subclasses supply the factory and the cap on live particles.
 * Callers must call Update every frame for particles to age and be recycled.
 */
using System.Collections.Generic;

abstract public class FutileParticleManager : FContainer, Stylable
{
	protected Style _style;

	//- Variable ----------------------//
	protected List<FutileParticle> _liveParticleList;
	protected List<FutileParticle> _deadParticleList;

	//- Constructor(s) ----------------//
	public FutileParticleManager(Style style = null)
	{
		_style = style;
		_liveParticleList = new List<FutileParticle>();
		_deadParticleList = new List<FutileParticle>();
	}

	//- Accessors/Mutators ------------//
	public void SetStyle(Style style)
	{
		_style = style;
	}
	
	//- Main Methods ------------------//
	public void Update(float seconds)
	{
		for(int i=0, l=_liveParticleList.Count; i<l; i++) {
			FutileParticle particle = _liveParticleList[i];
			particle.Update(seconds);
			
			if(!particle.IsAlive()) {
				particle.Hide();
				_liveParticleList.RemoveAt(i);
				_deadParticleList.Add(particle);
				
				// Removing the particle shifts the next one into slot i, so i steps back to avoid
				// skipping it.
				i--;
				l--;
			}
		} //- i, l -
	}
	
	virtual protected FutileParticle GetParticle()
	{
		FutileParticle aParticle = null;
		
      	if (_deadParticleList.Count > 0) {
             	aParticle = _deadParticleList[0];
             	_deadParticleList.RemoveAt(0);
             	
				aParticle.Start();
				_liveParticleList.Add(aParticle);
		}
		else if(_liveParticleList.Count < GetMaxParticleCount())
		{
				aParticle = CreateNewParticle();
				
				_liveParticleList.Add(aParticle);
		}
		else //- Saturated
		{
				// When the pool is saturated, the oldest live particle is hidden, restarted and
				// moved to the end of the list.
				aParticle = _liveParticleList[0];
				
				aParticle.Hide();
				
				_liveParticleList.RemoveAt(0);
				
				aParticle.Start();
				_liveParticleList.Add(aParticle);
		}
		
		return aParticle;	
	}

  	abstract protected FutileParticle CreateNewParticle();
    abstract protected int GetMaxParticleCount();
}
