/*
 * Stand-in for Unity's UnityEngine.Object: the base of everything the engine owns. It carries a name
 * and the static Destroy, which hands the object to the stand-in frame loop to take out.
 */
namespace UnityEngine
{
	public class Object
	{
		public string name { get; set; }

		static public void Destroy(Object obj)
		{
			PlayerLoop.Destroy(obj);
		}
	}
}
