/*
 * Plays the example game as a player would, through Host calls that load scenes, click, slide,
 * touch objects together, hold axes and step frames, then checks scene objects, texts, the save
 * file and the captured console. Engine and game state are static, so the assembly attribute runs
 * tests one at a time and the constructor resets those statics before every test. The constructor
 * also gives each test its own save folder and a fresh console capture. Most tests start from
 * Host.LoadScene, so what one test leaves in a scene does not reach the next.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/* The game's jobs, played through the example's scenes as a player would.
*  The engine's state and much of the game's are static, so each test starts from a scene load and
*  its own save folder.
*/
public class GameTests
{
    private readonly StringWriter output = new StringWriter();

    public GameTests()
    {
        // A new temporary folder per test means every test starts without gamedata.json unless it
        // writes one itself.
        Application.persistentDataPath = Directory.CreateTempSubdirectory().FullName;
        Console.SetOut(output);
        Time.timeScale = 1;
        // Earlier tests change these statics (the slider sets the volume, character select sets
        // the player), so they are put back to their starting values here.
        StateNameController.soundVolumn = 0.5f;
        StateNameController.player = StateNameController.Player.Cupa;
        // Held axes keep their value until changed, so a test that held one must not leave the cat
        // moving in the next test.
        Host.Hold("Vertical", 0);
        Host.Hold("Mouse X", 0);
        Scenes.Register();
    }

    private static GameObject Find(string name) => GameObject.Find(name);
    private static string TextOf(string name) => Find(name).GetComponent<Text>().text;
    /// <summary>
    /// Touching an item to the Floor object acts as the item falling onto the floor.
    /// </summary>
    private static void Land(string item) => Host.Touch(Find(item), Find("Floor"));

    /// <summary>
    /// A pressed key shows for one frame only, so a frame is stepped right away for the scripts to
    /// see it.
    /// </summary>
    private static void Press(KeyCode key)
    {
        Host.PressKey(key);
        Host.Frame();
    }

    [Fact]
    public void SaveGivesBackCatsAndScores()
    {
        // With no file in the fresh folder, the expected default save has only the first of four
        // cats unlocked and three zero scores.
        GameData save = GameDataManager.readFile();
        Assert.Equal(new[] { true, false, false, false }, save.getCats());
        Assert.Equal(new int[3], save.getScore());
        // setCats(true, 2) unlocks the third cat and setScore(7, 1) stores 7 in the second of the
        // three score slots, as the expected arrays below show.
        save.setCats(true, 2);
        save.setScore(7, 1);
        GameDataManager.writeFile(save);
        Assert.True(File.Exists(Path.Combine(Application.persistentDataPath, "gamedata.json")));
        Assert.Equal(new[] { true, false, true, false }, GameDataManager.readFile().getCats());
        Assert.Equal(new[] { 0, 7, 0 }, GameDataManager.readFile().getScore());
    }

    [Fact]
    public void MenuButtonsLoadALevelAndQuit()
    {
        Host.LoadScene("MainMenu");
        Host.Click("Apartment");
        Assert.NotNull(Find("ApartmentManager"));
        Host.LoadScene("MainMenu");
        Host.Click("Quit");
        Assert.True(Host.quit);
    }

    [Fact]
    public void SliderVolumeHoldsInLaterScenes()
    {
        Host.LoadScene("MainMenu");
        Host.Slide(0.25f);
        Host.Click("House");
        Land("Cup");
        // Contains only needs this text to appear somewhere in the captured output.
        Assert.Contains("Sound Thud plays at volume 0.2", output.ToString());
    }

    [Fact]
    public void OnlyUnlockedCatsCanBeChosenAndPaintThePaw()
    {
        GameData save = new GameData();
        save.setCats(true, 2);
        GameDataManager.writeFile(save);
        Host.LoadScene("CharacterSelect");
        // With the third cat unlocked in the save, the test expects overlay (2) to remain and
        // overlay (3) to be gone.
        Assert.NotNull(Find("GridOverlay (2)"));
        Assert.Null(Find("GridOverlay (3)"));
        Host.Click("GridElement (2)");
        Assert.Equal(StateNameController.Player.Cupa, StateNameController.player);
        // Clicking element (3) is expected to pick the cat whose material is named Cici, which the
        // Paw in Room then shows.
        Host.Click("GridElement (3)");
        Host.Click("Back");
        Host.Click("Room");
        Assert.Equal("Cici", Find("Paw").GetComponent<MeshRenderer>().material.name);
    }

    [Fact]
    public void RoundCountsDownThenSavesABeatenScore()
    {
        Host.LoadScene("Room");
        Assert.Equal("60", TextOf("Countdown"));
        Land("Cup");
        // Sixty seconds total, so after 30 the fill is 30 / 60 = 0.5 and the countdown has turned
        // red.
        Host.Run(30);
        Assert.Equal("30", TextOf("Countdown"));
        Assert.Equal(Color.red, Find("Countdown").GetComponent<Text>().color);
        Assert.Equal(0.5f, Find("Countdown Fill").GetComponent<Image>().fillAmount, 3);
        Host.Run(30);
        Assert.Equal("END", TextOf("Countdown"));
        // One more second past END is needed before the results are expected to show.
        Host.Run(1);
        Assert.Equal("Score : 1", TextOf("ScoreResult"));
        Assert.Equal("NEW Max score : 1", TextOf("ScoreResultMax"));
        // Room's best score is expected in slot 2 of the save.
        Assert.Equal(1, GameDataManager.readFile().getScore(2));
    }

    [Fact]
    public void TiedScoreLeavesTheSaveAsItWas()
    {
        string save = Path.Combine(Application.persistentDataPath, "gamedata.json");
        // The file is compared character for character afterwards, so any rewrite, even with equal
        // values, would change this spacing and fail the test.
        string written = "{ \"cats\": [true, false, false, false], \"score\": [0, 0, 1] }";
        File.WriteAllText(save, written);
        Host.LoadScene("Room");
        Land("Cup");
        Host.Run(62);
        Assert.Equal("Max score : 1", TextOf("ScoreResultMax"));
        Assert.Equal(written, File.ReadAllText(save));
    }

    [Fact]
    public void EscapePausesAndResumes()
    {
        Host.LoadScene("House");
        Press(KeyCode.Escape);
        // With timeScale at 0, scaled time does not advance, so five seconds of Run leave the
        // countdown at 60.
        Assert.Equal(0, Time.timeScale);
        Assert.NotNull(Find("PauseScreen"));
        Assert.False(Find("Player").GetComponent<PlayerController>().enabled);
        Host.Run(5);
        Assert.Equal("60", TextOf("Countdown"));
        Press(KeyCode.Escape);
        Assert.Equal(1, Time.timeScale);
        Assert.Null(Find("PauseScreen"));
        Assert.True(Find("Player").GetComponent<PlayerController>().enabled);
    }

    [Fact]
    public void ExitFromPauseGivesARunningMenu()
    {
        Host.LoadScene("House");
        Press(KeyCode.Escape);
        Host.Click("Exit");
        Host.Run(1);
        // 30 degrees after one second is what the menu clock shows in
        // BreakablesShatterAndMenuDecorationsPlay, so reaching it here means time runs again after
        // leaving the pause.
        Assert.Equal(30, Find("Clock").transform.rotation.eulerAngles.z, 1);
    }

    [Fact]
    public void FloorScoresOnceAndFramesUnlockTheirCat()
    {
        Host.LoadScene("House");
        Land("Cup");
        // The second landing is expected not to score, since the first one retags the cup Dropped.
        Land("Cup");
        Assert.Equal("Score : 1", TextOf("Score"));
        Assert.Equal("Dropped", Find("Cup").tag);
        Assert.True(Find("Sparks(Clone)").GetComponent<ParticleSystem>().isPlaying);
        Land("Book (1)");
        Assert.True(Find("Stars(Clone)").GetComponent<ParticleSystem>().isPlaying);
        Assert.Equal("Topple : 1 / 10", TextOf("Objective 2"));
        Land("Poliframe");
        // Three points after the cup, the book and the frame, one each.
        Assert.Equal("Score : 3", TextOf("Score"));
        Host.LoadScene("CharacterSelect");
        Assert.Null(Find("GridOverlay (2)"));
        Assert.True(Find("GridElement (2)").GetComponent<Button>().interactable);
    }

    [Fact]
    public void FrameOfNoCatUnlocksNothing()
    {
        Host.LoadScene("House");
        // Renaming the frame gives it a name that matches no cat.
        Find("Poliframe").name = "Tomframe";
        Land("Tomframe");
        Assert.Equal(new[] { true, false, false, false }, GameDataManager.readFile().getCats());
    }

    [Fact]
    public void ObjectivesTickAndPayTheirBonusOnce()
    {
        Host.LoadScene("Room");
        Land("trophy");
        Assert.NotNull(Find("Icon 1"));
        Assert.Null(Find("Icon 2"));
        // Five shirts land, but the counter is expected to stop at 4 / 4.
        foreach (string shirt in new[] { "shirt", "shirt (1)", "shirt (2)", "shirt (3)", "shirt (4)" })
        {
            Land(shirt);
        }
        Assert.Equal("Topple : 4 / 4", TextOf("Objective 2"));
        Assert.NotNull(Find("Objective 2 Done"));
        // The score after the trophy and shirts includes the objective bonus; the candles bring it
        // to 40.
        Assert.Equal("Score : 16", TextOf("Score"));
        foreach (string candle in new[] { "candle", "candle (1)", "candle (2)", "candle (3)" })
        {
            Land(candle);
        }
        Assert.NotNull(Find("Objective 3 Done"));
        Assert.Equal("Score : 40", TextOf("Score"));
        Host.LoadScene("House");
        Land("Phone");
        Assert.NotNull(Find("Icon 4"));
    }

    [Fact]
    public void CopyNamedTargetTicksObjectiveOne()
    {
        Host.LoadScene("Apartment");
        // A copy's name with its " (1)" suffix is still expected to count as the target.
        Land("toy (1)");
        Assert.NotNull(Find("Icon 1"));
    }

    [Fact]
    public void SwipePushesWhatThePawHitsAndReleasesFrames()
    {
        Host.LoadScene("House");
        Host.PressMouse();
        Host.Frame();
        Assert.Contains("SwipeLeft", Find("Paw").GetComponent<Animator>().triggers);
        Host.Touch(Find("Paw"), Find("Book"));
        Vector3 push = Find("Book").GetComponent<Rigidbody>().force;
        // Expected force on the book: 700 in size, pointing along positive z, the direction the
        // unturned cat faces in a freshly loaded scene.
        Assert.Equal(700, push.magnitude, 2);
        Assert.True(push.z > 0);
        foreach (string hung in new[] { "Poliframe", "Phone" })
        {
            Host.Touch(Find("Paw"), Find(hung));
            // Hung items are expected to fall once touched: gravity on, no longer kinematic.
            Assert.True(Find(hung).GetComponent<Rigidbody>().useGravity);
            Assert.False(Find(hung).GetComponent<Rigidbody>().isKinematic);
        }
    }

    [Fact]
    public void PhoneAddsTimeOnceAndPianosPlay()
    {
        Host.LoadScene("House");
        Host.Touch(Find("Player"), Find("Phone"));
        Host.Touch(Find("Player"), Find("Phone"));
        Host.Run(1);
        // 60 + 20 - 1 = 79, so the phone's extra 20 seconds are expected once despite two touches.
        Assert.Equal("79", TextOf("Countdown"));
        Assert.Contains("Sound MuffledTalking", output.ToString());
        Host.LoadScene("Apartment");
        Host.Touch(Find("Player"), Find("Piano"));
        Host.Touch(Find("Player"), Find("Piano"));
        // Two touches of the same piano give 20, so each piano is expected to score only once.
        Assert.Equal("Score : 20", TextOf("Score"));
        Assert.NotNull(Find("Icon 4"));
        Host.Touch(Find("Player"), Find("Piano (1)"));
        Host.Touch(Find("Player"), Find("Piano (1)"));
        // Splitting on the text gives one more part than there are matches, so 2 means two
        // PianoKeys sounds over four touches: one per piano.
        Assert.Equal(2, output.ToString().Split("Sound PianoKeys").Length - 1);
    }

    [Fact]
    public void CatMovesWithKeysAndMouseButNotWhilePaused()
    {
        Host.LoadScene("House");
        Transform player = Find("Player").transform;
        Host.Hold("Vertical", 1);
        Host.Run(1);
        Host.Hold("Vertical", 0);
        // Holding Vertical at 1 for one second is expected to move the cat 5 units, so 5 units a
        // second.
        Assert.Equal(5, player.position.z, 3);
        Host.Hold("Mouse X", 1);
        Host.Run(0.5f);
        // Mouse X at 1 for half a second turning 30 degrees means 60 degrees a second.
        Assert.Equal(30, player.rotation.eulerAngles.y, 2);
        Press(KeyCode.Escape);
        Quaternion paused = player.rotation;
        Host.Run(1);
        // Rotation is compared exactly, so any turn while paused, however small, fails.
        Assert.Equal(paused, player.rotation);
    }

    [Fact]
    public void BreakablesShatterAndMenuDecorationsPlay()
    {
        Host.LoadScene("House");
        Land("Vase");
        // The vase is expected to be swapped for its fractured copy only after a further frame.
        Host.Frame();
        Assert.Null(Find("Vase"));
        Assert.NotNull(Find("Vase fractured(Clone)"));
        Host.Run(4);
        Assert.Null(Find("Vase fractured(Clone)"));
        Host.LoadScene("MainMenu");
        Host.Run(0.5f);
        Quaternion statue = Find("Cat Statue").transform.rotation;
        Host.Run(0.5f);
        Assert.Equal(30, Find("Clock").transform.rotation.eulerAngles.z, 1);
        // The statue is expected to keep turning between 0.5 and 1 second on the menu.
        Assert.NotEqual(statue, Find("Cat Statue").transform.rotation);
        Assert.All(new[] { "Paw (1)", "Paw (2)", "Paw (3)" }, paw => Assert.Contains("DoAnimation", Find(paw).GetComponent<Animator>().triggers));
        new GameObject("Shelf").AddComponent<SequenceAnimator>();
        // Run on another task with a five second limit, so a frame that never returns fails this
        // test instead of hanging the whole run.
        Assert.True(Task.Run(Host.Frame).Wait(5000), "a sequence with no animators holds the frame");
    }
}
