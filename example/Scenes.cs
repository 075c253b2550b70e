/*
 * Builds the objects of each game scene by hand, wires asset placeholders and UI controls into the
 * game's scripts, and drives the engine stubs one frame at a time. Launch, Press, Set, Run and
 * Play each end in Follow. Follow compares the active scene name with built, and when the two
 * differ it uses reflection to call the private static method of the same name, then runs one
 * frame. Press and Set act through the stub Input and the control fields as a user would, then run
 * a frame. Lines reads back the buttons drawn last frame and every live Text, Toggle and Dropdown.
 * Each scene the game loads needs a builder method with exactly its name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Does the engine's part: builds each scene's objects as the scene would, runs frames, feeds input
/// and tells what the screen shows. Art and sound are blank placeholders.
/// </summary>
public static class Scenes
{
    // Assets, shared by every scene as the project's asset files would be.
    public static readonly Material background = new Material();
    public static readonly Material player = new Material();
    public static readonly Material obstacle = new Material();
    /// <summary>
    /// Fourteen textures, one per background choice; Menu hands them to fields a to n by letter
    /// offset, so 'a' gets index 0 and 'n' gets index 13.
    /// </summary>
    public static readonly Texture[] backgrounds = Enumerable.Range(0, 14).Select(i => new Texture()).ToArray();
    private static readonly AudioClip click = new AudioClip();
    private static readonly AudioClip hit = new AudioClip();

    // A round that has no hit ends after this much game time.
    private const float roundCap = 300;

    // The scene built last.
    private static string built;

    /// <summary>
    /// Entry n-1 labels toggle n and dropdown n in MoreOptions; the eight entries match its loop
    /// from 1 to 8.
    /// </summary>
    private static readonly string[] optionNames = { "Dizzy", "Fatter", "Giants", "Reverse", "Transient", "Pursuers", "Mines", "Blindness" };
    /// <summary>
    /// Dropdown items per option, in the order the dropdown value indexes them; Levels expands each
    /// format to three levels, so the first entry is Clockwise LV1 to LV3, then Anti-Clock LV1 to
    /// LV3.
    /// </summary>
    private static readonly string[][] optionLevels =
    {
        Levels("Clockwise LV{0}", "Anti-Clock LV{0}"), Levels("LV{0}"), Levels("LV{0}"),
        new[] { "Permanent", "Fixed LV1", "Fixed LV2", "Fixed LV3", "Random" },
        Levels("LV{0}"), Levels("Obtuse LV{0}", "Agile LV{0}"), Levels("LV{0}"), Levels("Fixed LV{0}", "Random LV{0}")
    };
    /// <summary>
    /// Must keep the same length and order as optionLevels, so that one index names the same level
    /// in either language.
    /// </summary>
    private static readonly string[][] optionLevelsChinese =
    {
        Levels("顺时针 {0}级", "逆时针 {0}级"), Levels("{0}级"), Levels("{0}级"),
        new[] { "永久", "固定 1级", "固定 2级", "固定 3级", "随机" },
        Levels("{0}级"), Levels("迟钝的 {0}级", "敏捷的 {0}级"), Levels("{0}级"), Levels("固定 {0}级", "随机 {0}级")
    };
    /// <summary>
    /// Index order differs from obstacleColours (Black first here, Red first there); each Chinese
    /// list follows the order of its English list.
    /// </summary>
    private static readonly string[] playerColours = { "Black", "Blue", "Green", "Grey", "Red", "White", "Yellow" };
    private static readonly string[] playerColoursChinese = { "黑色", "蓝色", "绿色", "灰色", "红色", "白色", "黄色" };
    private static readonly string[] obstacleColours = { "Red", "Blue", "Green", "Grey", "Black", "White", "Yellow" };
    private static readonly string[] obstacleColoursChinese = { "红色", "蓝色", "绿色", "灰色", "黑色", "白色", "黄色" };

    /// <summary>Starts the game at 986x616, 50 frames a second, on the Menu scene.</summary>
    public static void Launch()
    {
        // Clears objects, preferences, input, the quit flag and the scene, so a second Launch
        // starts from nothing.
        Engine.Reset();
        Screen.width = 986;
        Screen.height = 616;
        // 0.02 s a frame gives 50 frames a second; Run and Play derive their frame counts from it.
        Time.deltaTime = 0.02f;
        // Forces Follow to build Menu even if it was the scene built before the reset.
        built = null;
        SceneManager.LoadScene("Menu");
        Follow();
    }

    /// <summary>Presses the GUI button drawn last frame with this label; false if there is none.</summary>
    public static bool Press(string label)
    {
        (string label, Rect rect)[] buttons = GUI.drawn.Where(b => b.label == label).ToArray();
        // The label must match exactly; when several buttons share it, the first one drawn is
        // pressed.
        if (buttons.Length == 0) return false;
        Rect r = buttons[0].rect;
        // Presses at the centre of the rect: x 10, y 20, width 100, height 40 gives (60, 40).
        Input.Press(new Vector2(r.x + r.width / 2, r.y + r.height / 2));
        // GUI.Button reports the hit only during this frame's OnGUI, since Engine.Frame clears the
        // pressed flag at the end of the frame.
        Engine.Frame();
        // Lifts the pointer, or RepeatButton would keep reporting true on every later frame.
        Input.pointer = null;
        Follow();
        return true;
    }

    /// <summary>Sets the value of dropdown NAME (a number) or toggle NAME (on/off) as a user would.</summary>
    public static bool Set(string name, string value)
    {
        GameObject control = GameObject.Find(name);
        Dropdown dropdown = control ? control.GetComponent<Dropdown>() : null;
        Toggle toggle = control ? control.GetComponent<Toggle>() : null;
        // With neither control present, the method returns false and Program reports that nothing
        // answers.
        if (!dropdown && !toggle) return false;
        // int.Parse throws on text that is not an integer. A dropdown that is not interactable
        // keeps its value, yet the method still runs a frame and returns true.
        if (dropdown && dropdown.interactable) dropdown.value = int.Parse(value);
        // Any value other than "on" turns the toggle off.
        if (toggle) toggle.isOn = value == "on";
        Engine.Frame();
        Follow();
        return true;
    }

    /// <summary>Runs frames for this much game time, building each scene that the game loads.</summary>
    public static void Run(float seconds)
    {
        // Frame count is round(seconds / 0.02): 1.5 s gives 75 frames. Follow runs after each
        // frame, so a scene loaded midway is built.
        for (int i = 0; i < Math.Round(seconds / Time.deltaTime); i++)
        {
            Engine.Frame();
            Follow();
        }
    }

    /// <summary>Plays the round on until the scene changes or the cap passes.</summary>
    public static void Play()
    {
        // The loop ends when Follow builds a different scene, or after 300 / 0.02 = 15000 frames.
        string round = built;
        for (int i = 0; i < roundCap / Time.deltaTime && built == round; i++)
        {
            Engine.Frame();
            Follow();
        }
    }

    /// <summary>What the screen shows: the scene, the GUI buttons, then each text, toggle and dropdown.</summary>
    public static List<string> Lines()
    {
        List<string> lines = new List<string> { "== " + SceneManager.GetActiveScene().name };
        // Buttons with empty labels are skipped.
        lines.AddRange(GUI.drawn.Where(b => b.label != "").Select(b => b.label));
        foreach (GameObject g in Engine.Objects())
        {
            Text text = g.GetComponent<Text>();
            Toggle toggle = g.GetComponent<Toggle>();
            Dropdown dropdown = g.GetComponent<Dropdown>();
            if (text && text.text != "") lines.Add(text.text);
            if (toggle) lines.Add(g.name + ": " + (toggle.isOn ? "on" : "off"));
            // A dropdown with no options is skipped, which keeps options[value] from going out of
            // range.
            if (dropdown && dropdown.options.Count > 0) lines.Add(g.name + ": " + dropdown.options[dropdown.value].text);
        }
        return lines;
    }

    // Builds the scene that the game has loaded, if it is not built yet, and runs its first frame.
    private static void Follow()
    {
        // This is a loop because the first frame of a new scene may itself load another scene.
        while (built != SceneManager.GetActiveScene().name)
        {
            built = SceneManager.GetActiveScene().name;
            // Every scene gets this listener object; Menu's Sound script is handed it by name.
            new GameObject("Directional Light").AddComponent<AudioListener>();
            // The scene name selects the builder: "GameOver" calls GameOver().
            typeof(Scenes).GetMethod(built, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).Invoke(null, null);
            Engine.Frame();
        }
    }

    private static void Menu()
    {
        Initialization menu = new GameObject("Initialization").AddComponent<Initialization>();
        menu.language = Control<Dropdown>("Language");
        menu.languageEnglish.options = Options("English", "Chinese");
        menu.languageChinese.options = Options("英语", "中文");
        // The dropdown starts with the English list; both language lists are kept on the script.
        menu.language.AddOptions(menu.languageEnglish.options);
        menu.buttonDown = click;
        menu.bgm = new GameObject("Music");

        Toggle toggle = Control<Toggle>("Sound");
        // Sound starts on.
        toggle.isOn = true;
        Sound sound = toggle.gameObject.AddComponent<Sound>();
        sound.sound = toggle;
        sound.sound_ = Control<Text>("SoundText");
        sound.listener = GameObject.Find("Directional Light");

        Background switcher = new GameObject("Background").AddComponent<Background>();
        switcher.background_ = background;
        foreach (char c in "abcdefghijklmn") Assign(switcher, c.ToString(), backgrounds[c - 'a']);

        GameObject flow = new GameObject("UVFlow");
        UVflow scroll = flow.AddComponent<UVflow>();
        scroll.background = background;
        scroll.uVFlow = flow;
        flow.AddComponent<DifficultyData>();

        new GameObject("HelloWorld").AddComponent<HelloWorld>();
    }

    private static void Difficulty()
    {
        Scroll();
        GameObject data = new GameObject("DifficultyData");
        data.AddComponent<DifficultyData>();
        Difficulty difficulty = new GameObject("Difficulty").AddComponent<Difficulty>();
        difficulty.difficultyData = data;
        difficulty.buttonDown = click;
    }

    private static void MoreOptions()
    {
        Scroll();
        MoreOptions options = new GameObject("MoreOptions").AddComponent<MoreOptions>();
        options.buttonDown = click;
        for (int n = 1; n <= 8; n++)
        {
            // Fields text1 to text8, toggle1 to toggle8 and dropdown1 to dropdown8 are set by
            // name, and textN_ holds the Chinese item list.
            Assign(options, "text" + n, Label("Text" + n, optionNames[n - 1]));
            Assign(options, "toggle" + n, Control<Toggle>("Toggle" + n));
            Dropdown dropdown = Control<Dropdown>("Dropdown" + n);
            dropdown.options = Options(optionLevels[n - 1]);
            Assign(options, "dropdown" + n, dropdown);
            Assign(options, "text" + n + "_", new Dropdown.OptionDataList { options = Options(optionLevelsChinese[n - 1]) });
        }
    }

    private static void SetUp()
    {
        Scroll();
        SetUp setUp = new GameObject("SetUp").AddComponent<SetUp>();
        setUp.buttonDown = click;
        // "1" to "14", one for each background texture.
        string[] numbers = Enumerable.Range(1, 14).Select(i => i.ToString()).ToArray();
        setUp.background = Control<Dropdown>("Background");
        setUp.background.options = Options(numbers.Select(i => "Background " + i).ToArray());
        // background__, player__ and obstacle__ already hold lists, because AddComponent fills
        // option-list fields.
        setUp.background__.options = Options(numbers.Select(i => "背景 " + i).ToArray());
        setUp.player = Control<Dropdown>("Player");
        setUp.player.options = Options(playerColours);
        setUp.player__.options = Options(playerColoursChinese);
        setUp.obstacle = Control<Dropdown>("Obstacle");
        setUp.obstacle.options = Options(obstacleColours);
        setUp.obstacle__.options = Options(obstacleColoursChinese);
        setUp.background_ = Label("BackgroundText", "Background");
        setUp.player_ = Label("PlayerText", "Player");
        setUp.obstacle_ = Label("ObstacleText", "Obstacle");
    }

    private static void HighScore()
    {
        Scroll();
        new GameObject("HighScore").AddComponent<HighScore>().buttonDown = click;
    }

    private static void NimbleBall()
    {
        new GameObject("BGM");
        GameObject ball = new GameObject("Ball");
        ball.transform.position = new Vector3(0, 1, 0);
        ball.AddComponent<Rigidbody>();
        ball.AddComponent<Renderer>();
        ball.AddComponent<Collider>();
        GameObject obstacles = new GameObject("Obstacles");

        // As a prefab it is never run and never hit-tested itself.
        GameObject bar = Engine.Prefab("Obstacle");
        // The collision reach uses x scales: with the ball at scale 1, reach is (5.33 + 1) / 2,
        // about 3.17.
        bar.transform.localScale = new Vector3(16 / 3.0f, 1, 1);
        ObstacleSpeed1 move = bar.AddComponent<ObstacleSpeed1>();
        move.speed = 1;
        move.speedIncrement = 0.2f;
        move.timeIncrement = 1;
        bar.AddComponent<Rigidbody>();
        bar.AddComponent<Collider>();
        // Obstacles that drift past x = 100 come back at -100, into the recovery trigger.
        bar.AddComponent<AvoidBug>();

        GameObject camera = new GameObject("Main Camera");
        camera.transform.position = new Vector3(0, 5, 0);
        // A 90 degree turn about x maps forward (0,0,1) to (0,-1,0), so the camera looks straight
        // down from y = 5.
        camera.transform.rotation = Quaternion.Euler(90, 0, 0);
        Camera follow = camera.AddComponent<Camera>();
        follow.player = ball;
        follow.bgm = new GameObject("Camera Music");
        follow.buttonDown = click;

        Main main = ball.AddComponent<Main>();
        main.speed = 3;
        main.speedIncrement = 0.3f;
        main.timeIncrement = 1;
        main.intervalEasy = 4;
        main.intervalNormal = 3;
        main.intervalHard = 2;
        main.intervalTartarean = 1.5f;
        main.intervalImpossible = 1;
        main.obstacle = bar;
        main.parent = obstacles;
        main.player = ball;
        main.mainCamera = camera;
        main.distance = 20;
        main.control = 90;
        main.controlIncrement = 3;
        main.xmax = 25;
        main.zmax = 25;
        main.player_ = player;
        main.obstacle_ = obstacle;

        Gameover gameover = ball.AddComponent<Gameover>();
        gameover.aa = ball;
        gameover.aaa = hit;
        gameover.aaaa = Engine.Prefab("Explosion");

        Text text = Control<Text>("Score");
        Score score = text.gameObject.AddComponent<Score>();
        score.player = ball;
        score.a = text;

        DraretroOptions options = new GameObject("Options").AddComponent<DraretroOptions>();
        options.mine = Engine.Prefab("Mine");
        options.mine.AddComponent<Collider>();
        options.mainCamera = camera;
        options.player = ball;
        options.obstacle = bar;
        for (int n = 1; n <= 4; n++)
        {
            GameObject pursuer = new GameObject("Pursuer" + n);
            // n=1 goes to (-20,1,-20), 2 to (20,1,-20), 3 to (-20,1,20) and 4 to (20,1,20).
            pursuer.transform.position = new Vector3(n % 2 == 0 ? 20 : -20, 1, n > 2 ? 20 : -20);
            pursuer.AddComponent<Rigidbody>();
            pursuer.AddComponent<Collider>();
            Assign(options, "pursuer" + n, pursuer);
        }

        GameObject recovery = new GameObject("Recovery");
        recovery.transform.position = new Vector3(-100, 1, 0);
        // With x scale 100, anything of scale 1 within (100 + 1) / 2 = 50.5 of (-100,1,0) touches
        // it.
        recovery.transform.localScale = new Vector3(100, 1, 100);
        recovery.AddComponent<Collider>();
        recovery.AddComponent<Recovery>();
    }

    private static void GameOver()
    {
        Scroll();
        Text text = Control<Text>("Result");
        text.gameObject.AddComponent<Settlement2>().text = text;
        Settlement settlement = new GameObject("Settlement").AddComponent<Settlement>();
        for (int n = 1; n <= 8; n++)
        {
            GameObject slot = new GameObject("Option" + n);
            // Each slot object carries the Button, the Text and itself, in the optionN_, optionN__
            // and optionN___ fields.
            Assign(settlement, "option" + n + "_", slot.AddComponent<Button>());
            Assign(settlement, "option" + n + "__", slot.AddComponent<Text>());
            Assign(settlement, "option" + n + "___", slot);
        }
    }

    // The scroll object of every screen but the menu, kept across loads.
    private static void Scroll()
    {
        GameObject flow = new GameObject("UVFlow_");
        UVflow_ scroll = flow.AddComponent<UVflow_>();
        scroll.background = background;
        scroll.uVFlow_ = flow;
        flow.AddComponent<DifficultyData>();
    }

    private static T Control<T>(string name) where T : Component, new()
    {
        return new GameObject(name).AddComponent<T>();
    }

    private static Text Label(string name, string text)
    {
        Text label = Control<Text>(name);
        label.text = text;
        return label;
    }

    private static void Assign(object script, string field, object value)
    {
        // GetField without flags finds only public fields, so a misspelled or private name gives
        // null and SetValue then throws.
        script.GetType().GetField(field).SetValue(script, value);
    }

    private static List<Dropdown.OptionData> Options(params string[] texts)
    {
        return texts.Select(t => new Dropdown.OptionData(t)).ToList();
    }

    private static string[] Levels(params string[] formats)
    {
        // Each format gives three items: Levels("LV{0}") returns LV1, LV2 and LV3.
        return formats.SelectMany(f => Enumerable.Range(1, 3).Select(i => string.Format(f, i))).ToArray();
    }
}
