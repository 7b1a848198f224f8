// A stand-in for the Unity engine's scene loading.
using System.Collections.Generic;

namespace UnityEngine.SceneManagement;

public record struct Scene(string name, int buildIndex);

public static class SceneManager
{
    public static List<string> buildOrder = new();
    static Scene active;
    public static Scene GetActiveScene() => active;
    public static void LoadScene(string sceneName) => LoadScene(buildOrder.IndexOf(sceneName));
    public static void LoadScene(int sceneBuildIndex)
    {
        // Loads immediately here, while Unity loads the scene next frame.
        active = new Scene(buildOrder[sceneBuildIndex], sceneBuildIndex);
        Object.objects.Clear();
    }
}
