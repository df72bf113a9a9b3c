/*
 * Runs one level. Awake paints the paw with the selected cat's material. Start begins the
 * countdown coroutine and unpauses, and Update toggles pause on Escape. When the countdown ends,
 * the score screen records a best score and shows the results. The static countDownTime lets Phone
 * add time mid-round, and the static objective is filled by the level's manager and read by
 * FloorCollision and Piano. Pausing sets Time.timeScale to 0, which also halts the countdown's
 * WaitForSeconds.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/* This script acts as the general manager for a scene. 
*  The two main jobs include a countdown timer and a pause screen. 
*/
public class SceneManage : MonoBehaviour
{

    public string newLevel = "MainMenu";
    public Camera mainCamera;
    public Camera secondCamera;
    /// <summary>
    /// Static so other scripts can extend the round. CountDownTimer reads it each second, so added
    /// time takes effect on the next tick.
    /// </summary>
    public static float countDownTime;
    public float countDownTimeSet;
    [SerializeField] private GameObject Player;
    [SerializeField] private GameObject Paw;
    [SerializeField] private Material Cupa;
    [SerializeField] private Material Poli;
    [SerializeField] private Material Cici;
    [SerializeField] private Material Boki;
    [SerializeField] private GameObject UIEndScreen;
    [SerializeField] private GameObject GameUI;
    public Text countDownDisplay;
    public Image countDownImage;
    [SerializeField] private Text ScoreResult;
    [SerializeField] private Text ScoreResultMax;

    /// <summary>
    /// Index into GameData.score for this level. It must be 0 to 2 because that array has three
    /// entries.
    /// </summary>
    [SerializeField] private int sceneIndex;
    [SerializeField] private GameObject pauseScreen; 
    private bool isPaused;
    public static BonusObjective objective;
    void Awake()
    {
        // Runs in Awake so the paw has its material before the first frame. Any value outside the
        // four cats falls back to Cupa.
        switch(StateNameController.player)
        {
            case StateNameController.Player.Cupa:
                Paw.GetComponent<MeshRenderer>().material = Cupa;
                break;
            case StateNameController.Player.Poli:
                Paw.GetComponent<MeshRenderer>().material = Poli;
                break;
            case StateNameController.Player.Cici:
                Paw.GetComponent<MeshRenderer>().material = Cici;
                break;
            case StateNameController.Player.Boki:
                Paw.GetComponent<MeshRenderer>().material = Boki;
                break;
            default:
                Paw.GetComponent<MeshRenderer>().material = Cupa;
                break;
        }

    }
    // Start is called before the first frame update
    void Start()
    {
        
        StartCoroutine(CountDownTimer());
        Player.GetComponent<PlayerController>().enabled = true;
        Cursor.lockState = CursorLockMode.Locked;
        Cursor.visible = false;
        // Play also resets Time.timeScale to 1 and hides the pause screen, so a level entered
        // while time was frozen still runs.
        Play();

    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            if (isPaused)
            {
                
                Play();
            }
            else
            {
                
                Pause();
            }
        }
    }

    private void Pause()
    {
        Cursor.lockState = CursorLockMode.None;
        Cursor.visible = true;
        Time.timeScale = 0;
        isPaused = true;
        pauseScreen.SetActive(true);
        Player.GetComponent<PlayerController>().enabled = false;
    }

    private void Play()
    {
        Cursor.lockState = CursorLockMode.Locked;
        Cursor.visible = false;
        Time.timeScale = 1;
        isPaused = false;
        pauseScreen.SetActive(false);
        Player.GetComponent<PlayerController>().enabled = true;
    }
    private void ScoreScreen()
    {
        GameData gameData = GameDataManager.readFile();

        // Only a higher score is written back, so the save keeps the best per level. A tie shows
        // the old max.
        if(FloorCollision.gameScore > gameData.getScore(sceneIndex))
        {
            gameData.setScore(FloorCollision.gameScore, sceneIndex);
            GameDataManager.writeFile(gameData);
            ScoreResultMax.text = "NEW Max score : " + gameData.getScore(sceneIndex).ToString();
        }
        else
        {
            ScoreResultMax.text = "Max score : " + gameData.getScore(sceneIndex).ToString();
        }
        secondCamera.enabled = true;
        mainCamera.enabled = false;
        GameUI.SetActive(false);
        Player.SetActive(false);
        ScoreResult.text = "Score : " + FloorCollision.gameScore.ToString();
        UIEndScreen.SetActive(true);
        Cursor.lockState = CursorLockMode.None;
        Cursor.visible = true;

    }
    public IEnumerator CountDownTimer()
    {
        countDownTime = countDownTimeSet;
        float startTime = countDownTime;
        while (countDownTime > 0)
        {
            countDownDisplay.text = countDownTime.ToString();
            // InverseLerp clamps to 0 to 1, so time added beyond the start value shows a full bar.
            // Example: a start of 60 with 45 left gives 0.75.
            countDownImage.fillAmount = Mathf.InverseLerp(0f, startTime,countDownTime);
            yield return new WaitForSeconds(1.0f);
            countDownTime= countDownTime - 1;
            // This is an exact match: the colour turns red when the count reaches 30 by
            // whole-second steps, for example after 30 ticks when starting from 60.
            if (countDownTime == 30)
            {
                countDownDisplay.color = Color.red;
                countDownImage.color = Color.red;
            }
        }

        // The loop exits once the count is 0 or below. The bar then shows empty, and after one
        // more second the score screen appears.
        countDownDisplay.color = Color.white;
        countDownImage.color = Color.white;
        countDownDisplay.text = "END";
        countDownImage.fillAmount = Mathf.InverseLerp(0f, startTime,countDownTime);
        yield return new WaitForSeconds(1.0f);
        ScoreScreen();
    }
}
