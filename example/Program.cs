// The example host: does the engine's part for one level (see README.md).
using UnityEngine;
using UnityEngine.SceneManagement;

public static class Program
{
    /// <summary>
    /// Raised by the quitting handler; it stops the read loop and makes the output line read quit.
    /// </summary>
    static bool quit;

    static Program()
    {
        // A static constructor runs once, so repeated Run calls never add Layout to sceneLoaded
        // twice.
        SceneManager.sceneLoaded += Layout;
        Application.quitting += () => quit = true;
    }

    public static void Main() => Run(Console.In, Console.Out);

    public static void Run(TextReader input, TextWriter output)
    {
        // Cleared so that a Run after an earlier quit still reads its input.
        quit = false;
        SceneManager.LoadScene("Menu");
        for (string line; !quit && (line = input.ReadLine()) != null;)
        {
            var e = line.Split(' ');
            var ui = GameObject.Find("UI");
            // Touches last one frame, so a line that is not a touch leaves none.
            Input.touches.Clear();
            switch (e[0])
            {
                case "play": ui.SendMessage("Play"); break;
                case "quit": ui.SendMessage("Quit"); break;
                case "drop": ui.SendMessage("DropIt"); break;
                case "retry": ui.SendMessage("Retry"); break;
                case "enter": GameObject.Find("Dumpster").SendMessage("OnTriggerEnter", GameObject.Find(e[1]).GetComponent<Collider>()); break;
                // A line such as moved 75 50 gives a Moved touch at pixel (75, 50); the phase word
                // is matched ignoring case.
                default: Input.touches.Add(new Touch { phase = Enum.Parse<TouchPhase>(e[0], true), position = new Vector3(float.Parse(e[1]), float.Parse(e[2]), 0) }); break;
            }
            // A snapshot, since a scene load inside an Update clears and refills GameObject.all
            // partway through the loop.
            foreach (var o in GameObject.all.ToArray())
                o.SendMessage("Update");
            // With the block still at the origin and the player held, the line reads Menu block
            // (0, 0, 0) dropped False.
            output.WriteLine(quit ? "quit" : $"{SceneManager.GetActiveScene().name} block {GameObject.Find("Block").transform.position} dropped {!GameObject.Find("Player").GetComponent<Rigidbody>().isKinematic}");
        }
    }

    // Lays the level out afresh, as the engine does when a scene loads.
    static void Layout(Scene scene)
    {
        var ui = new GameObject("UI");
        ui.AddComponent<MenuScript>();
        ui.AddComponent<TouchManager>();
        Camera.main = new GameObject("Main Camera").AddComponent<Camera>();
        var block = new GameObject("Block") { tag = "Movable" };
        block.AddComponent<Collider>();
        // Lets the block move from -2 to 2 in x and from -1 to 1 in y.
        var limits = block.AddComponent<ObjectManager>();
        (limits.maxLeftMove, limits.maxRightMove, limits.maxUpMove, limits.maxDownMove) = (-2, 2, 1, -1);
        var player = new GameObject("Player");
        player.transform.position = new Vector3(3, 2, 0);
        player.AddComponent<Rigidbody>().isKinematic = true;
        player.AddComponent<Collider>();
        player.AddComponent<PlayerController>();
        new GameObject("Dumpster").AddComponent<Dumpster>();
    }
}
