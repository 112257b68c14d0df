// Plays the Unity player: builds the scenes, runs a frame for each line of input and prints the scene.
using UnityEngine;
using UnityEngine.SceneManagement;

Dictionary<string, string> onClick = new() { ["New Game"] = "NewGame", ["Meme"] = "ButtonClicked" };
SceneManager.scenesInBuild = ["Main Menu", "Space Scene"];
// LoadScene(0) only records the pending scene; the local LoadScene() then builds its objects, so
// Main Menu exists before the first input line is read.
SceneManager.LoadScene(0);
LoadScene();
for (string line; (line = Console.ReadLine()) != null;)
{
    // Input.frame holds the whole line's words so the stub's Input queries inside Update see this
    // frame's command; an empty line gives one empty word, matches nothing and just advances a
    // frame.
    string[] words = Input.frame = line.Split(' ');
    if (words[0] == "press")
    {
        // line[6..] drops "press " so names containing spaces, such as "New Game", are kept whole
        // instead of being split.
        GameObject.Find(line[6..]).SendMessage(onClick[line[6..]]);
    }
    if (words[0] == "click")
    {
        Input.mousePosition = new Vector3(float.Parse(words[1]), float.Parse(words[2]), 0);
        // A zero-size box at the clicked world point; "click 1440 540" with the camera at (0, 0)
        // and size 5 gives x = 480 × 10 / 1080 ≈ 4.44, y = 0.
        Bounds point = new(Camera.main.ScreenToWorldPoint(Input.mousePosition), default);
        // LastOrDefault picks the most recently built collider under the point, so objects built
        // after Background take the click from it.
        GameObject clicked = Colliders().LastOrDefault(c => c.bounds.Intersects(point))?.gameObject;
        // Both mouse messages arrive in the same frame, before any Update runs.
        clicked?.SendMessage("OnMouseDown");
        clicked?.SendMessage("OnMouseUp");
    }
    // ActiveObjects returns a snapshot list, so objects deactivated or destroyed during Update
    // still receive it this frame.
    ActiveObjects().ForEach(o => o.SendMessage("Update"));
    foreach (Collider2D trigger in Colliders().Where(c => c.isTrigger))
    {
        // Every trigger gets OnTriggerEnter2D once per frame for each overlapping collider, for as
        // long as they overlap, not just on first contact.
        Colliders().Where(c => c != trigger && c.bounds.Intersects(trigger.bounds)).ToList().ForEach(c => trigger.gameObject.SendMessage("OnTriggerEnter2D", c));
    }
    // A scene change requested during this frame is built here, so the printout already shows the
    // new scene after its Start calls.
    LoadScene();
    Console.WriteLine($"{SceneManager.GetActiveScene().name}, time scale {Time.timeScale}, camera size {Camera.main.orthographicSize}");
    ActiveObjects().ForEach(o => Console.WriteLine($"  {o.name} at {o.transform.position} turned {o.transform.eulerAngles}"));
}

static List<GameObject> ActiveObjects() => GameObject.all.Where(o => o.activeInHierarchy).ToList();

static List<Collider2D> Colliders() => ActiveObjects().Select(o => o.GetComponent<Collider2D>()).Where(c => c != null).ToList();

static void LoadScene()
{
    // Without a pending load the current objects stay as they are.
    if (SceneManager.loading is not Scene scene)
    {
        return;
    }
    SceneManager.active = scene;
    SceneManager.loading = null;
    GameObject.all.Clear();
    Build("Main Camera").AddComponent<Camera>().transform.position = new Vector3(0, 0, -10);
    if (scene.buildIndex == 0)
    {
        Build("New Game").AddComponent<OpenGame>();
        Build("Exit", 0, -3, 4, 1).AddComponent<ExitGame>();
        Build("Cylinder").AddComponent<RotateCylinder>();
        Build("Meme").AddComponent<ShowMemeOnClick>().Meme = Build("Meme Picture");
        // Meme Picture starts active so Find can still reach it here, since Find skips inactive
        // objects; once hidden it misses Start.
        GameObject.Find("Meme Picture").SetActive(false);
    }
    else
    {
        GameObject background = Build("Background", 0, 0, 18, 10);
        // The sprite takes the collider's box: 18 by 10 around the origin gives min (-9, -5) and
        // max (9, 5).
        background.AddComponent<SpriteRenderer>().bounds = background.GetComponent<Collider2D>().bounds;
        background.AddComponent<ExitToMenu>().Text = Build("Pause Text");
        Camera.main.gameObject.AddComponent<ScaleGame>().background = background.GetComponent<SpriteRenderer>();
        Build("Ship", -5, 0, 1, 1).AddComponent<MoveShipOnClick>().gameObject.tag = "ship";
        Build("Planet", 3, 2).AddComponent<CelestialBody>();
        Build("Border", 9, 0, 2, 10).AddComponent<BorderController>();
        // The border, 2 wide and centred at x = 9, spans x from 8 to 10.
        GameObject.Find("Border").GetComponent<Collider2D>().isTrigger = true;
    }
    ActiveObjects().ForEach(o => o.SendMessage("Start"));
}

// A width of zero means no collider, and height is only read when width is above zero.
static GameObject Build(string name, float x = 0, float y = 0, float width = 0, float height = 0)
{
    GameObject gameObject = new(name);
    gameObject.transform.position = new Vector3(x, y, 0);
    if (width > 0)
    {
        gameObject.AddComponent<Collider2D>().size = new Vector3(width, height, 0);
    }
    return gameObject;
}
