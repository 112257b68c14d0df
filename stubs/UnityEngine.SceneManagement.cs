// A plain stand-in for Unity's scene manager.
namespace UnityEngine.SceneManagement;

public record struct Scene(int buildIndex)
{
    public string name => SceneManager.scenesInBuild[buildIndex];
}

public static class SceneManager
{
    // Set by the player: its build list, its scene, and the scene to build at the frame's end.
    public static string[] scenesInBuild;
    public static Scene active;
    public static Scene? loading;

    public static Scene GetActiveScene() => active;

    public static void LoadScene(string sceneName) => LoadScene(Array.IndexOf(scenesInBuild, sceneName));

    public static void LoadScene(int sceneBuildIndex) => loading = new Scene(sceneBuildIndex);
}
