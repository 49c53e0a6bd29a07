/*
 * An object that writes its state to PlayerPrefs and reads it back, under a key prefix given by the
 * caller. PlayerPrefsSerializationUtils rebuilds such objects by type name, so implementers need a
 * public parameterless constructor.
 */
public interface PlayerPrefsSerializable
{
	void Save(string keyPrefix);

	void Load(string keyPrefix);
}
