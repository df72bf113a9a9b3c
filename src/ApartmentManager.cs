using UnityEngine;
using UnityEngine.UI;

/* This script will be attached to the MainGame -> Apartment Manager.
*  The objective will be called from the singleton SceneManage to update the objective that the player views.
*  This objective will be concerned about deleting a specific object. 
*/
public class ApartmentManager : MonoBehaviour
{
    public static BonusObjective objective;
    // Start is called before the first frame update
    void Start()
    {
        string[] Objective1Names = { "toy", "lavalamp", "decorationalBowl" };
        string Objective2Name = "book";
        int Objective2Current = 0;
        int Objective2Max = 30;
        string Objective3Name = "Pillow";
        int Objective3Current = 0;
        int Objective3Max = 6;
        bool Objective4 = false;
        string Objective4Name = "Piano";

        // Targets: the three named items, 30 books, 6 pillows, and the piano.
        objective = new BonusObjective(Objective1Names, Objective2Name, Objective2Current, Objective2Max, Objective3Name, Objective3Current, Objective3Max, Objective4, Objective4Name);

        // Published to SceneManage so the floor and piano scripts update this instance. All four
        // panels are drawn at start.
        SceneManage.objective = objective;
        UIManager.UpdateObjectives(1,objective);
        UIManager.UpdateObjectives(2,objective);
        UIManager.UpdateObjectives(3,objective);
        UIManager.UpdateObjectives(4,objective);

    }
}
