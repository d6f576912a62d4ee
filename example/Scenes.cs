// Builds the two scenes in code, as the scripts' fields, comments and calls require: the menu (0)
// and the gameplay scene (2). Buttons are kept with what a tap on them calls.
using UnityEngine;
using UnityEngine.UI;

public static partial class Example
{
    /// <summary>
    /// A tappable button and what Run invokes for click, down and up; any of the three may be null.
    /// </summary>
    class Control
    {
        public GameObject button;
        public Action click, down, up;
    }

    /// <summary>
    /// Run looks buttons up here by name; each scene builder clears this list first, so only the
    /// loaded scene's buttons can be tapped.
    /// </summary>
    static readonly List<Control> controls = new List<Control>();

    /// <summary>
    /// The position is an x, z offset from the parent's position at creation, with y always 0:
    /// Door1 at (1.5, 2) under the bus at the origin sits at (1.5, 0, 2).
    /// </summary>
    static GameObject New(string name, GameObject parent = null, bool active = true, string tag = "Untagged", float x = 0, float z = 0)
    {
        GameObject o = new GameObject(name) { tag = tag };
        if (parent != null)
        {
            o.transform.parent = parent.transform;
        }
        o.transform.position = new Vector3(x, 0, z) + (parent == null ? default : parent.transform.position);
        o.SetActive(active);
        return o;
    }

    /// <summary>
    /// An object that physics reaches: it has a collider.
    /// </summary>
    static GameObject Solid(string name, GameObject parent, string tag, float x = 0, float z = 0)
    {
        GameObject o = New(name, parent, true, tag, x, z);
        // Touch refuses objects without a Collider, so anything a player's line bumps into is made
        // here.
        o.AddComponent<BoxCollider>();
        return o;
    }

    static GameObject Tap(string name, GameObject parent, Action click, bool interactable = true, Action down = null, Action up = null)
    {
        GameObject o = New(name, parent);
        // The button starts interactable or not as asked and is registered in controls for Run to
        // find.
        o.AddComponent<Button>().interactable = interactable;
        controls.Add(new Control { button = o, click = click, down = down, up = up });
        return o;
    }

    /// <summary>
    /// Each button's click passes its own name to MenuSelection; the foreach variable is fresh on
    /// each pass, so every closure keeps its own name.
    /// </summary>
    static void MenuButtons(MainMenu menu, GameObject parent, params string[] names)
    {
        foreach (string name in names)
        {
            // Level buttons after the first start locked; LevelLockImages unlocks them.
            Tap(name, parent, () => menu.MenuSelection(name), !name.StartsWith("Level") || name == "Level1");
        }
    }

    static void Menu()
    {
        controls.Clear();
        GameObject root = New("Menu");
        MainMenu menu = root.AddComponent<MainMenu>();
        root.AddComponent<AudioSource>();

        // MainMenu's fixed child order: 0 loading, 1 start panel, 2 level list, 3 quit prompt, 4 mode select.
        GameObject loading = New("LoadingPanel", root, false);
        GameObject bar = New("LoadingBar", loading);
        // Loading1 and the Slider it fills share the LoadingBar object.
        bar.AddComponent<Loading1>().loadImg = bar.AddComponent<Slider>();
        MenuButtons(menu, New("StartPanel", root), "Play", "RateUs");
        GameObject list = New("LevelList", root, false);
        // LevelList gets 21 buttons: Level1 to Level20, then BackFromLevel.
        MenuButtons(menu, list, Enumerable.Range(1, 20).Select(i => "Level" + i).Append("BackFromLevel").ToArray());
        // Range(2, 19) is Level2 through Level20, so levels[0] is Level2; Child finds them by
        // name, so the buttons from the line above must already exist.
        list.AddComponent<LevelLockImages>().levels = Enumerable.Range(2, 19).Select(i => Child(list, "Level" + i)).ToArray();
        MenuButtons(menu, New("QuitPrompt", root, false), "Yes", "No");
        MenuButtons(menu, New("ModeSelect", root, false), "Checkpoint", "Challenging", "Free", "BackFromMode");

        // Sound is a root of its own, outside Menu, so it does not shift MainMenu's child order.
        GameObject sound = New("Sound");
        MenuButtons(menu, sound, "SoundOn", "SoundOff");
        // These lookups need the buttons that MenuButtons has just made.
        menu.SoundOn = Child(sound, "SoundOn");
        menu.SoundOff = Child(sound, "SoundOff");
    }

    static void Gameplay()
    {
        controls.Clear();
        GameObject canvas = New("Canvas");
        // The pause, complete and fail panels start hidden, so taps on their buttons only reach
        // them once a panel is shown.
        GameObject pausePanel = New("PausePanel", canvas, false);
        pausePanel.AddComponent<SoundController>();
        pausePanel.AddComponent<BannerAds>();
        GameObject completePanel = New("CompletePanel", canvas, false);
        completePanel.AddComponent<LevelLock>();
        completePanel.AddComponent<LevelCompleteAds>();
        GameObject failPanel = New("FailPanel", canvas, false);
        failPanel.AddComponent<LevelFailADs>();
        GameObject checkpointImg = New("CheckpointImg", canvas);
        Text counter = New("Checkpoints", checkpointImg).AddComponent<Text>();
        GameObject timeImg = New("TimeImg", canvas, false);
        Text time = New("Time", timeImg).AddComponent<Text>();
        // The countdown text starts at 60 before the timer runs.
        time.text = "60";
        GameObject textPanel = New("TextPanel", canvas);
        Text intro = New("IntroText", textPanel).AddComponent<Text>();
        GameObject bar = New("LoadingBar2", textPanel);
        bar.AddComponent<Loading2>().loadImg = bar.AddComponent<Slider>();
        GameObject hand = New("Hand", canvas);
        // The speed slider runs from 0 to 100, starts at 40, and is handed to every route script
        // as mySpeed.
        Slider speed = New("Speed", canvas).AddComponent<Slider>();
        speed.maxValue = 100;
        speed.value = 40;

        GameObject root = New("GamePlay");
        GamePlay play = root.AddComponent<GamePlay>();
        root.AddComponent<AudioSource>();
        play.pausePanel = pausePanel;
        play.LevelCompletePanel = completePanel;
        play.LevelFailPanel = failPanel;
        play.checkpointImg = checkpointImg;
        play.chkpoints = counter;
        // Restart and Menu are each made on more than one panel; Run taps the first one that is
        // active and interactable, so the panel on screen decides which handler runs.
        Tap("Pause", canvas, play.Pause);
        Tap("Resume", pausePanel, play.Resume);
        Tap("Restart", pausePanel, play.Restart);
        Tap("Menu", pausePanel, play.Menu);
        Tap("Next", completePanel, play.Next);
        Tap("Menu", completePanel, play.Menu);
        Tap("Restart", failPanel, play.Restart);
        Tap("Menu", failPanel, play.Menu);

        GameObject steering = New("Steering", canvas);
        AnimControler steer = steering.AddComponent<AnimControler>();
        // LeftTurn and RightTurn pass their own name to pointerDownMethod, the two back buttons
        // call their own methods, and all four release through pointerUpMetod.
        foreach (var (name, down) in new (string, Action)[] { ("LeftTurn", () => steer.pointerDownMethod("LeftTurn")), ("RightTurn", () => steer.pointerDownMethod("RightTurn")), ("LeftBack", steer.leftBack), ("RightBack", steer.rightBack) })
        {
            // Steering buttons have no click action, so only down and up do anything.
            Tap(name, steering, null, true, down, steer.pointerUpMetod);
        }

        // The background and typewriter sounds start inactive; WriteText and FreeMode both get
        // them.
        GameObject bgSound = New("BgSound", null, false);
        bgSound.AddComponent<AudioSource>();
        GameObject typeWriter = New("TypeWriterSound", null, false);
        typeWriter.AddComponent<AudioSource>();
        GameObject mainCam = New("MainCamera");
        GameObject tempCam = New("TempCamera", null, false);

        // The timer starts disabled and reaches WriteText as myTimer.
        TimerTest timer = New("Timer").AddComponent<TimerTest>();
        timer.enabled = false;
        timer.timeImg = timeImg;
        timer.levelTime = time;
        timer.LevelFailPanel = failPanel;

        // Levels 1-10 are the checkpoint levels, 11-20 the challenge levels; each has its spawn point.
        GameObject levelsRoot = New("Levels"), spawnRoot = New("SpawnPoints");
        GameObject[] levels = Enumerable.Range(1, 20).Select(i => New("Level" + i, levelsRoot, false)).ToArray();
        // Spawn i sits at x = 2i: Spawn1 at 2, Spawn20 at 40.
        GameObject[] spawns = Enumerable.Range(1, 20).Select(i => New("Spawn" + i, spawnRoot, true, "Untagged", 2 * i)).ToArray();
        for (int i = 0; i < 20; i++)
        {
            // Spawn i turns 9i degrees about y, so Spawn1 turns 9 and Spawn20 turns 180, and each
            // spawn prints its own rotation.
            spawns[i].transform.rotation = Quaternion.Euler(0, 9 * (i + 1), 0);
        }
        GameObject environ = New("Environment", null, false);
        // The Fan at (10, 0, 30) and the Car at (-10, 0, 30) sit inside the inactive Environment
        // that LevelSeletion gets as environ.
        New("Fan", environ, true, "Untagged", 10, 30).AddComponent<Fans>();
        New("Car", environ, true, "Untagged", -10, 30).AddComponent<rotateCars>();
        LevelSeletion selection = New("LevelSeletion").AddComponent<LevelSeletion>();
        selection.hand = hand;
        selection.levels = levels;
        selection.spawnPoints = spawns;
        selection.environ = environ;

        // WriteText gets the LevelSeletion, timer, panel, sounds, text field and the lines it
        // shows.
        WriteText write = New("Intro").AddComponent<WriteText>();
        write.obj = selection;
        write.myTimer = timer;
        write.TextPanel = textPanel;
        write.mysound = bgSound;
        write.typeWriterSoud = typeWriter;
        write.textArea = intro;
        write.strings = new[] { "Drive through every checkpoint in time.", "Pick up the passengers at every stop." };

        // FreeMode reaches the intro through write and gets the same panel, sounds and images.
        FreeMode free = New("FreeMode").AddComponent<FreeMode>();
        free.writingPanel = textPanel;
        free.bgSound = bgSound;
        free.writingSound = typeWriter;
        free.timeImg = timeImg;
        free.checkpointImg = checkpointImg;
        free.obj = write;

        // Obstacle (tag fail) and Water (tag water) are roots with colliders, so Touch can reach
        // them by name.
        Solid("Obstacle", null, "fail", 0, 60);
        Solid("Water", null, "water", 20, 60);

        // The bus is tagged Player, has a collider at the origin and is LevelSeletion's myPlayer;
        // the children below are placed relative to it.
        GameObject bus = Solid("Bus", null, "Player");
        selection.myPlayer = bus;
        bus.AddComponent<Rigidbody>();
        bus.AddComponent<Animation>();
        // This one Animator becomes every route script's FinalAnim, and Show prints the bools set
        // on it.
        Animator doors = bus.AddComponent<Animator>();
        New("Door1", bus, true, "Untagged", 1.5f, 2);
        New("Door2", bus, true, "Untagged", 1.5f, -2);
        // StepUp (tag up) and StepDown (tag down) are colliders placed beside Door1 and Door2.
        Solid("StepUp", bus, "up", 2, 2);
        Solid("StepDown", bus, "down", 2, -2);
        // The aisle points run at x = 0, -1, -2 with z = 2, and the exit points at x = 2, 3, 4
        // with z = -2.
        GameObject[] aisle = Enumerable.Range(1, 3).Select(i => New("Aisle" + i, bus, true, "Untagged", 1 - i, 2)).ToArray();
        GameObject[] exit = Enumerable.Range(1, 3).Select(i => New("Exit" + i, bus, true, "Untagged", 1 + i, -2)).ToArray();

        bus.AddComponent<ControlParticals>().myParticals = New("Splash", bus);
        // Both failing scripts are given the same fail panel.
        bus.AddComponent<LevelFailingScript>().levelFailPanel = failPanel;
        bus.AddComponent<LevelFailingScript2>().levelFailPanel = failPanel;

        PlayerScripts checkpoints = bus.AddComponent<PlayerScripts>();
        checkpoints.chkSound = bus.AddComponent<AudioSource>();
        checkpoints.levelComplete = completePanel;
        // checkPoints is an empty array, not null.
        checkpoints.checkPoints = new GameObject[0];
        // Levels 9 and 10 count down checkPoints5 and checkPoints7 (PlayerScripts) while their own
        // checkpoints are the ones on the road.
        GameObject[][] sets = Enumerable.Range(1, 10).Select(n => Enumerable.Range(1, 3).Select(k => CheckpointIn(levels[n - 1], n, k)).ToArray()).ToArray();
        // sets[i] holds the three checkpoints of level i + 1, so checkPoints1 is Check1_1 to
        // Check1_3.
        checkpoints.checkPoints1 = sets[0];
        checkpoints.checkPoints2 = sets[1];
        checkpoints.checkPoints3 = sets[2];
        checkpoints.checkPoints4 = sets[3];
        checkpoints.checkPoints5 = sets[4];
        checkpoints.checkPoints6 = sets[5];
        checkpoints.checkPoints7 = sets[6];
        checkpoints.checkPoints8 = sets[7];

        bus.AddComponent<PassSpawnScripts>();
        // Each PlayerScript: its stop tags, stop points, how many passengers board, how many there
        // are, and the challenge levels whose stops it serves.
        string[] two = { "stop", "stoplast" }, three = { "stop", "stop2", "stoplast" }, four = { "stop", "stop2", "stop3", "stoplast" };
        // Read with the comment above: PlayerScript2 has two stop points, one of its two
        // passengers boards, and its stops go into level 11.
        Route(bus.AddComponent<PlayerScript2>(), 2, two, 2, 1, 2, new[] { 11 });
        Route(bus.AddComponent<PlayerScript3>(), 3, two, 2, 2, 4, new[] { 12 });
        Route(bus.AddComponent<PlayerScript4>(), 4, three, 2, 2, 4, new[] { 13 });
        Route(bus.AddComponent<PlayerScript5>(), 5, three, 2, 2, 4, new[] { 14 });
        // PlayerScript6 has three stop points, three of its six passengers board, and its stops go
        // into levels 15 and 18.
        Route(bus.AddComponent<PlayerScript6>(), 6, three, 3, 3, 6, new[] { 15, 18 });
        Route(bus.AddComponent<PlayerScript7>(), 7, three, 3, 2, 4, new[] { 16, 19 });
        Route(bus.AddComponent<PlayerScript8>(), 8, four, 4, 3, 6, new[] { 17, 20 });

        // The script parameter is dynamic, so one body can set the same field names on seven
        // script types; a type lacking one of these fields fails only at run time.
        void Route(dynamic script, int n, string[] tags, int points, int boarding, int total, int[] served)
        {
            // Each route script starts disabled.
            script.enabled = false;
            script.FinalAnim = doors;
            script.mySpeed = speed;
            script.mainCam = mainCam;
            script.tempCam = tempCam;
            GameObject group = New("Route" + n);
            // Stop point j sits at x = 5j, z = 10, so three points land at 5, 10 and 15.
            script.spawnsPoint = Enumerable.Range(1, points).Select(j => New("StopPoint" + n + "_" + j, group, true, "Untagged", 5 * j, 10)).ToArray();
            // Passengers 1 to boarding board and walk the aisle, and the rest get off along the
            // exit, each at x = 3k; PlayerScript3 has two boarders and two leavers.
            script.Passengers = Enumerable.Range(1, total).Select(k => Passenger("Passenger" + n + "_" + k, group, k <= boarding, k <= boarding ? aisle : exit, 3 * k)).ToArray();
            foreach (int level in served)
            {
                foreach (string tag in tags)
                {
                    // Each served level gets one collider per tag, named S plus the tag without
                    // its first letter (stop gives Stop, stop2 gives Stop2), at x = 5, 10, 15 to
                    // match the stop points.
                    Solid("S" + tag.Substring(1), levels[level - 1], tag, 5 * Array.IndexOf(tags, tag) + 5, 10);
                }
            }
        }

    }

    static GameObject CheckpointIn(GameObject level, int n, int k)
    {
        // Check n_k lies at z = 10k inside level n, with a Renderer so Show prints its colour, and
        // with the Checkpoint script.
        GameObject o = Solid("Check" + n + "_" + k, level, "check", 0, 10 * k);
        o.AddComponent<Renderer>();
        o.AddComponent<Checkpoint>();
        return o;
    }

    /// <summary>
    /// A passenger who boards waits at the stop; one who gets off is hidden until the bus stops.
    /// </summary>
    static GameObject Passenger(string name, GameObject parent, bool boards, GameObject[] waypoints, float x)
    {
        // Only boarders start active; each passenger stands at z = 14 from its route group.
        GameObject o = New(name, parent, boards, "Untagged", x, 14);
        PassengerScript walk = o.AddComponent<PassengerScript>();
        walk.enabled = false;
        walk.busDoor = new Transform[2];
        walk.speedMoving = 3;
        walk.disappearAfter = 5;
        // Boarders get a disabled ClimbUP, and leavers get a ClimbDown.
        if (boards)
        {
            o.AddComponent<ClimbUP>().enabled = false;
        }
        else
        {
            o.AddComponent<ClimbDown>();
        }
        Move move = o.AddComponent<Move>();
        // Move runs from the start only for those getting off.
        move.enabled = !boards;
        // Each passenger gets its own copy of the waypoint array, so one script changing its array
        // leaves the others alone.
        move.waypoints = (GameObject[])waypoints.Clone();
        // 0.05 a frame at 60 frames a second: the 3 units a second that PassengerScript walks.
        move.speedMoving = 0.05f;
        o.AddComponent<Animation>();
        o.AddComponent<Rigidbody>();
        // The collider lets Touch reach a passenger.
        o.AddComponent<BoxCollider>();
        return o;
    }

    /// <summary>
    /// Searches direct children only and returns the first one with the name, or null if there is
    /// none.
    /// </summary>
    static GameObject Child(GameObject parent, string name)
    {
        for (int i = 0; i < parent.transform.childCount; i++)
        {
            if (parent.transform.GetChild(i).gameObject.name == name)
            {
                return parent.transform.GetChild(i).gameObject;
            }
        }
        return null;
    }
}
