/*
 * Keeps one level's progress on four bonus goals: three named items to drop (objective 1), two
 * topple counters (objectives 2 and 3) and one flag (objective 4). A level manager builds it in
 * Start and stores it in SceneManage.objective. FloorCollision and Piano then mark or increment
 * goals as things land or are hit, and UIManager reads the getters to redraw. Finishing a counter
 * also adds points to FloorCollision.gameScore and refreshes the score text.
 */
using UnityEngine;
using UnityEngine.UI;

/* The bonus objective is updated everytime an object hit the floor in a level. 
*  There are four objectives. 
*  1. has index of boolean. The index point to the top three objects that you need to topple. 
*  2. set the a name for the name of the object and the amount you need topple.
*  3. Same as above.
*  4. has a name for the object and a flag that is set once it is reached. 
*/
public class BonusObjective
{
    /// <summary>
    /// Objective 2 counter. The IsDone flag latches so the bonus is paid only once.
    /// </summary>
    string Objective2Name;
    int Objective2Current;
    int Objective2Max;
    bool Objective2IsDone;

    string Objective3Name;
    int Objective3Current;
    int Objective3Max;
    bool Objective3IsDone;

    /// <summary>
    /// Objective 4 is a plain flag with no count. Piano and FloorCollision set it directly.
    /// </summary>
    bool Objective4;
    string Objective4Name;

    /// <summary>
    /// Slot i of Objective1 is the done flag for Objective1Names[i]. UIManager shows slots 0 to 2.
    /// </summary>
    bool[] Objective1 = new bool[3];
    string[] Objective1Names = new string[3];
    /// <summary>
    /// The IsDone flags are not assigned here, so they keep their default false. The names array is
    /// kept by reference, so later setObjective1Names calls also change the caller's array.
    /// </summary>
    public BonusObjective(string[] Objective1Names, string Objective2Name, int Objective2Current, int Objective2Max, string Objective3Name, int Objective3Current, int Objective3Max, bool Objective4, string Objective4Name)
    {
        this.Objective1Names = Objective1Names;

        this.Objective2Name = Objective2Name;
        this.Objective2Current = Objective2Current;
        this.Objective2Max = Objective2Max;

        this.Objective3Name = Objective3Name;
        this.Objective3Current = Objective3Current;
        this.Objective3Max = Objective3Max;

        this.Objective4 = Objective4;
        this.Objective4Name = Objective4Name;
    }
    /// <summary>
    /// Overload for levels with no objective 4, such as RoomManager's: the flag starts false and
    /// its name blank.
    /// </summary>
    public BonusObjective(string[] Objective1Names, string Objective2Name, int Objective2Current, int Objective2Max, string Objective3Name, int Objective3Current, int Objective3Max)
    {
        this.Objective1Names = Objective1Names;

        this.Objective2Name = Objective2Name;
        this.Objective2Current = Objective2Current;
        this.Objective2Max = Objective2Max;
        this.Objective2IsDone = false;

        this.Objective3Name = Objective3Name;
        this.Objective3Current = Objective3Current;
        this.Objective3Max = Objective3Max;
        this.Objective3IsDone = false;

        this.Objective4 = false;
        this.Objective4Name = "";
    }
    public void incrementObjective2()
    {
        // Once done, further calls change nothing, so the counter stops at the max. Example with
        // Apartment's max of 30: the 30th call makes Current 30, which meets the max, so the goal
        // closes and 10 points are added.
        if (!this.Objective2IsDone)
        {
            this.Objective2Current += 1;
            // Using >= also closes the goal on the next call if the max was set at or below the
            // current count.
            if (this.Objective2Current >= this.Objective2Max)
            {
                this.Objective2IsDone = true;
                UIManager.BonusObjectiveDone(2);
                FloorCollision.gameScore += 10;
                UIManager.UpdateScore(FloorCollision.gameScore);
            }
        }
        
    }
    public void incrementObjective3()
    {
        // Same as objective 2 but worth 20 points. With House's max of 10, the 10th plant closes
        // it.
        if (!this.Objective3IsDone)
        {
            this.Objective3Current += 1;
            if (this.Objective3Current >= this.Objective3Max)
            {
                this.Objective3IsDone = true;
                UIManager.BonusObjectiveDone(3);
                FloorCollision.gameScore += 20;
                UIManager.UpdateScore(FloorCollision.gameScore);
            }
        }
        
    }
    /// <summary>
    /// Marks the first slot, checked in order 0 to 2, whose configured name the given name
    /// contains, as FloorCollision tests it. If no slot matches, nothing changes.
    /// </summary>
    public void setObjective1(string name)
    {
        if (name.Contains(this.Objective1Names[0]))
        {
            this.Objective1[0] = true;
        }
        else if (name.Contains(this.Objective1Names[1]))
        {
            this.Objective1[1] = true;
        }
        else if (name.Contains(this.Objective1Names[2]))
        {
            this.Objective1[2] = true;
        }
    }
    /// <summary>
    /// The index must be 0 to 2; anything else throws IndexOutOfRangeException.
    /// </summary>
    public void setObjective1(int index, bool x)
    {
        this.Objective1[index] = x;
    }
    public void setObjective1Names(int index, string x)
    {
        this.Objective1Names[index] = x;
    }
    public void setObjective2Name(string x)
    {
        this.Objective2Name = x;
    }
    /// <summary>
    /// Setting the count directly skips the done check, so no bonus is paid even at the max. Only
    /// incrementObjective2 pays it.
    /// </summary>
    public void setObjective2Current(int x)
    {
        this.Objective2Current = x;
    }
    public void setObjective2Max(int x)
    {
        this.Objective2Max = x;
    }
    public void setObjective3Name(string x)
    {
        this.Objective3Name = x;
    }
    public void setObjective3Current(int x)
    {
        this.Objective3Current = x;
    }
    public void setObjective3Max(int x)
    {
        this.Objective3Max = x;
    }
    public void setObjective4(bool x)
    {
        this.Objective4 = x;
    }
    public void setObjective4Name(string x)
    {
        this.Objective4Name = x;
    }

    public bool getObjective1(int index)
    {
        return this.Objective1[index];
    }
    public string[] getObjective1Names()
    {
        return this.Objective1Names;
    }
    public string getObjective1Names(int index)
    {
        return this.Objective1Names[index];
    }
    public string getObjective2Name()
    {
        return this.Objective2Name;
    }
    public int getObjective2Current()
    {
        return this.Objective2Current;
    }
    public int getObjective2Max()
    {
        return this.Objective2Max;
    }
    public string getObjective3Name()
    {
        return this.Objective3Name;
    }
    public int getObjective3Current()
    {
        return this.Objective3Current;
    }
    public int getObjective3Max()
    {
        return this.Objective3Max;
    }
    public bool getObjective4()
    {
        return this.Objective4;
    }
    public string getObjective4Name()
    {
        return this.Objective4Name;
    }
}
