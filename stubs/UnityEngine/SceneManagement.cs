// Stand-in for the Unity engine: scene loading by name or build index, done at the next frame.
namespace UnityEngine.SceneManagement
{
	public struct Scene
	{
		public string name;
		public int buildIndex;
	}

	public static class SceneManager
	{
		public static void LoadScene(string sceneName) { Engine.RequestLoad(sceneName); }
		public static void LoadScene(int sceneBuildIndex) { Engine.RequestLoad(sceneBuildIndex); }
		public static Scene GetActiveScene() { return new Scene { name = Engine.ActiveSceneName, buildIndex = Engine.ActiveScene }; }
	}
}
