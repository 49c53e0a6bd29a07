/*
 * Stand-in for Unity's UnityEngine.SceneManagement.SceneManager: loading a scene destroys every
 * GameObject, so what follows starts afresh (there are no scene files to load).
 */
namespace UnityEngine.SceneManagement
{
	static public class SceneManager
	{
		static public void LoadScene(int sceneBuildIndex)
		{
			PlayerLoop.DestroyAll();
		}
	}
}
