using UnityEngine;


/* Stores general data about the game. This information is saved using the GameDataManager class.
*  The game saves the cat stats that are locked in general and also the scores in each of the levels.
*/
[System.Serializable]
public class GameData
{
    //Stats for the cats if unlocked or not.
    public bool[] cats = new bool[] {true, false, false, false};
    /// <summary>
    /// One best score per level, indexed by SceneManage.sceneIndex, which must be 0 to 2.
    /// </summary>
    public int[] score = new int[3];
    /// <summary>
    /// Stores the passed array by reference. A fresh save starts with only cat 0 unlocked.
    /// </summary>
    public void setCats(bool[] input)
    {
        this.cats = input;
    }
    public void setCats(bool input, int index)
    {
        // Index must be 0 to 3. Out of range throws.
        this.cats[index] = input;
    }
    public void setScore(int[] input)
    {
        this.score = input;
    }
    public void setScore(int x, int index)
    {
        this.score[index] = x;
    }

    public bool[] getCats()
    {
        return this.cats;
    }
    public bool getCats(int index)
    {
        return this.cats[index];
    }
    public int[] getScore()
    {
        return this.score;
    }
    public int getScore(int index)
    {
        return this.score[index];
    }
}
// 0 = cupa
// 1 = poli
// 2 = cici
// 3 = boki
