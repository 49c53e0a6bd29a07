/*
 * Stand-in for Unity's UnityEngine.MonoBehaviour: a script component. PlayerLoop finds its Awake,
 * Start, Update and OnDestroy by reflection, whatever their visibility, as Unity does.
 */
namespace UnityEngine
{
	public class MonoBehaviour : Component
	{
	}
}
