// The host's part that Unity plays for src/: builds the scenes, runs a frame after each typed line.
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Game
{
    public static void Main()
    {
        // Application.Quit here only raises quitting, so this handler is what ends the process.
        Application.quitting += () => Environment.Exit(0);
        Load();
        while (Console.ReadLine() is string line) Console.WriteLine(Step(line));
    }

    public static void Load()
    {
        // Array order is the build order: LoadScene(0) runs Menu, LoadScene(1) runs Level.
        Engine.scenes = [Menu, Level];
        SceneManager.LoadScene(0);
        // The menu's behaviours get their Start before any input is read.
        Engine.Frame();
    }

    public static string Step(string line)
    {
        var words = line.Split(' ');
        // Any other first word names an object whose Button is clicked; an unknown name or an
        // empty line only runs the frame.
        if (words[0] == "player")
            Find("player")?.transform.position = new Vector3(float.Parse(words[1]), float.Parse(words[2]), 0);
        else
            Find(words[0])?.GetComponent<Button>()?.onClick.Invoke();
        Engine.Frame();
        // Read after the frame, so a scene loaded by a click is the one reported, e.g. "scene 1:
        // player 0,0 ..." after "play".
        return $"scene {SceneManager.GetActiveScene().buildIndex}:"
            + string.Concat(Engine.objects.Select(o => $" {o.name} {o.transform.position.x},{o.transform.position.y}"));
    }

    /// <summary>
    /// Searches only the current scene's objects and returns null on no match.
    /// </summary>
    public static GameObject Find(string name) => Engine.objects.FirstOrDefault(o => o.name == name);

    static void Menu()
    {
        var play = new GameObject("play");
        play.AddComponent<Play>().yourButton = play.AddComponent<Button>();
        var quit = new GameObject("quit");
        quit.AddComponent<Quit>().yourButton = quit.AddComponent<Button>();
    }

    static void Level()
    {
        new GameObject("player").AddComponent<raycast2DController>();
        var win = new GameObject("win").AddComponent<WinCondition>();
        // A layer gives the grave a box, so rays masked to that layer can hit it.
        win.grave1 = Place("grave1", 2, 0, "Player-Objects");
        win.grave2 = Place("grave2", 0, 2, "Player-Objects");
        // With no layer a plate gets no box, so rays pass over it.
        win.plate1 = Place("plate1", 3, 0);
        win.plate2 = Place("plate2", 0, 3);
        Place("wall", 4, 0, "Wall");
        var restart = new GameObject("restart");
        restart.AddComponent<Restart>().yourButton = restart.AddComponent<Button>();
    }

    // with a layer, a box on it
    static GameObject Place(string name, float x, float y, string layer = null)
    {
        // A layer name not seen before gets the next layer number here.
        var o = new GameObject(name) { layer = LayerMask.NameToLayer(layer ?? "Default") };
        o.transform.position = new Vector3(x, y, 0);
        if (layer != null) o.AddComponent<Collider2D>();
        return o;
    }
}
