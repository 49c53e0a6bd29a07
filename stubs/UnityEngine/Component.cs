/*
 * Stand-in for Unity's UnityEngine.Component: something attached to a GameObject.
 */
namespace UnityEngine
{
	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
	}
}
