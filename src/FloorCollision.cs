using UnityEngine;
using System.Linq;
using UnityEngine.UI;

/* This script looks for any collision on the floor.
*  The floor is an object positioned at the bottom of the scene.
*  Any object that enters the floor will activate this function. 
*  If an object is labeled as an "Object" two things will happen.
*  Sparks will activate for two seconds.
*  The object in play will not be counted in the objective. 
*  However if the object is "Objective" two things will happen. 
*  Stars will activate for two seconds.
*  The objective specific to the scene will be probed to see if the object that entered this collision matches any criteria.
*/
public class FloorCollision : MonoBehaviour
{
    [SerializeField] private ParticleSystem _sparks;
    [SerializeField] private ParticleSystem _stars;
    [SerializeField] private Text _scoreText;
    /// <summary>
    /// Static so BonusObjective, Piano and SceneManage share one running score. It resets when the
    /// floor starts.
    /// </summary>
    public static int gameScore;

    private void Start()
    {
        gameScore = 0;
    }
    private void OnTriggerEnter(Collider other)
    {
        
        // A null reference while handling a collision is logged and that collision is dropped.
        try
        {
            switch (other.gameObject.tag)
            {
                // HandleObject retags the object to Dropped, so each object scores only on its
                // first floor contact.
                case "Object":
                    AudioManager.Play("Thud");
                    other = HandleObject(other);
                    break;
                // Frames unlock their cat before scoring and play no thud.
                case "Frame":
                    UnlockPlayer(other);
                    other = HandleObject(other);
                    break;
                case "Objective":
                    AudioManager.Play("Thud");
                    other = HandleObject(other);
                    // Runs after scoring, so the base point is given even when no goal matches.
                    UpdateObjective(other);
                    break;
            }

        }
        catch (System.NullReferenceException e)
        {
            Debug.Log(e + ": Null expection on collision");
        }

    }

    private void UpdateObjective(Collider other)
    {
        // Goals are checked in order, and an object matching several counts only for the first.
        if (SceneManage.objective.getObjective1Names().Any(s => other.name.Contains(s)))
        {
            SceneManage.objective.setObjective1(other.name);
            UIManager.UpdateObjectives(1, SceneManage.objective);
        }
        else if (other.gameObject.name.Contains(SceneManage.objective.getObjective2Name()))
        {
            SceneManage.objective.incrementObjective2();
            UIManager.UpdateObjectives(2, SceneManage.objective);
        } 
        else if (other.gameObject.name.Contains(SceneManage.objective.getObjective3Name()))
        {
            SceneManage.objective.incrementObjective3();
            UIManager.UpdateObjectives(3, SceneManage.objective);
        }
        else if (other.gameObject.name.Contains(SceneManage.objective.getObjective4Name()))
        {
            SceneManage.objective.setObjective4(true);
            UIManager.UpdateObjectives(4, SceneManage.objective);
        }
    }
    /// <summary>
    /// Adds one point and spawns stars for objectives or sparks otherwise, scheduling Destroy on
    /// the effect's object after 2 seconds.
    /// </summary>
    private Collider HandleObject(Collider other)
    {
        gameScore += 1;
        UIManager.UpdateScore(gameScore);
        if (other.tag == "Objective")
        {
            ParticleSystem effect = Instantiate(_stars, other.gameObject.transform.position, other.gameObject.transform.rotation);
            effect.Play();
            Destroy(effect.gameObject, 2);
        }
        else
        {
            ParticleSystem effect = Instantiate(_sparks, other.gameObject.transform.position, other.gameObject.transform.rotation);
            effect.Play();
            Destroy(effect.gameObject, 2);
        }
        // Retagging keeps the same object from scoring twice.
        other.gameObject.tag = "Dropped";
        return other;
    }
    /// <summary>
    /// Reads and rewrites the save on every frame landing. The name minus "frame" must equal a cat
    /// name exactly, so "Cupaframe" unlocks slot 0. Other names write the file back unchanged.
    /// </summary>
    private void UnlockPlayer(Collider other) 
    {
        var gameData = GameDataManager.readFile();
        string input = other.name.Replace("frame","");
        switch(input)
        {

            case "Cupa":
                print("Frame cupa");
                gameData.setCats(true, 0);
                break;
            case "Poli":
                print("Frame Poli");
                gameData.setCats(true, 1);
                break;
            case "Cici":
                print("Frame Cici");
                gameData.setCats(true, 2);
                break;
            case "Boki":
                print("Frame Boki");
                gameData.setCats(true, 3);
                break;
        }
        GameDataManager.writeFile(gameData);

    }
}
