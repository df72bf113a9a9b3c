using UnityEngine;

/* This script is used as a singleton to check to see if we have unlocked any cats for each level
*/
public class GameDataManager : MonoBehaviour
{
    private static string saveFile;
    // Start is called before the first frame update
    void Start()
    {

    }

    /// <summary>
    /// Reads the file on every call. A missing file returns defaults with only the first cat
    /// unlocked.
    /// </summary>
    public static GameData readFile()
    {
        
        saveFile = Application.persistentDataPath + "/gamedata.json";
        if (System.IO.File.Exists(saveFile))
        {
            var saveString = System.IO.File.ReadAllText(saveFile);
            print(saveString);
            print(JsonUtility.FromJson<GameData>(saveString));
            return JsonUtility.FromJson<GameData>(saveString);
        }
        else
        {
            print("not exist");
            return new GameData();
            
        }
        
    }
    /// <summary>
    /// Overwrites the whole file, so callers read, change one field, then write everything back.
    /// </summary>
    public static void writeFile(GameData gameData)
    {
        string json = JsonUtility.ToJson(gameData);
        saveFile = Application.persistentDataPath + "/gamedata.json";
        print (saveFile);
        System.IO.File.WriteAllText(saveFile, json);
    }
}
