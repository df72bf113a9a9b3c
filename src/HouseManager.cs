using UnityEngine;
using UnityEngine.UI;

/* This script will be attached to the MainGame -> House Manager.
*  The objective will be called from the singleton SceneManage to update the objective that the player views.
*  This objective is unique to this scene, but is designed to look like the other objectives in the other scenes.
*/
public class HouseManager : MonoBehaviour
{
    public static BonusObjective objective;
    // Start is called before the first frame update
    void Start()
    {
        string[] Objective1Names = { "pizza", "mouse", "bowl" };
        string Objective2Name = "Book";
        int Objective2Current = 0;
        int Objective2Max = 10;
        string Objective3Name = "Plant";
        int Objective3Current = 0;
        int Objective3Max = 10;
        bool Objective4 = false;
        string Objective4Name = "Phone";

        // Targets: the three named items, 10 books, 10 plants, and the phone.
        objective = new BonusObjective(Objective1Names, Objective2Name, Objective2Current, Objective2Max, Objective3Name, Objective3Current, Objective3Max, Objective4, Objective4Name);

        // Published to SceneManage so the floor script updates this instance. All four panels are
        // drawn at start.
        SceneManage.objective = objective;
        UIManager.UpdateObjectives(1,objective);
        UIManager.UpdateObjectives(2,objective);
        UIManager.UpdateObjectives(3,objective);
        UIManager.UpdateObjectives(4,objective);


    }

}
