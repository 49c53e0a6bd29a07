/// <summary>
/// A particle that shows one sprite in its container; setting sprite removes the old sprite and
/// adds the new one in its place.
/// </summary>
public class FSpriteParticle : FutileParticle
{
	protected FSprite _sprite;

	public FSpriteParticle(string elementName)
	{
		_sprite = new FSprite(elementName);
		_container.AddChild(_sprite);
	}

	public FSprite sprite
	{
		get {return _sprite;}
		set {
			_sprite.RemoveFromContainer();
			_sprite = value;
			_container.AddChild(_sprite);
		}
	}
	
}
