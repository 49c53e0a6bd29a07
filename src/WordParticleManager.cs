/*
 * A pool of up to ten floating words. Each AddWord takes a label particle from the pool, sets its
 * text, position, velocity, lifetime and scale, and attaches it here. A style must be set before
 * the first word, because new labels take their bold font from it.
 */
using UnityEngine;

public class WordParticleManager : FutileParticleManager, Stylable
{
	protected const int MAX = 10;
	
	static protected Vector2 DEFAULT_VELOCITY = new Vector2(0, 50);

	public WordParticleManager() : base()
	{

	}

	virtual public void AddWord(float x, float y, string text)
	{
		// By default a word has scale 1, drifts up 50 units per second and lives 2 seconds.
		AddWord(x, y, text, 1, DEFAULT_VELOCITY, 2);
	}

	virtual public void AddWord(float x, float y, string text, float scale)
	{
		AddWord(x, y, text, scale, DEFAULT_VELOCITY, 2);
	}

	virtual public void AddWord(float x, float y, string text, float scale, Vector2 velocity, float maxAge)
	{
		FLabelParticle particle = (FLabelParticle)GetParticle();
		
		particle.label.UpdateText(text);
		
		particle.SetPosition(x, y);
		particle.SetVelocity(velocity.x, velocity.y);
		particle.SetMaxAge(maxAge);
		particle.container.scale = scale;
		particle.Show(this);
	}

	override protected FutileParticle CreateNewParticle()
	{
		return new FLabelParticle(_style.fontNameBold, string.Empty);
	}
	
	override protected int GetMaxParticleCount()
	{
		return MAX;
	}

}
