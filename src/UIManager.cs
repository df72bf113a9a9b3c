using UnityEngine;
using UnityEngine.UI;

/* This script is attached to each levels. This script attaches to the Text or image of each "section".
*  The script is used to update the text or to update the image to reflect any changes that is produce by the child scripts which are attached individual manager
*  This file is just a simple script that recieves the information and updates the text and the images. 
*/
public class UIManager : MonoBehaviour
{
    [SerializeField] private Text _scoreTextSet;
    [SerializeField] private Text _objective1TextSet;
    [SerializeField] private Text _objective2TextSet;
    [SerializeField] private Text _objective3TextSet;
    [SerializeField] private Text _objective4TextSet;
    [SerializeField] private Text _objective2DoneTextSet;
    [SerializeField] private Text _objective3DoneTextSet;

    /// <summary>
    /// Static copies let other scripts update the UI without a reference. Awake fills them, so it
    /// must run before any update, and the last UIManager to wake wins.
    /// </summary>
    public static Text _scoreText, _objective1Text;
    public static Text _objective2Text, _objective3Text, _objective4Text, _objective2DoneText, _objective3DoneText;

    [SerializeField] private GameObject _objective1Image1Set;
    [SerializeField] private GameObject _objective1Image2Set;
    [SerializeField] private GameObject _objective1Image3Set;
    [SerializeField] private GameObject _objective1Image4Set;
    public static GameObject _objective1Image1;
    public static GameObject _objective1Image2;
    public static GameObject _objective1Image3;
    public static GameObject _objective1Image4;
    private void Awake() {
        _scoreText = _scoreTextSet;
        _objective1Text = _objective1TextSet;
        _objective2Text = _objective2TextSet;
        _objective3Text = _objective3TextSet;
        _objective4Text = _objective4TextSet;
        _objective2DoneText = _objective2DoneTextSet;
        _objective3DoneText = _objective3DoneTextSet;

        _objective1Image1 = _objective1Image1Set;
        _objective1Image2 = _objective1Image2Set;
        _objective1Image3 = _objective1Image3Set;
        _objective1Image4 = _objective1Image4Set;
    }

    public static void UpdateScore(int gameScore)
    {
        _scoreText.text = "Score : " + gameScore.ToString(); 
    }
   
    /// <summary>
    /// Destroy removes the Text component after 4 seconds. BonusObjective calls this at most once
    /// per objective.
    /// </summary>
    public static void BonusObjectiveDone(int objectiveIndex)
    {
        if (objectiveIndex == 2)
        {
            _objective2DoneText.gameObject.SetActive(true);
            Destroy(_objective2DoneText, 4);
        }
        else if (objectiveIndex == 3)
        {
            _objective3DoneText.gameObject.SetActive(true);
            Destroy(_objective3DoneText, 4);
        }
    }

    /// <summary>
    /// 1 toggles the three target icons, 2 and 3 write counters such as "Topple : 3 / 10", and 4
    /// toggles the fourth icon. Other indices do nothing.
    /// </summary>
    public static void UpdateObjectives(int objectiveIndex, BonusObjective objective)
    {
        if (objectiveIndex == 1)
        {
            _objective1Image1.SetActive(objective.getObjective1(0));
            _objective1Image2.SetActive(objective.getObjective1(1));
            _objective1Image3.SetActive(objective.getObjective1(2));

        }
        else if (objectiveIndex == 2)
        {
            _objective2Text.text = "Topple : "+ objective.getObjective2Current().ToString() +" / " + objective.getObjective2Max().ToString(); 
        }
        else if (objectiveIndex == 3)
        {
            _objective3Text.text = "Topple : " + objective.getObjective3Current().ToString() +" / " + objective.getObjective3Max().ToString(); 
        }
        else if (objectiveIndex == 4)
        {
            // The fourth objective uses the fourth icon of the Objective1 image group.
            _objective1Image4.SetActive(objective.getObjective4());

        }
    }





}
