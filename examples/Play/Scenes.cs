/*
 * Builds every scene the game loads by name: Register hands Host one builder per scene, and
 * Host.LoadScene runs it while building, so no Awake runs until the whole scene exists. Each
 * builder creates objects through Make and adds scripts through Add, which sets their fields by
 * name through Host.Set. Buttons and the slider are wired to script methods through Host.Wire. The
 * level builders share itemCount, which Item uses to place each item on a grid and Level resets,
 * so each level starts filling from the first slot.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

/* The scenes that the game names, holding what its scripts look up or need, with their fields set
*  as in the Inspector and their buttons wired as in the editor. Missing art is a blank placeholder:
*  a material, a clip or a prefab that only has a name.
*/
public static class Scenes
{
    /// <summary>
    /// The next free grid slot for Item; Level sets it to 0 before placing anything.
    /// </summary>
    private static int itemCount;

    public static void Register()
    {
        Host.AddScene("MainMenu", MainMenu);
        Host.AddScene("CharacterSelect", CharacterSelect);
        Host.AddScene("House", () =>
        {
            Level<HouseManager>(0, "Poliframe", "pizza", "mouse", "bowl", "Book", "Book (1)", "Book (2)", "Plant", "Plant (1)");
            // Added after Level returns, so the Phone takes the slot after the 12 Level placed (9
            // objectives, the frame, Cup and Vase): slot 12 gives x = 12 % 8 - 4 = 0 and y = 1 +
            // 12 / 8 = 2.
            Add<Phone>(Item("Phone", "Objective", true), "UIText", Popup("Phone Text", "+20 s").gameObject);
        });
        Host.AddScene("Apartment", () =>
        {
            // Eight objectives plus the frame, Cup and Vase fill slots 0 to 10, so the two pianos
            // below land in slots 11 and 12.
            Level<ApartmentManager>(1, "Ciciframe", "toy (1)", "lavalamp", "decorationalBowl", "book", "book (1)", "Pillow", "Pillow (1)");
            Add<Piano>(Item("Piano", "Objective", true), "UIText", Popup("Piano Text", "+20").gameObject, "pianoSound", "PianoSong", "mainPiano", true);
            // Gets only the sound fields, and its Untagged tag keeps it out of the objectives.
            Add<Piano>(Item("Piano (1)", "Untagged", true), "pianoSound", "PianoKeys");
        });
        Host.AddScene("Room", () => Level<RoomManager>(2, "Bokiframe", "trophy", "laptop", "toy", "shirt", "shirt (1)", "shirt (2)", "shirt (3)", "shirt (4)", "candle", "candle (1)", "candle (2)", "candle (3)"));
    }

    private static void MainMenu()
    {
        Services();
        ChangeSceneButton menu = Make("Menu").AddComponent<ChangeSceneButton>();
        foreach (string scene in new[] { "House", "Apartment", "Room", "CharacterSelect" })
        {
            // The foreach variable is a fresh variable on each pass, so each button's lambda loads
            // its own scene.
            Button(scene, null, () => menu.ChangeScene(scene));
        }
        Button("Quit", null, Make("GameFunctions").AddComponent<GameFunctions>().QuiteApplication);
        GameObject volume = Make("Volume");
        Slider slider = Add<Slider>(volume, "value", 0.5f);
        // The slider starts at 0.5, and a slide calls changeAudio on the script that holds that
        // same slider in audioSlider.
        Host.Wire(slider, Add<ChangeAudioButton>(volume, "audioSlider", slider).changeAudio);
        Make("Clock").AddComponent<FullRotation>();
        Make("Cat Statue").AddComponent<SmoothRotation>();
        Add<JiggleAnimation>(Make("Fish"), "rotAngleY", 30f);
        GameObject paws = Make("Paws");
        paws.AddComponent<SequenceAnimator>();
        for (int i = 1; i <= 3; i++)
        {
            // Children of Paws, so they are woken through it, since LoadScene wakes only root
            // objects and Wake walks down to their children.
            Make($"Paw ({i})", paws.transform).AddComponent<Animator>();
        }
    }

    private static void CharacterSelect()
    {
        Services();
        Add<PlayerSelectManager>(Make("PlayerSelectManager"), "catCount", 4);
        ChangeSceneButton select = Make("Select").AddComponent<ChangeSceneButton>();
        for (int i = 1; i <= 4; i++)
        {
            // Cat i takes the Player value i - 1, so GridElement (1) picks the enum's first member
            // by its name; cat is declared inside the loop, so each lambda keeps its own.
            string cat = ((StateNameController.Player)(i - 1)).ToString();
            Make($"GridOverlay ({i})");
            Button($"GridElement ({i})", null, () => select.ChangeCharacter(cat));
        }
        Button("Back", null, () => select.ChangeScene("MainMenu"));
    }

    // A level: its floor, UI, objectives, player with paw, pause and end screens, and items named
    // and tagged for its objectives, with a frame of a locked cat, a plain object and a breakable.
    private static void Level<T>(int sceneIndex, string frame, params string[] objectives) where T : Component, new()
    {
        // Without this reset, a level loaded after another would put its items in slots past the
        // previous level's items.
        itemCount = 0;
        Services();
        GameObject gameUI = Make("GameUI");
        Text score = Label("Score", gameUI.transform, "Score : 0");
        GameObject floor = Make("Floor", null, "Floor");
        floor.AddComponent<Collider>();
        // The particle systems sit on prefabs, which Host.Prefab keeps out of the scene's objects,
        // so they are never woken, updated or shown.
        Add<FloorCollision>(floor, "_sparks", Host.Prefab("Sparks").AddComponent<ParticleSystem>(), "_stars", Host.Prefab("Stars").AddComponent<ParticleSystem>(), "_scoreText", score);
        Add<UIManager>(Make("UIManager"), "_scoreTextSet", score,
            "_objective2TextSet", Label("Objective 2", gameUI.transform), "_objective3TextSet", Label("Objective 3", gameUI.transform),
            "_objective2DoneTextSet", Popup("Objective 2 Done", "Done! +10"), "_objective3DoneTextSet", Popup("Objective 3 Done", "Done! +20"),
            "_objective1Image1Set", Hidden(Make("Icon 1", gameUI.transform)), "_objective1Image2Set", Hidden(Make("Icon 2", gameUI.transform)),
            "_objective1Image3Set", Hidden(Make("Icon 3", gameUI.transform)), "_objective1Image4Set", Hidden(Make("Icon 4", gameUI.transform)));
        // The manager object takes the script's type name, such as HouseManager.
        Make(typeof(T).Name).AddComponent<T>();

        GameObject player = Make("Player", null, "Player");
        player.AddComponent<Collider>();
        player.AddComponent<PlayerController>();
        GameObject paw = Make("Paw", player.transform);
        // Local to the player, so the paw moves and turns with it.
        paw.transform.localPosition = new Vector3(0, 0.5f, 0.5f);
        paw.AddComponent<Collider>();
        paw.AddComponent<Swipe>();
        paw.AddComponent<Animator>();
        paw.AddComponent<MeshRenderer>();
        GameObject pause = Make("PauseScreen");
        GameObject exit = Make("Exit", pause.transform);
        Host.Wire(exit.AddComponent<Button>(), exit.AddComponent<ExitGame>().exit);
        // Hidden at once, so its Back button is inactive too and GameObject.Find, and so the click
        // command, cannot reach it until the end screen is shown.
        GameObject end = Hidden(Make("EndScreen"));
        ChangeSceneButton back = end.AddComponent<ChangeSceneButton>();
        Button("Back", end.transform, () => back.ChangeScene("MainMenu"));
        Add<SceneManage>(Make("SceneManage"), "countDownTimeSet", 60f, "sceneIndex", sceneIndex, "Player", player, "Paw", paw,
            "mainCamera", Make("Main Camera", player.transform).AddComponent<Camera>(), "secondCamera", Add<Camera>(Make("Second Camera"), "enabled", false),
            "Cupa", new Material { name = "Cupa" }, "Poli", new Material { name = "Poli" }, "Cici", new Material { name = "Cici" }, "Boki", new Material { name = "Boki" },
            "UIEndScreen", end, "GameUI", gameUI, "pauseScreen", pause,
            "countDownDisplay", Label("Countdown", gameUI.transform), "countDownImage", Make("Countdown Fill", gameUI.transform).AddComponent<Image>(),
            "ScoreResult", Label("ScoreResult", end.transform), "ScoreResultMax", Label("ScoreResultMax", end.transform));

        foreach (string name in objectives)
        {
            Item(name, "Objective");
        }
        // The frame is hung, so it stays in place until a script releases it.
        Item(frame, "Frame", true);
        Item("Cup", "Object");
        Add<Fracture>(Item("Vase", "Object"), "fractured", Host.Prefab("Vase fractured"));
    }

    private static void Services()
    {
        GameObject services = Make("Services");
        services.AddComponent<LevelManager>();
        // Every scene builds its own services, so each load makes a fresh AudioManager with new
        // sources for these four sounds.
        Add<AudioManager>(services, "sounds", new[] { Sound("Thud", 0.8f), Sound("MuffledTalking", 1f), Sound("PianoSong", 1f), Sound("PianoKeys", 0.6f) });
    }

    private static Sound Sound(string name, float volume)
    {
        // Pitch stays at 1 and loop at false, so none of these sounds repeats.
        return new Sound { name = name, clip = new AudioClip { name = name }, volume = volume, pitch = 1f };
    }

    private static GameObject Make(string name, Transform parent = null, string tag = "Untagged")
    {
        // Objects default to Untagged and to the root when no parent is given.
        GameObject g = new GameObject(name) { tag = tag };
        g.transform.parent = parent;
        return g;
    }

    // Adds a component with its fields set by name, as the Inspector does.
    private static T Add<T>(GameObject g, params object[] fields) where T : Component, new()
    {
        T component = g.AddComponent<T>();
        // Fields come in name and value pairs, so Add<Slider>(volume, "value", 0.5f) sets the
        // slider's value field to 0.5; each value must have the field's own type.
        for (int i = 0; i < fields.Length; i += 2)
        {
            Host.Set(component, (string)fields[i], fields[i + 1]);
        }
        return component;
    }

    private static void Button(string name, Transform parent, Action onClick)
    {
        Host.Wire(Make(name, parent).AddComponent<Button>(), onClick);
    }

    private static Text Label(string name, Transform parent, string text = "")
    {
        // Text defaults to empty, and the example prints no empty text, so such a label shows only
        // once a script fills it.
        return Add<Text>(Make(name, parent), "text", text);
    }

    // A text that the game shows for a while.
    private static Text Popup(string name, string text)
    {
        Text popup = Label(name, null, text);
        // Hidden before the scene is woken, so its scripts stay asleep until it is shown.
        Hidden(popup.gameObject);
        return popup;
    }

    // An object that the game shows when it is due.
    private static GameObject Hidden(GameObject g)
    {
        // While a scene is being built, Host.Wake does nothing, so this only clears activeSelf;
        // once the object is made active later, SetActive wakes its scripts.
        g.SetActive(false);
        return g;
    }

    // An item on a shelf in front of the player, ready to fall unless it is hung until released.
    private static GameObject Item(string name, string tag, bool hung = false)
    {
        GameObject item = Make(name, null, tag);
        // Eight slots to a row, with x running from -4 to 3, the row giving the height, and z = 3
        // putting every item in front of the player; slot 9, for example, gives (-3, 2, 3).
        item.transform.position = new Vector3(itemCount % 8 - 4, 1 + itemCount / 8, 3);
        itemCount++;
        item.AddComponent<Collider>();
        Rigidbody body = item.AddComponent<Rigidbody>();
        // A hung item is kinematic and has no gravity; every other item has gravity and is not
        // kinematic.
        body.useGravity = !hung;
        body.isKinematic = hung;
        return item;
    }
}
