// A stand-in for Unity's scene loading.

namespace UnityEngine.SceneManagement;

public struct Scene { public string name; }

public static class SceneManager
{
    static Scene active;
    public static event Action<Scene> sceneLoaded;
    public static Scene GetActiveScene() => active;

    // Drops the old scene's objects; the host lays out the new one.
    public static void LoadScene(string name)
    {
        active = new Scene { name = name };
        GameObject.all.Clear();
        sceneLoaded?.Invoke(active);
    }
}
