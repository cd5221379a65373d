// Part of the plain stand-in for Unity (see UnityEngine.cs): the scenes.
namespace UnityEngine.SceneManagement;

public record struct Scene(int buildIndex);

public static class SceneManager
{
    public static Scene GetActiveScene() => new(Engine.active);

    public static void LoadScene(int sceneBuildIndex)
    {
        Engine.objects = [];
        Engine.active = sceneBuildIndex;
        Engine.scenes[sceneBuildIndex]();
    }
}
