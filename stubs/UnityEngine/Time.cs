/*
 * Stand-in for Unity's UnityEngine.Time: set by PlayerLoop.RunFrame each frame.
 */
namespace UnityEngine
{
	static public class Time
	{
		static public float deltaTime { get; internal set; }
	}
}
