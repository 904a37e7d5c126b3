// Plain stand-in for the Unity engine: there are no scene files, so a load only changes the index.
namespace UnityEngine.SceneManagement
{
	public struct Scene
	{
		public int buildIndex { get; internal set; }
	}

	public static class SceneManager
	{
		internal static int activeIndex;

		public static Scene GetActiveScene()
		{
			return new Scene { buildIndex = activeIndex };
		}

		public static void LoadScene(int sceneBuildIndex)
		{
			activeIndex = sceneBuildIndex;
			Engine.levelStartFrame = Engine.frame;
			Debug.Log("loaded scene " + sceneBuildIndex);
		}
	}
}
