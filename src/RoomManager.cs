using UnityEngine;
using UnityEngine.UI;

/* This script will be attached to the MainGame -> Room Manager.
*  The objective will be called from the singleton SceneManage to update the objective that the player views.
*/
public class RoomManager : MonoBehaviour
{
    public static BonusObjective objective;
    // Start is called before the first frame update
    void Start()
    {
        string[] Objective1Names = { "trophy", "laptop", "toy" };
        string Objective2Name = "shirt";
        int Objective2Current = 0;
        int Objective2Max = 4;
        string Objective3Name = "candle";
        int Objective3Current = 0;
        int Objective3Max = 4;

        // Three-objective form with 4 shirts and 4 candles. The fourth panel is never refreshed.
        objective = new BonusObjective(Objective1Names, Objective2Name, Objective2Current, Objective2Max, Objective3Name, Objective3Current, Objective3Max);

        SceneManage.objective = objective;
        UIManager.UpdateObjectives(1,objective);
        UIManager.UpdateObjectives(2,objective);
        UIManager.UpdateObjectives(3,objective);


    }

}
