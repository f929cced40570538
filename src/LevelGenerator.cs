/*
 * Lays out an endless track of pooled rocks, gems, obstacles and checkpoints along the local z
 * axis of levelHolder, one set per GenerateGroup call. The set counter runs 1 to 6 once and then 2
 * to 6 over and over. GenerateSet splits each set's rocks into a static run, placed by
 * GenerateStaticSet with obstacles and gems at stored slot indices, and a continuous run placed by
 * GenerateContinousSet. Every rock and checkpoint goes 4 units past the shared prevDistance cursor
 * and moves it forward, so the calls must happen in placement order. Rock movement comes from
 * SetBehaviour, which rolls the shared rand field, lets quota helpers bend it against running
 * counters and writes the result onto the rock's RockBehaviour, while GenerateObstacle picks
 * obstacle types by level.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Needs levelHolder set in the Inspector and an active scene object named PoolManager that carries
/// an ObjectPool component, because Start and every placement depend on both. Apart from the two
/// flags Start clears, no method here resets the generation state. The z cursor, the quota counters
/// and the gem and obstacle slot lists therefore carry over from set to set for the life of the
/// component.
/// </summary>
public class LevelGenerator : MonoBehaviour
{
    /// <summary>
    /// Static handle to the running generator. It is assigned in Start rather than Awake, so it
    /// stays unset until this component's Start has run. A second LevelGenerator would overwrite it
    /// with whichever one started last.
    /// </summary>
    public static LevelGenerator instance;

    private int numberOfRules = 4;      //total Rules count
    /// <summary>
    /// Starts at 1 and goes up each time setCount reaches 6. Set 6 puts setCount back to 1, so this
    /// happens once per pass through the set cycle. It is handed to GenerateSet as gCount.
    /// </summary>
    private int groupCount = 1;

    /// <summary>
    /// Total rocks in the set being built, computed in GenerateGroup as the checkpoint number times
    /// 5. GenerateSet splits it into the static count and a remainder for the continuous run.
    /// </summary>
    private int numberOfRocks;

    private int staticRocksCount;       //count of static rocks
    /// <summary>
    /// Equals numberOfRocks minus staticRocksCount and can go negative. For example, checkpoint 2
    /// gives 10 rocks against 15 static rocks in set 1, which leaves -5 here, and the for loop in
    /// GenerateContinousSet then runs zero times.
    /// </summary>
    private int continousRockCount;     //count of changable rocks
    /// <summary>
    /// GenerateGroup increments this before each set. It is 0 until the first call, so set 1 is
    /// built exactly once, and set 6 puts it back to 1 so the following calls run 2, 3, 4, 5, 6
    /// again. Both placement loops read it to treat set 1 specially.
    /// </summary>
    private int setCount;               //set Number
    private int obstaclesCount;         //number of obstacles in the set
    private int wallRocksCount;
     /// <summary>
     /// Static-rock slots that receive an obstacle. ObstracleRandom fills the list once with values
     /// 3 to 24, and every later static set reuses it, so the same slot numbers repeat set after
     /// set. Duplicate values are allowed.
     /// </summary>
     private List<int> ObstaclesList = new List<int>(); //position of obstacles
     /// <summary>
     /// Static-rock slots that receive a gem. The list is filled once with 9 to 14 values in the
     /// range 3 to 24 and reused for every static set, and a value is compared with the rock index
     /// directly.
     /// </summary>
     private List<int> GemsList = new List<int>();   //position of gems
    /// <summary>
    /// Both level fields are refreshed from PlayerPrefs in Start, GenerateStaticSet and
    /// GenerateObstacle. GetObstacleBasedOnRule reads selectedLvl without refreshing it, so it
    /// relies on GenerateObstacle having refreshed it just before.
    /// </summary>
    public int levelNumber;
    public int selectedLvl;
    private int randomNumber;
    private int NoOfRocks;
    private int SelRand;
    private int rand_1_Count;
    private int rand_2_Count;
    private int rand_3_Count;
    /// <summary>
    /// Quota counters for SetBehaviour. Each movement branch bumps one of the three, and
    /// SpawnRockDecider, Spwan3RockDecider and ControlRandNumber compare them with per-rule limits
    /// to bend the next roll. They add up over every rock this component configures, across sets
    /// and rules. A rock that its caller later forces to Movement.None stays counted under the
    /// branch SetBehaviour first chose.
    /// </summary>
    public int SpawnRocksCount1;
    public int SpawnRocksCount2;
    public int SpawnRocksCount3;
    /// <summary>
    /// Shared roll from 0 to 99, drawn at the top of SetBehaviour. The quota helpers may overwrite
    /// it, the branch in SetBehaviour reads it, and setObstacleBehaviour reuses whatever value the
    /// most recent rock left here.
    /// </summary>
    private int rand;
    private int randomObstacle;
     private int obstacleCount;
    /// <summary>
    /// Makes the very first rock this component configures static, whatever its rule. Start clears
    /// it and the first SetBehaviour call sets it.
    /// </summary>
    private bool isFirstRockStatic;
    /// <summary>
    /// Guards the one-time fill of GemsList and ObstaclesList inside GenerateStaticSet. Once it is
    /// true, the lists are not refilled for this component.
    /// </summary>
    private bool oneTimeObstacleCountl;
    /// <summary>
    /// Only GenerateStaticSet adds to this list. Continuous rocks, checkpoints, gems and obstacles
    /// are not recorded here.
    /// </summary>
    public List<GameObject> SpawnedRockList = new List<GameObject>();
    private GameObject currentRock;
    private int i;
    private int j;


    /// <summary>
    /// Parent of every placed object. All positions in this class are local to it, so moving
    /// levelHolder moves the whole generated track.
    /// </summary>
    [SerializeField] private Transform levelHolder;

    /// <summary>
    /// z cursor for the last rock or checkpoint placed. Each rock and checkpoint goes 4 units
    /// beyond it and then moves it forward, while gems and obstacles are placed relative to it
    /// without moving it. It starts at 0, so the first rock lands at z 4.
    /// </summary>
    private float prevDistance;

    private List<RockBehaviour> rockBehaviourList;

    private ObjectPool poolScript;

    /// <summary>
    /// Outer z bound for movement ranges, set in Start. The MoveZ, diagonal and looping-square
    /// branches all build their z limits from it.
    /// </summary>
    private float safeZValue;
    /// <summary>
    /// Set once the first static rock of set 1 has been centred. Together with the setCount == 1
    /// test, it limits that placement to a single rock.
    /// </summary>
    private bool firstRock;
    /// <summary>
    /// Holds the component of the object most recently configured by SetBehaviour or
    /// setObstacleBehaviour. Callers read it right after GetRockBasedOnRule to override a rock's
    /// movement, so any call in between that configures another object would redirect that override
    /// to the wrong object.
    /// </summary>
    private RockBehaviour rockBehaviour;




    /// <summary>
    /// Must run before the first GenerateGroup call, because it finds the pool, resets the
    /// first-rock and one-time-list flags and caches the level numbers. GameObject.Find returns
    /// only active objects, and a null result makes the GetComponent call throw.
    /// </summary>
    void Start()
    {
        instance = this;
        oneTimeObstacleCountl = false;
        isFirstRockStatic = false;
        // PlayerPrefs.GetInt returns 0 for a missing key. Rule 0 has no case in SetBehaviour, so
        // an unset level leaves rock movement untouched.
        levelNumber = PlayerPrefs.GetInt("LevelNumber");
        selectedLvl = PlayerPrefs.GetInt("SelectedLevel");
        poolScript = GameObject.Find("PoolManager").GetComponent<ObjectPool>();
        rockBehaviourList = new List<RockBehaviour>();

        safeZValue = 0.79999995f;

        randomNumber = Random.Range(4,8);
    }

    /// <summary>
    /// Builds one more set ahead of the player, with currentCheckPoint scaling its size. Each call
    /// places every rock of the set at once, in z order after the previous set.
    /// </summary>
    public void GenerateGroup(int currentCheckPoint)
    {
        // setCount is the index of the set being built, not a rock count. Because set 6 resets it
        // to 1, this increment yields 2 on the call after a set 6.
        setCount++;     //calling function and setcount is number of Rocks in a NocksGroup

        // setCount is put back to 1 after set 6, so this test passes only when setCount is exactly
        // 6, which is once per cycle.
        if ((setCount % 6) == 0)    //every 6 sets one more group is counted
        {
            groupCount++;
        }

        // Example: checkpoint 4 gives 20 rocks, which set 2 splits into 10 static and 10
        // continuous.
        numberOfRocks = currentCheckPoint * 5;  //its achieved by prefabs count from unity


// generation is happening here
        GenerateSet(setCount, groupCount);      //generates the set based on which group it is
    }

    /// <summary>
    /// Only wCount 1 has an effect: it stores 5 in wallRocksCount and places one obstacle 6 units
    /// past prevDistance. Any other value leaves everything unchanged.
    /// </summary>
    void GenerateWallRocksCount(int wCount)
    {
        switch (wCount)
        {
            case 1:
                wallRocksCount = (5);
                GenerateObstacle();

                break;
        }
    }

    /// <summary>
    /// For OCount 1 this places one obstacle now and schedules five more at 1 to 5 seconds. Any
    /// other value does nothing.
    /// </summary>
    void GenerateObstsacleCount(int OCount)
    {
        switch (OCount)
        {
            case 1:
                obstaclesCount = (5);
                GenerateObstacle();
                // Invoke calls GenerateObstacle by name after the delay. Each delayed obstacle
                // therefore uses prevDistance and the level as they stand when it fires, not as
                // they are now. Renaming GenerateObstacle would break these calls without a
                // compile error.
                Invoke("GenerateObstacle", 1.0f);
                Invoke("GenerateObstacle", 2.0f);
                Invoke("GenerateObstacle", 3.0f);
                Invoke("GenerateObstacle", 4.0f);
                Invoke("GenerateObstacle", 5.0f);
                break;
        }
    }

    /// <summary>
    /// Builds one set. It chooses the static rock count for sCount and lets the continuous run fill
    /// the rest of numberOfRocks. It then places the static rocks, the continuous rocks and, for
    /// sets 1 and 6, a checkpoint, in that order, because each step continues from prevDistance.
    /// </summary>
    void GenerateSet(int sCount, int gCount)
    {
        // NoOfRocks is re-read from SelectedLevel on every set. Level 1 gives 15, levels 2 and 3
        // give 20, and every other value, including 0, gives 25. Only set 1 uses the result.
        if (PlayerPrefs.GetInt("SelectedLevel") == 1)
        {
            NoOfRocks = 15;
        }
        else if (PlayerPrefs.GetInt("SelectedLevel") == 2 || PlayerPrefs.GetInt("SelectedLevel") == 3)
        {
            NoOfRocks = 20;
        }
        else
        {
            NoOfRocks = 25;
        }

        // Sets 2 to 6 use fixed static counts of 10, 3, 2, 1 and 0, so later sets in a cycle rely
        // more on continuous rocks. Any sCount outside 1 to 6 places nothing.
        switch (sCount)
        {
            case 1:
                //select first group now.
                staticRocksCount = NoOfRocks;      //Number of static Rocks
                // Example: SelectedLevel 2 and checkpoint 6 give 30 rocks, 20 static and 10
                // continuous. In set 1 the continuous rocks are all centred and forced static by
                // GenerateContinousSet.
                continousRockCount = numberOfRocks - staticRocksCount;  //number of rocks = prefab rock count

                GenerateStaticSet();
                GenerateContinousSet();
                // The checkpoint takes the next slot after the last continuous rock and moves
                // prevDistance on by 4.
                GenerateCheckPoint();   //Checkpoint is the first set first rock.

                sCount = 1;

                break;
            case 2:
                // From set 2 on, NoOfRocks plays no part and the static counts are fixed whatever
                // the level.
                staticRocksCount = 10; //Number of static Rocks
                continousRockCount = numberOfRocks - staticRocksCount;  //number of rocks = prefab rock count

                GenerateStaticSet();
                GenerateContinousSet();
                break;
            case 3:
                staticRocksCount = 3; //Number of static Rocks
                continousRockCount = numberOfRocks - staticRocksCount;  //number of rocks = prefab rock count

                GenerateStaticSet();
                GenerateContinousSet();
                break;
                case 4:
                staticRocksCount = 2; //Number of static Rocks
                continousRockCount = numberOfRocks - staticRocksCount;  //number of rocks = prefab rock count

                GenerateStaticSet();
                GenerateContinousSet();
                break;
                case 5:
                staticRocksCount = 1; //Number of static Rocks
                continousRockCount = numberOfRocks - staticRocksCount;  //number of rocks = prefab rock count

                GenerateStaticSet();
                GenerateContinousSet();
                break;
            case 6:
                //Create checkpoint with one rock    
                staticRocksCount = 0; //6th set has 0 static rocks 
                // With no static rocks, the loop in GenerateStaticSet does not run. The one-time
                // slot-list fill, and any obstacles and gems, happen only in sets that have static
                // rocks.
                continousRockCount = numberOfRocks - staticRocksCount;  //number of rocks = prefab rock count

                GenerateStaticSet();
                GenerateContinousSet();
                // Set 6 ends with a checkpoint, and setCount then goes back to 1, so the next
                // increment in GenerateGroup starts the cycle at set 2 and set 1 is never built
                // again.
                GenerateCheckPoint();

                setCount = 1;   //set Count set to 1 
                break;
        }
    }

    /// <summary>
    /// Appends oCount slot values to ObstaclesList. The int overload of Random.Range excludes its
    /// upper bound, so each value is 3 to 24. The list is only appended to here, never cleared.
    /// </summary>
    void ObstracleRandom(int oCount)
    {
        for (int i = 0; i < oCount; i++)
        {
            ObstaclesList.Add(Random.Range(3, 25));
        }


    }
    /// <summary>
    /// Appends gCount gem slot values in the same 3 to 24 range. As with obstacles, the list only
    /// grows and is reused for every static set.
    /// </summary>
    void GemsRandom(int gCount)
    {
        for (int i = 0; i < gCount; i++)
        {
            GemsList.Add(Random.Range(3, 25));
        }


    }
    /// <summary>
    /// Places staticRocksCount rocks one after another, each 4 units past the last, using
    /// SelectedLevel as the movement rule. On its first run it also fills the gem and obstacle slot
    /// lists. For every rock it adds an obstacle or a gem when the rock's index matches a stored
    /// slot.
    /// </summary>
    void GenerateStaticSet()
    {
        // This refresh matters because GetObstacleBasedOnRule, reached from GenerateObstacle
        // inside this loop, reads selectedLvl.
        levelNumber = PlayerPrefs.GetInt("LevelNumber");
        selectedLvl = PlayerPrefs.GetInt("SelectedLevel");
        for (int i = 0; i < staticRocksCount; i++)  //all the static Rocks created.
        {
            
            // GetRockBasedOnRule also runs SetBehaviour. That call rolls rand, updates the quota
            // counters and leaves this rock's RockBehaviour in the rockBehaviour field for the
            // override below.
            GameObject rock = GetRockBasedOnRule(selectedLvl);    //lvl 1 means 1R
            SpawnedRockList.Add(rock);
            
            // Setting parent keeps the world position, so the localPosition assignments below are
            // what fix the rock in levelHolder space.
            rock.transform.parent = levelHolder;

            // Only the first static rock ever placed takes this branch. It is centred at z
            // prevDistance + 4, which is 4 on a fresh component, and the first SetBehaviour call
            // has already made it static.
            if (setCount == 1 && !firstRock)
            {
                firstRock = true;
                rock.transform.localPosition = new Vector3(0, 0, prevDistance + 4); //the first rock set is happened

            }
            else if (i == (staticRocksCount - 1))
            {
                // Whatever SetBehaviour chose, the last static rock of each set is centred and
                // made static, so every static run ends in the middle lane. This depends on
                // rockBehaviour still holding this rock's component, which is why the obstacle and
                // gem calls come after this step. With staticRocksCount 1, the single rock is also
                // the last one.
                rock.transform.localPosition = new Vector3(0, 0, prevDistance + 4);        //setting the rock position at the end of all staticrocks  , Facing the playerin the middle at all
                rockBehaviour.cuurMovement = RockBase.Movement.None;                        //last rock is getting generated

            }
            else
            {
                // The remaining static rocks go at the next z slot in a lane from GetRandomLane,
                // with x of 0, 3 or -3.
                rock.transform.localPosition = new Vector3(GetRandomLane(), 0,
                    prevDistance + 4);
            }

            // The cursor must move before the obstacle and gem checks. GenerateObstacle places
            // relative to prevDistance, so this order puts an obstacle 6 units beyond this rock
            // rather than beyond the previous one.
            prevDistance = rock.transform.localPosition.z;

                // This block runs in the first iteration of the first static set after Start and
                // never again. Gem and obstacle slot counts are therefore fixed per level for the
                // whole run.
                if (!oneTimeObstacleCountl)
                {
                   // Random.Range(9, 15) on ints yields between 9 and 14 gem slots.
                   GemsRandom(Random.Range(9,15));    
                    // Sets the obstacle slot count per SelectedLevel, from 3 up to 15 at level 36.
                    // Levels with no case here, such as 1 to 5, 17 to 19 and 26, get no obstacle
                    // slots, so the loop below never calls GenerateObstacle for them.
                    switch (selectedLvl)
                {
                    case 6:
                        ObstracleRandom(3);
                        break;
                    case 7:
                        ObstracleRandom(8);
                        break;
                    case 8:
                        ObstracleRandom(8);
                        break;
                    case 9:
                        ObstracleRandom(4);
                        break;
                    case 10:
                        ObstracleRandom(5);
                        break;
                    case 11:
                        ObstracleRandom(5);
                        break;
                    case 12:
                        ObstracleRandom(8);
                        break;
                    case 13:
                        ObstracleRandom(8);
                        break;
                    case 14:
                        ObstracleRandom(5);
                        break;
                    case 15:
                        ObstracleRandom(6);
                        break;
                    case 16:
                        ObstracleRandom(6);
                        break;
                    case 20:
                        ObstracleRandom(6);
                        break;
                    case 21:
                        ObstracleRandom(7);
                        break;
                    case 22:
                        ObstracleRandom(8);
                        break;
                    case 23:
                        ObstracleRandom(3);
                        break;
                    case 24:
                        ObstracleRandom(4);
                        break;
                    case 25:
                        ObstracleRandom(5);
                        break;
                    case 27:
                        ObstracleRandom(8);
                        break;
                    case 28:
                        ObstracleRandom(5);
                        break;
                        case 29:
                        ObstracleRandom(9);
                        break;
                        case 30:
                        ObstracleRandom(5);
                        break;
                        case 31:
                        ObstracleRandom(8);
                        break;
                        case 32:
                        ObstracleRandom(9);
                        break;
                        case 33:
                        ObstracleRandom(8);
                        break;
                       case 34:
                        ObstracleRandom(11);
                        break;
                       case 35:
                        ObstracleRandom(13);
                        break;
                       case 36:
                        ObstracleRandom(15);
                        break;
                       case 37:
                        ObstracleRandom(8);
                        break;
                       case 38:
                        ObstracleRandom(8);
                        break;
                       case 39:
                        ObstracleRandom(12);
                        break;
                       case 40:
                        ObstracleRandom(10);
                        break;
                       case 41:
                        ObstracleRandom(7);
                        break;
                       case 42:
                        ObstracleRandom(8);
                        break;
                        case 43:
                        ObstracleRandom(8);
                        break;
                        case 44:
                        ObstracleRandom(6);
                        break;
                       case 45:
                        ObstracleRandom(8);
                        break;
                       case 46:
                        ObstracleRandom(9);
                        break;
                       case 47:
                        ObstracleRandom(9);
                        break;
                       case 48:
                        ObstracleRandom(6);
                        break;
                       case 49:
                        ObstracleRandom(5);
                        break;
                       case 50:
                        ObstracleRandom(5);
                        break;
                       
                }
                    oneTimeObstacleCountl = true;
                }
                
                // ObstaclesList holds values 3..24, so the match at i == value - 2 places obstacles
                // after static rocks with index 1..22. Sets with few static rocks, such as 1 to 3 in
                // sets 3 to 6, only match the small values.
                for (int r = 0; r < ObstaclesList.Count; r++)
                {
                    if (i == ObstaclesList[r] - 2)
                    {
                        // Example: a slot value of 5 puts an obstacle after the rock at index 3.
                        // If that rock sits at z 40, prevDistance is 40, the obstacle goes to z
                        // 46, and the next rock takes z 44.
                        GenerateObstacle();
                        // The break keeps duplicate entries in ObstaclesList from producing two
                        // obstacles at one rock.
                        break;
                    }
                }
                // Gem slots match the index directly, so values 3 to 24 land on rocks 3 to 24. A
                // set with 15 static rocks can use only 3 to 14, and set 2 with 10 static rocks
                // uses 3 to 9. Sets 3 to 6 have at most 3 static rocks and never get gems.
                for (int p = 0; p < GemsList.Count; p++)
                {
                    if (i == GemsList[p])
                    {
                        // The break gives at most one gem per rock, even when GemsList holds the
                        // same value twice.
                        GenereateGems(rock);
                        break;
                    }
                }
              
            }



        }
    

    /// <summary>
    /// Places continousRockCount rocks after the static run, each 4 units further on. The rule
    /// comes from LevelNumber, not SelectedLevel, so the two preferences can give the static and
    /// continuous runs different movement rules. A zero or negative count places nothing.
    /// </summary>
    void GenerateContinousSet()
    {   
        for (int i = 0; i < continousRockCount; i++)
        {
            GameObject rock = GetRockBasedOnRule(PlayerPrefs.GetInt("LevelNumber")); //random base on rule

            rock.transform.parent = levelHolder;

            // In set 1, every continuous rock is centred and made static after SetBehaviour has
            // already chosen and counted its movement. From set 2 on, the rocks keep that movement
            // and take a random lane.
            if (setCount == 1)
            {
                rock.transform.localPosition = new Vector3(0, 0, prevDistance + 4); //generate rocks One Set Each
                rockBehaviour.cuurMovement = RockBase.Movement.None;

            }
            else
            {
                rock.transform.localPosition = new Vector3(GetRandomLane(), 0,
                    prevDistance + 4);  //spwan 1 rock infront of lane ,random logic based on temp variable
            }

            // Each rock moves the cursor, so a checkpoint that follows lands 4 units past the last
            // rock.
            prevDistance = rock.transform.localPosition.z;
        }
    }

    /// <summary>
    /// Returns a lane x from one roll of 0 to 99. Forty of the 100 values give 0, forty give 3 and
    /// twenty give -3, so lane -3 comes up half as often as each of the others. For example, a roll
    /// of 85 returns -3. Each call draws a fresh roll and does not touch rand.
    /// </summary>
    float GetRandomLane()
    {
        int r = Random.Range(0, 100);

        if (r < 40)
        {
            return 0;
        }
        else if (r < 80)    //0 - 40 = center,40 - 80 = right, 80 - 100 = left
        {
            return 3;
        }
        else
        {
            return -3;
        }
    }

    /// <summary>
    /// Takes a CheckpointRock from the pool, centres it at the next slot and advances prevDistance,
    /// so the next set starts 4 units beyond it.
    /// </summary>
    void GenerateCheckPoint()
    {
        GameObject rock = poolScript.GetRockObjectFromPool("CheckpointRock");

        rock.transform.parent = levelHolder;
        // A y of -0.5 puts the checkpoint half a unit below the rocks, which are placed at y 0.
        rock.transform.localPosition = new Vector3(0, -0.5f, prevDistance + 4);
        prevDistance = rock.transform.localPosition.z;
    }
    /// <summary>
    /// Places one pooled gem at the given rock's x, at y 2.18 and 2 units before the rock in z,
    /// which is halfway back to the previous slot. prevDistance does not move.
    /// </summary>
    void GenereateGems(GameObject rock)
    {
        // GetGemsBasedOnRule returns null for anything but 1, so the argument must stay 1 or the
        // next line throws.
        GameObject gem = GetGemsBasedOnRule(1);
        gem.transform.parent = levelHolder;
        gem.transform.localPosition = new Vector3(rock.transform.localPosition.x, 2.18f, rock.transform.localPosition.z-2);
       
      
    }
    /// <summary>
    /// Picks an obstacle type by SelectedLevel, takes it from the pool and places it at z
    /// prevDistance + 6 without moving prevDistance. Levels with two candidates choose between them
    /// with Random.Range(1, 3), which on ints gives 1 or 2 with even odds. Each type has a fixed
    /// height: rule 3 at 6.2, rule 1 at 0.65, rule 2 at 1.1, rule 4 at 1.11, rule 5 at 1.2 and rule
    /// 6 at 0.854. Levels that match no branch, such as 1 to 5, place nothing.
    /// </summary>
    void GenerateObstacle()
    {
        // to get obstacle and random spawns
        levelNumber = PlayerPrefs.GetInt("LevelNumber");
        // This refresh also feeds GetObstacleBasedOnRule, which chooses the FireRock movement from
        // this field.
        selectedLvl = PlayerPrefs.GetInt("SelectedLevel");
        // The groups are tested in order, so a level named in more than one condition is handled
        // by the first group it matches. This first group always centres the rule 3 object at
        // height 6.2, either every time (levels 11 to 13) or on one of two rolls.
        if (((selectedLvl >= 11) && (selectedLvl <= 13)) || (selectedLvl == 27) || (selectedLvl == 29) || (selectedLvl == 30) || (selectedLvl == 32))
        { 
            // Level 27 gets either the rule 3 object centred or the rule 1 object in a random
            // lane.
            if (selectedLvl == 27)
        {
            int r = UnityEngine.Random.Range(1, 3);
                switch (r)
                {
                    case 1: //axe
            GameObject obstacle = GetObstacleBasedOnRule(3);

            obstacle.transform.parent = levelHolder;
            // Example: with prevDistance 40 the object goes to (0, 6.2, 46). Every branch in this
            // method uses this same z.
            obstacle.transform.localPosition = new Vector3(0, 6.2f, prevDistance + 4 + 2);
                        break;
                    case 2://wall
            GameObject obstacle1 = GetObstacleBasedOnRule(1);

            obstacle1.transform.parent = levelHolder;
            obstacle1.transform.localPosition = new Vector3(GetRandomLane(), 0.65f, prevDistance + 4 + 2);
                        break;
                }
        }
        else if ((selectedLvl == 29) || (selectedLvl == 32))
        {
            // Levels 29 and 32 get either the rule 3 object centred or the rule 5 object in a
            // random lane at 1.2.
            int r = UnityEngine.Random.Range(1, 3);
                switch (r)
                {
                    case 1:  //axe
                         GameObject obstacle = GetObstacleBasedOnRule(3);
                        obstacle.transform.parent = levelHolder;
                        obstacle.transform.localPosition = new Vector3(0, 6.2f, prevDistance + 4 + 2);
                        break;
                    case 2://spill
                         GameObject obstacle1 = GetObstacleBasedOnRule(5);
                        obstacle1.transform.parent = levelHolder;
                        obstacle1.transform.localPosition = new Vector3(GetRandomLane(), 1.2f, prevDistance + 4 + 2);
                        break;
                }
        }
        else if (selectedLvl == 30)
        {
            // Level 30 gets either the rule 3 object centred or the rule 6 object in a random lane
            // at 0.854.
            int r = UnityEngine.Random.Range(1, 3);
                switch (r)
                {
                    case 1:  //axe
                         GameObject obstacle = GetObstacleBasedOnRule(3);
                        obstacle.transform.parent = levelHolder;
                        obstacle.transform.localPosition = new Vector3(0, 6.2f, prevDistance + 4 + 2);
                        break;
                    case 2://Scopion
                         GameObject obstacle1 = GetObstacleBasedOnRule(6);
                        obstacle1.transform.parent = levelHolder;
                        obstacle1.transform.localPosition = new Vector3(GetRandomLane(), 0.854f, prevDistance + 4 + 2);
                       break;
                }

        }
        else if ((selectedLvl >= 11) && (selectedLvl <= 13))  //AXE ON PATH
        {
            // Levels 11 to 13 always get the rule 3 object centred.
            GameObject obstacle = GetObstacleBasedOnRule(3);

            obstacle.transform.parent = levelHolder;
            obstacle.transform.localPosition = new Vector3(0, 6.2f, prevDistance + 4 + 2);
        }
        }
        else if(((selectedLvl >= 20) && (selectedLvl <= 22))  || (selectedLvl == 28) || (selectedLvl == 31) || (selectedLvl == 37) || (selectedLvl == 39))
        {
            // The second group covers levels 20 to 22, 28, 31, 37 and 39. It is built around rule
            // 2, which draws from the FireRock pool and is always centred at 1.1.
            if (selectedLvl == 31)
            {
                // Level 31 gets either rule 2 centred or rule 4, from the SnakeRock pool, in a
                // random lane at 1.11.
                int r = UnityEngine.Random.Range(1, 3);
                switch (r)
                {
                    case 1:  //snake
                        GameObject obstacle = GetObstacleBasedOnRule(2);
                        obstacle.transform.parent = levelHolder;
                        obstacle.transform.localPosition = new Vector3(0, 1.1f, prevDistance + 4 + 2);
                        break;
                    case 2://fireCylinder
                        GameObject obstacle1 = GetObstacleBasedOnRule(4);
                        obstacle1.transform.parent = levelHolder;
                        obstacle1.transform.localPosition = new Vector3(GetRandomLane(), 1.11f, prevDistance + 4 + 2);
                        break;
                }
            }
             else if (selectedLvl == 28)
            {
                // Level 28 gets either rule 6 centred at 0.854, the only place rule 6 is centred,
                // or rule 4 in a random lane.
                int r = UnityEngine.Random.Range(1, 3);
                switch (r)
                {
                    case 1:  //scorpion
                        GameObject obstacle = GetObstacleBasedOnRule(6);
                        obstacle.transform.parent = levelHolder;
                        obstacle.transform.localPosition = new Vector3(0, 0.854f, prevDistance + 4 + 2);
                        break;
                    case 2://fireCylinder
                        GameObject obstacle1 = GetObstacleBasedOnRule(4);
                        obstacle1.transform.parent = levelHolder;
                        obstacle1.transform.localPosition = new Vector3(GetRandomLane(), 1.11f, prevDistance + 4 + 2);
                        break;
                }
            }
            else if (selectedLvl == 37)
            {
                // Level 37 gets either rule 2 centred or rule 5 in a random lane.
                int r = UnityEngine.Random.Range(1, 3);
                switch (r)
                {
                    case 1: //snake
                        GameObject obstacle = GetObstacleBasedOnRule(2);
                        obstacle.transform.parent = levelHolder;
                        obstacle.transform.localPosition = new Vector3(0, 1.1f, prevDistance + 4 + 2);
                        break;
                    case 2://spill
                        GameObject obstacle1 = GetObstacleBasedOnRule(5);
                        obstacle1.transform.parent = levelHolder;
                        obstacle1.transform.localPosition = new Vector3(GetRandomLane(), 1.2f, prevDistance + 4 + 2);
                        break;
                }
            }
            else if (selectedLvl == 39)
            {
                // Level 39 gets either rule 2 centred or rule 6 in a random lane.
                int r = UnityEngine.Random.Range(1, 3);
                switch (r)
                {
                    case 1:  //snake
                        GameObject obstacle = GetObstacleBasedOnRule(2);
                        obstacle.transform.parent = levelHolder;
                        obstacle.transform.localPosition = new Vector3(0, 1.1f, prevDistance + 4 + 2);
                        break;
                    case 2://Scorpion
                        GameObject obstacle1 = GetObstacleBasedOnRule(6);
                        obstacle1.transform.parent = levelHolder;
                        obstacle1.transform.localPosition = new Vector3(GetRandomLane(),0.854f , prevDistance + 4 + 2);
                        break;
                        
                }
            }
          
            else 
            {
                // Levels 20 to 22 always get rule 2 centred. GetObstacleBasedOnRule then gives it
                // MoveX at level 20 and, at levels 21 and 22, MoveX or LoopingSquare at even odds.
                GameObject obstacle = GetObstacleBasedOnRule(2);

                obstacle.transform.parent = levelHolder;
                obstacle.transform.localPosition = new Vector3(0, 1.1f, prevDistance + 4 + 2);
            }

          

        }
        else if ((selectedLvl >= 14) && (selectedLvl <= 16)  || (selectedLvl == 33) || (selectedLvl == 35) || (selectedLvl == 38))   
        {
            // The third group's condition reads as levels 14 to 16, or 33, 35 or 38, because &&
            // binds tighter than ||. Level 35 picks between rule 3 centred and rule 4 in a random
            // lane, and the others always get rule 4 in a random lane at 1.11.
            if (selectedLvl == 35)
            {
                int r = UnityEngine.Random.Range(1, 3);
                switch (r)
                {
                    case 1:  //axe
                        GameObject obstacle = GetObstacleBasedOnRule(3);

                        obstacle.transform.parent = levelHolder;
                        obstacle.transform.localPosition = new Vector3(0, 6.2f, prevDistance + 4 + 2);
                        break;
                    case 2://fireCylinder
                        GameObject obstacle1 = GetObstacleBasedOnRule(4);
                        obstacle1.transform.parent = levelHolder;
                        obstacle1.transform.localPosition = new Vector3(GetRandomLane(), 1.11f, prevDistance + 4 + 2);
                        break;
                }
            }
            else
            {
                GameObject obstacle = GetObstacleBasedOnRule(4);

                obstacle.transform.parent = levelHolder;
                obstacle.transform.localPosition = new Vector3(GetRandomLane(), 1.11f, prevDistance + 4 + 2);
            }
        }
        else if (((selectedLvl >= 23) && (selectedLvl <= 25))  || (selectedLvl == 29) || (selectedLvl == 36) || (selectedLvl == 40))
        {
            // The fourth group is built on rule 5, always in a random lane at 1.2. Levels 23 to 25
            // use it alone, level 36 mixes in rule 1 in a random lane, and level 40 mixes in rule
            // 4.
            if (selectedLvl == 36)
            {
                int r = UnityEngine.Random.Range(1, 3);
                switch (r)
                {
                    case 1: //spill
                        GameObject obstacle = GetObstacleBasedOnRule(5);
                        obstacle.transform.parent = levelHolder;
                        obstacle.transform.localPosition = new Vector3(GetRandomLane(), 1.2f, prevDistance + 4 + 2);
                        break;
                    case 2://wall
                        GameObject obstacle1 = GetObstacleBasedOnRule(1);
                        obstacle1.transform.parent = levelHolder;
                        obstacle1.transform.localPosition = new Vector3(GetRandomLane(), 0.65f, prevDistance + 4 + 2);
                        break;
                }
            }
            else if (selectedLvl == 40)
            {
                // Level 40 picks rule 5 or rule 4, both in a random lane.
                int r = UnityEngine.Random.Range(1, 3);
                switch (r)
                {
                    case 1: //spill
                        GameObject obstacle = GetObstacleBasedOnRule(5);
                        obstacle.transform.parent = levelHolder;
                        obstacle.transform.localPosition = new Vector3(GetRandomLane(), 1.2f, prevDistance + 4 + 2);
                        break;
                    case 2://fireCylinder
                        GameObject obstacle1 = GetObstacleBasedOnRule(4);
                        obstacle1.transform.parent = levelHolder;
                        obstacle1.transform.localPosition = new Vector3(GetRandomLane(), 1.11f, prevDistance + 4 + 2);
                        break;
                }
            }
            else
            {
                // Levels 23 to 25 always get rule 5 in a random lane.
                GameObject obstacle = GetObstacleBasedOnRule(5);

                obstacle.transform.parent = levelHolder;
                obstacle.transform.localPosition = new Vector3(GetRandomLane(), 1.2f, prevDistance + 4 + 2);
            }
        }
        else if ((selectedLvl >= 6 && selectedLvl <= 10 ) || (selectedLvl == 34))        //Wall ON the path
        {
            // The last group covers levels 6 to 10 and 34. Level 34 mixes rule 2 centred with rule
            // 1 in a random lane, levels 6, 9 and 10 get rule 6, and levels 7 and 8 get rule 1,
            // both of the last two in random lanes.
            if (selectedLvl == 34)
            {
                int r = UnityEngine.Random.Range(1,3);
                switch(r){
                    case 1: //snake
                GameObject obstacle = GetObstacleBasedOnRule(2);

                obstacle.transform.parent = levelHolder;
                obstacle.transform.localPosition = new Vector3(0, 1.1f, prevDistance + 4 + 2);
                break;
                    case 2://wall
                GameObject obstacle1 = GetObstacleBasedOnRule(1);

                obstacle1.transform.parent = levelHolder;
               obstacle1.transform.localPosition = new Vector3(GetRandomLane(), 0.65f, prevDistance + 4 + 2);
               break;
                }
            
            }
            else if((selectedLvl == 6) || (selectedLvl == 9) || (selectedLvl == 10))
                {
                GameObject obstacle1 = GetObstacleBasedOnRule(6);
                obstacle1.transform.parent = levelHolder;
                obstacle1.transform.localPosition = new Vector3(GetRandomLane(), 0.854f, prevDistance + 4 +2);
                }
            else 
            {
                GameObject obstacle = GetObstacleBasedOnRule(1);

                obstacle.transform.parent = levelHolder;
                obstacle.transform.localPosition = new Vector3(GetRandomLane(), 0.65f, prevDistance + 4 + 2);
            }
        }
        


    }

    /// <summary>
    /// Every rule takes a JumpRocks object from the pool. The rule only decides the movement
    /// SetBehaviour writes onto it, so cases 1 to 3 and default behave alike. The returned rock's
    /// component is also the one left in rockBehaviour.
    /// </summary>
    GameObject GetRockBasedOnRule(int rule)
    {
        GameObject rock;

        switch (rule)
        {
            case 1:
                rock = poolScript.GetRockObjectFromPool("JumpRocks");
                SetBehaviour(rock, 1);
                return rock;

            case 2:
                rock = poolScript.GetRockObjectFromPool("JumpRocks");
                SetBehaviour(rock, 2);
                return rock;

            case 3:
                rock = poolScript.GetRockObjectFromPool("JumpRocks");
                SetBehaviour(rock, 3);
                return rock;

            default:
                
                rock = poolScript.GetRockObjectFromPool("JumpRocks");
                SetBehaviour(rock, rule);
                return rock;
        }

    }
    /// <summary>
    /// Maps an obstacle rule to a pool key and, for most rules, a movement. Rules 1 (wallRock), 4
    /// (SnakeRock), 5 (SpillRock) and 6 (Scorpion) get setObstacleBehaviour rule 1, rule 3 (axe) is
    /// returned untouched, and rule 2 (FireRock) depends on the level. Any other rule returns null,
    /// and every caller here uses the result at once, so only 1 to 6 may be passed.
    /// </summary>
    GameObject GetObstacleBasedOnRule(int rule)
    {
        switch (rule)
        {
            case 1:
                GameObject obstacle = poolScript.GetRockObjectFromPool("wallRock");
                setObstacleBehaviour(obstacle, 1);
                return obstacle;

            case 2:
                obstacle = poolScript.GetRockObjectFromPool("FireRock");
                // The FireRock movement depends on selectedLvl: levels 16 and 17 loop in a square,
                // 18 to 20 move on x, and 21 to 24 get one of the two at even odds. For any other
                // level, this method does not touch the object's RockBehaviour.
                if ((selectedLvl == 16) || (selectedLvl == 17))
                {
                    setObstacleBehaviour(obstacle, 2);
                }
                if ((selectedLvl == 18) || (selectedLvl == 19) || (selectedLvl == 20))
                {
                    setObstacleBehaviour(obstacle, 1);
                }
                if (((selectedLvl >= 21) && (selectedLvl <= 24)))
                {
                    setObstacleBehaviour(obstacle, Random.Range(1, 3));
                }

                return obstacle;

            case 3:
                obstacle = poolScript.GetRockObjectFromPool("axe");
                return obstacle;
            case 4:
                obstacle = poolScript.GetRockObjectFromPool("SnakeRock");
                setObstacleBehaviour(obstacle, 1);
                return obstacle;
                case 5:
                obstacle = poolScript.GetRockObjectFromPool("SpillRock");
                setObstacleBehaviour(obstacle, 1);
                return obstacle;
                 case 6:
                obstacle = poolScript.GetRockObjectFromPool("Scorpion");
                setObstacleBehaviour(obstacle, 1);
                return obstacle;

            default:
                return null;
        }


    }
    /// <summary>
    /// Only rule 1 is handled and returns a pooled gem. Any other rule returns null.
    /// </summary>
    GameObject GetGemsBasedOnRule(int rule)
    {
        switch (rule)
        {
            case 1:
                return poolScript.GetRockObjectFromPool("gems");
                
            default:
                return null;
        }


    }

    /// <summary>
    /// Redraws rand when one of three bands has come up too often: below rand1, from rand2 to rand3
    /// inclusive, and above rand4. Each hit on a band adds to its counter, and once that counter
    /// passes its limit (R1, R2 or R3), rand is redrawn until it leaves the band. The checks run in
    /// sequence on the current rand, so a redraw can land in, and be counted by, a later band.
    /// </summary>
    void ControlRandomNumber_3Obj(int rand1, int rand2, int rand3, int rand4, int R1, int R2, int R3)
    {


        if (rand < rand1)
        {
            rand_1_Count++;
            if (rand_1_Count > R1)
            {
                // The loop bound is compared with the new rand on each pass, so the number of
                // redraws is not fixed, and a redraw outside the band exits through the break.
                // Example: with rand1 30 and R1 2, a third roll of 12 makes rand_1_Count 3. The
                // loop redraws, say to 45, which is not below 30, so it stops. rand_1_Count is
                // shared with ControlRandNumber.
                for (int i = 0; i <= rand; i++)
                {
                    if (rand < rand1)
                    {
                        rand = Random.Range(0, 100);
                    }
                    else
                    {
                        break;
                    }
                }


            }
        }

        // This check runs after the first band, so a value produced by the redraw above is counted
        // here if it falls between rand2 and rand3.
        if (rand >= rand2 && rand <= rand3)
        {
            rand_2_Count++;
            if (rand_2_Count > R2)
            {
                for (int i = 0; i <= rand; i++)
                {
                    if (rand >= rand2 && rand <= rand3)
                    {
                        rand = Random.Range(0, 100);
                    }
                    else
                    {
                        break;
                    }
                }
            }
        }

        // The third band is tested last, so it can catch values left by either earlier redraw.
        if (rand > rand4)
        {
            rand_3_Count++;
            if (rand_3_Count > R3)
            {
                for (int i = 0; i <= rand; i++)
                {
                    if (rand > rand4)
                    {
                        rand = Random.Range(0, 100);
                    }
                    else
                    {
                        break;
                    }
                }
            }
        }




    }

    /// <summary>
    /// Balances the two-way rules, where rand &lt; 40 takes the first branch and bumps
    /// SpawnRocksCount1 and anything else bumps SpawnRocksCount2. While both counts are under
    /// quota, every roll is flipped: a high roll becomes 30 and a low roll becomes 70. Once one
    /// quota is met, rolls are pushed to the other side until that quota is met too, and after that
    /// rand is left alone. Example with rule 3 (quotas 4 and 16): after four moving rocks, every
    /// rock is static until 16 static rocks exist.
    /// </summary>
    void SpawnRockDecider(int rock1, int rock2)
    {
        if (rand >= 40 && SpawnRocksCount1 < rock1)
        {
            // The forced value also feeds the sub-choices: 30 passes the tests rand > 10 and rand
            // > 20 but fails rand > 50 and rand > 70.
            rand = 30;


        }
        else if (rand < 40 && SpawnRocksCount2 < rock2)
        {
            // A forced 70 passes the rand > 10, > 25 and > 60 tests, so a forced second-branch
            // x-moving rock always sets moveRight.
            rand = 70;
        }



    }
    /// <summary>
    /// Steers the three-way rules, whose bands are 21 to 59 (SpawnRocksCount1), 60 and up
    /// (SpawnRocksCount2) and 20 or less (SpawnRocksCount3). The forced values map to bands: 30
    /// picks the first, 70 the second and 10 the third. When only the first quota is met, rolls go
    /// to band two. When the first two are met, rolls go to band three, and when only the second is
    /// met, they go to band one. With no quota met, rand is unchanged.
    /// </summary>
    void Spwan3RockDecider(int rock1, int rock2, int rock3)
    {
        if (SpawnRocksCount1 >= rock1)
        {
            rand = 70;
            if (SpawnRocksCount2 >= rock2)
            {
                rand = 10;
            }


        }
        else if (SpawnRocksCount2 >= rock2)
        {
            rand = 30;
            if (SpawnRocksCount1 >= rock1)
            {
                rand = 10;
            }

        }
        // This block runs after the ones above and can override them: with the third quota met,
        // rand becomes 30, or 70 if the first quota is met as well. Example with quotas 5, 4 and
        // 16 all met: the first block sets 10 and this one resets it to 70, so every later rock
        // takes band two.
        if (SpawnRocksCount3 >= rock3)
        {
            rand = 30;
            if (SpawnRocksCount1 >= rock1)
            {
                rand = 70;
            }

        }

    }

    /// <summary>
    /// While SpawnRocksCount1 is at most Rock1, counts rolls under 40 in rand_1_Count. Once that
    /// count exceeds Rock1, each further low roll becomes 60. The method stops acting as soon as
    /// SpawnRocksCount1 passes Rock1. Example with 12: the first 12 counted low rolls pass through
    /// unchanged, and the 13th and later become 60.
    /// </summary>
    void ControlRandNumber(int Rock1, int Rock2)
    {

        if (SpawnRocksCount1 <= Rock1 && rand < 40)
        {
            rand_1_Count++;
            if (rand_1_Count > Rock1)
            {
                for (int i = 0; i <= 100; i++)
                {
                    rand = 60;
                }


            }
        }


    }

    /// <summary>
    /// Rolls rand once, keeps the rock's RockBehaviour in rockBehaviour and writes a movement for
    /// the given rule, then bumps the quota counter for the branch taken. The movement is a mode,
    /// its x or z limits and a direction flag. Rules 1 to 50 each have a case. Any other rule,
    /// including 0 from an unset preference, leaves the component's fields as they were. Fields a
    /// branch does not write also keep whatever values the component already had.
    /// </summary>
    void SetBehaviour(GameObject rock, int rule)
    {
        // The int overload gives 0 to 99, and every threshold below is measured against that
        // range; for example, rand < 40 covers 40 of the 100 values.
        rand = Random.Range(0, 100);
        rockBehaviour = rock.GetComponent<RockBehaviour>();  //set behaiour when calling
        // The first rock configured after Start is static whatever its rule, and no quota counter
        // is bumped for it.
        if (!isFirstRockStatic)
        {
            rockBehaviour.cuurMovement = RockBase.Movement.None;
            isFirstRockStatic = true;

        }
        else
        {
            // Most rules follow one of a few patterns: two outcomes steered by SpawnRockDecider,
            // three steered by Spwan3RockDecider, low rolls capped by ControlRandNumber, a fixed
            // split with no helper, or one fixed movement.
            switch (rule)
        {
            // Rules 1, 2 and 11 are always static and bump no counter.
            case 1:
                rockBehaviour.cuurMovement = RockBase.Movement.None;
                break;

            case 2:
                rockBehaviour.cuurMovement = RockBase.Movement.None;
                break;

            case 3:

                 // Rule 3 has quotas of 4 moving and 16 static rocks. Example: a first roll of 55
                 // with nothing counted yet is flipped to 30, which gives an x-moving rock with
                 // moveRight set.
                 SpawnRockDecider(4, 16);

                if (rand < 40)      //Move"element" 40%  rand = random base on rule
                {
                    rockBehaviour.cuurMovement = RockBase.Movement.MoveX;

                    // Random.Range on ints excludes the maximum, so minX is -5, -4 or -3 and maxX
                    // is 2, 3 or 4. Every MoveX branch in this method uses these same ranges.
                    rockBehaviour.minX = Random.Range(-5, -2);
                    rockBehaviour.maxX = Random.Range(2, 5);

                    // Rolls of 11 to 39 set moveRight and rolls of 0 to 10 clear it.
                    if (rand > 10)
                    {
                        rockBehaviour.moveRight = true;
                    }
                    else
                    {
                        rockBehaviour.moveRight = false;
                    }
                    SpawnRocksCount1++; //spawn 1 increment
                }
                else
                {
                    rockBehaviour.cuurMovement = RockBase.Movement.None;
                    SpawnRocksCount2++; //spawn 2 increment
                }


                break;

            case 4:

                // Rules 4 and 6 use quotas of 5 moving and 20 static. Rules 5, 7, 12, 15 and 20
                // use 7 and 18, and rule 8 uses 11 and 14. Their branches are otherwise the same
                // as rule 3.
                SpawnRockDecider(5, 20);

                if (rand < 40)      //Move"element" 40%
                {
                    rockBehaviour.cuurMovement = RockBase.Movement.MoveX;

                    rockBehaviour.minX = Random.Range(-5, -2);
                    rockBehaviour.maxX = Random.Range(2, 5);

                    if (rand > 10)      //60%++
                    {
                        rockBehaviour.moveRight = true;
                    }
                    else
                    {
                        rockBehaviour.moveRight = false;
                    }
                    SpawnRocksCount1++;
                }
                else
                {
                    rockBehaviour.cuurMovement = RockBase.Movement.None;
                    SpawnRocksCount2++; //spawn 1 increment
                }
                break;

            case 5:

                SpawnRockDecider(7, 18);

                if (rand < 40)      //Move"element" 40%
                {
                    rockBehaviour.cuurMovement = RockBase.Movement.MoveX;

                    rockBehaviour.minX = Random.Range(-5, -2);
                    rockBehaviour.maxX = Random.Range(2, 5);

                    if (rand > 10)      //60%++
                    {
                        rockBehaviour.moveRight = true;
                    }
                    else
                    {
                        rockBehaviour.moveRight = false;
                    }
                    SpawnRocksCount1++;
                }
                else
                {
                    rockBehaviour.cuurMovement = RockBase.Movement.None;
                    SpawnRocksCount2++; //spawn 1 increment
                }

                break;
            case 6:

                SpawnRockDecider(5, 20);

                if (rand < 40)      //Move"element" 40%
                {
                    rockBehaviour.cuurMovement = RockBase.Movement.MoveX;

                    rockBehaviour.minX = Random.Range(-5, -2);
                    rockBehaviour.maxX = Random.Range(2, 5);

                    if (rand > 10)      //60%++
                    {
                        rockBehaviour.moveRight = true;
                    }
                    else
                    {
                        rockBehaviour.moveRight = false;
                    }
                    SpawnRocksCount1++;
                }
                else
                {
                    rockBehaviour.cuurMovement = RockBase.Movement.None;
                    SpawnRocksCount2++; //spawn 1 increment
                }


                break;
            case 7:

                SpawnRockDecider(7, 18);

                if (rand < 40)      //Move"element" 40%
                {
                    rockBehaviour.cuurMovement = RockBase.Movement.MoveX;

                    rockBehaviour.minX = Random.Range(-5, -2);
                    rockBehaviour.maxX = Random.Range(2, 5);

                    if (rand > 10)      //60%++
                    {
                        rockBehaviour.moveRight = true;
                    }
                    else
                    {
                        rockBehaviour.moveRight = false;
                    }
                    SpawnRocksCount1++;
                }
                else
                {
                    rockBehaviour.cuurMovement = RockBase.Movement.None;
                    SpawnRocksCount2++; //spawn 1 increment
                }


                break;
            case 8:

                // Rule 8 has the highest moving quota among the two-way x rules, so more of its
                // early rocks are pushed into MoveX.
                SpawnRockDecider(11, 14);

                if (rand < 40)      //Move"element" 40%
                {
                    rockBehaviour.cuurMovement = RockBase.Movement.MoveX;

                    rockBehaviour.minX = Random.Range(-5, -2);
                    rockBehaviour.maxX = Random.Range(2, 5);

                    if (rand > 10)      //60%++
                    {
                        rockBehaviour.moveRight = true;
                    }
                    else
                    {
                        rockBehaviour.moveRight = false;
                    }
                    SpawnRocksCount1++;
                }
                else
                {
                    rockBehaviour.cuurMovement = RockBase.Movement.None;
                    SpawnRocksCount2++; //spawn 1 increment
                }


                break;
            case 9:

                // Rules 9, 10, 13, 16, 21 and 24 always move on x and use no quota helper. Only
                // the direction follows the roll, with rolls above 10 setting moveRight, and
                // SpawnRocksCount1 grows with every rock.
                rockBehaviour.cuurMovement = RockBase.Movement.MoveX;
                rockBehaviour.minX = Random.Range(-5, -2);
                rockBehaviour.maxX = Random.Range(2, 5);
                if (rand > 10)      //60%++
                {
                    rockBehaviour.moveRight = true;
                }
                else
                {
                    rockBehaviour.moveRight = false;
                }
                SpawnRocksCount1++;


                break;
            case 10:

                rockBehaviour.cuurMovement = RockBase.Movement.MoveX;

                rockBehaviour.minX = Random.Range(-5, -2);
                rockBehaviour.maxX = Random.Range(2, 5);

                if (rand > 10)      //60%++
                {
                    rockBehaviour.moveRight = true;
                }
                else
                {
                    rockBehaviour.moveRight = false;
                }

                SpawnRocksCount1++;

                break;
            case 11:

                rockBehaviour.cuurMovement = RockBase.Movement.None;

                break;

            case 12:

                SpawnRockDecider(7, 18);

                if (rand < 40)      //Move"element" 40%
                {
                    rockBehaviour.cuurMovement = RockBase.Movement.MoveX;

                    rockBehaviour.minX = Random.Range(-5, -2);
                    rockBehaviour.maxX = Random.Range(2, 5);

                    if (rand > 10)      //60%++
                    {
                        rockBehaviour.moveRight = true;
                    }
                    else
                    {
                        rockBehaviour.moveRight = false;
                    }
                    SpawnRocksCount1++;
                }
                else
                {
                    rockBehaviour.cuurMovement = RockBase.Movement.None;
                    SpawnRocksCount2++; //spawn 1 increment
                }


                break;
            case 13:
                rockBehaviour.cuurMovement = RockBase.Movement.MoveX;

                rockBehaviour.minX = Random.Range(-5, -2);
                rockBehaviour.maxX = Random.Range(2, 5);
                if (rand > 10)      //60%++
                {
                    rockBehaviour.moveRight = true;
                }
                else
                {
                    rockBehaviour.moveRight = false;
                }
                SpawnRocksCount1++;


                break;
           case 14:
                // Rules 14 and 23 are always static but, unlike rules 1, 2 and 11, count each rock
                // in SpawnRocksCount1.
                rockBehaviour.cuurMovement = RockBase.Movement.None;
                SpawnRocksCount1++;
                break;
            case 15:
                SpawnRockDecider(7, 18);

                if (rand < 40)      //Move"element" 40%
                {
                    rockBehaviour.cuurMovement = RockBase.Movement.MoveX;

                    rockBehaviour.minX = Random.Range(-5, -2);
                    rockBehaviour.maxX = Random.Range(2, 5);

                    if (rand > 10)      //60%++
                    {
                        rockBehaviour.moveRight = true;
                    }
                    else
                    {
                        rockBehaviour.moveRight = false;
                    }
                    SpawnRocksCount1++;
                }
                else
                {
                    rockBehaviour.cuurMovement = RockBase.Movement.None;
                    SpawnRocksCount2++; //spawn 1 increment
                }
                break;
                case 16:
                rockBehaviour.cuurMovement = RockBase.Movement.MoveX;

                rockBehaviour.minX = Random.Range(-5, -2);
                rockBehaviour.maxX = Random.Range(2, 5);

                if (rand > 10)      //60%++
                {
                    rockBehaviour.moveRight = true;
                }
                else
                {
                    rockBehaviour.moveRight = false;
                }

                SpawnRocksCount1++;
                break; 
                
            case 17:

                 // Rule 17 uses the two-way pattern with quotas 3 and 22, but its first branch
                 // moves on z instead of x.
                 SpawnRockDecider(3, 22);



                if (rand < 40)      //Move"element" 40%
                {
                    

                    rockBehaviour.cuurMovement = RockBase.Movement.MoveZ;
                    rockBehaviour.minZ = Random.Range(-safeZValue, -2.0f);
                    rockBehaviour.maxZ = Random.Range(1.5f, safeZValue);

                    if (rand > 70)      //60%++
                    {
                        rockBehaviour.moveBack = true;
                    }
                    else
                    {
                        rockBehaviour.moveBack = false;
                    }
                    SpawnRocksCount1++;
                }
                else
                {
                    rockBehaviour.cuurMovement = RockBase.Movement.None;
                    SpawnRocksCount2++; //spawn 1 increment
                }
                break;
            case 18:

                // Rules 18 and 25 split three ways with quotas of 5 MoveX, 4 MoveZ and 16 static
                // rocks. Without forcing, rolls 0 to 20 give static (21 values), 21 to 59 MoveX
                // (39) and 60 to 99 MoveZ (40). Example: after five MoveX rocks, Spwan3RockDecider
                // sets 70, so the rock moves on z with moveBack cleared.
                Spwan3RockDecider(5, 4, 16);

                if (rand > 20 && rand < 60)      //Move"element" 40%
                {
                    rockBehaviour.cuurMovement = RockBase.Movement.MoveX;

                    rockBehaviour.minX = Random.Range(-5, -2);
                    rockBehaviour.maxX = Random.Range(2, 5);

                    // Within the x band, rolls of 26 to 59 set moveRight and rolls of 21 to 25
                    // clear it. A forced 30 sets it.
                    if (rand > 25)      //60%++
                    {
                        rockBehaviour.moveRight = true;
                    }
                    else
                    {
                        rockBehaviour.moveRight = false;
                    }

                    SpawnRocksCount1++;
                }
                else if (rand >= 60)
                {
                    rockBehaviour.cuurMovement = RockBase.Movement.MoveZ;
                    rockBehaviour.minZ = Random.Range(-safeZValue, -2.0f);
                    rockBehaviour.maxZ = Random.Range(1.5f, safeZValue);

                    if (rand > 70)      //60%++
                    {
                        rockBehaviour.moveBack = true;
                    }
                    else
                    {
                        rockBehaviour.moveBack = false;
                    }

                    SpawnRocksCount2++;
                }
                else if (rand <= 20)
                {
                    rockBehaviour.cuurMovement = RockBase.Movement.None;

                    SpawnRocksCount3++;
                }
                break;
                
            case 19:

                 // Rules 19, 22, 27, 28, 29 and 35 to 37 move every rock, on z in the first branch
                 // and on x in the second. The quotas are 5 and 20 for rules 19, 35 and 36; 4 and
                 // 21 for 22, 27 and 29; 3 and 21 for 28; and 7 and 18 for 37.
                 SpawnRockDecider(5, 20);



                if (rand < 40)      //Move"element" 40%
                {
                    rockBehaviour.cuurMovement = RockBase.Movement.MoveZ;
                    rockBehaviour.minZ = Random.Range(-safeZValue, -2.0f);
                    rockBehaviour.maxZ = Random.Range(1.5f, safeZValue);

                    if (rand > 70)      //60%++
                    {
                        rockBehaviour.moveBack = true;
                    }
                    else
                    {
                        rockBehaviour.moveBack = false;
                    }
                    SpawnRocksCount1++;
                }
                else
                {
                     rockBehaviour.cuurMovement = RockBase.Movement.MoveX;

                    rockBehaviour.minX = Random.Range(-5, -2);
                    rockBehaviour.maxX = Random.Range(2, 5);

                    if (rand > 25)      //60%++
                    {
                        rockBehaviour.moveRight = true;
                    }
                    else
                    {
                        rockBehaviour.moveRight = false;
                    }
                     SpawnRocksCount2++; //spawn 1 increment
                }
                break;
                
                
            case 20:

                 SpawnRockDecider(7, 18);

                if (rand < 40)      //Move"element" 40%
                {
                    rockBehaviour.cuurMovement = RockBase.Movement.MoveX;

                    rockBehaviour.minX = Random.Range(-5, -2);
                    rockBehaviour.maxX = Random.Range(2, 5);

                    if (rand > 10)      //60%++
                    {
                        rockBehaviour.moveRight = true;
                    }
                    else
                    {
                        rockBehaviour.moveRight = false;
                    }
                    SpawnRocksCount1++;
                }
                else
                {
                    rockBehaviour.cuurMovement = RockBase.Movement.None;
                    SpawnRocksCount2++; //spawn 1 increment
                }
                break;
            case 21:
                rockBehaviour.cuurMovement = RockBase.Movement.MoveX;

                rockBehaviour.minX = Random.Range(-5, -2);
                rockBehaviour.maxX = Random.Range(2, 5);

                if (rand > 10)      //60%++
                {
                    rockBehaviour.moveRight = true;
                }
                else
                {
                    rockBehaviour.moveRight = false;
                }

                SpawnRocksCount1++;

                break;
            case 22:
                SpawnRockDecider(4, 21);



                if (rand < 40)      //Move"element" 40%
                {
                    rockBehaviour.cuurMovement = RockBase.Movement.MoveZ;
                    rockBehaviour.minZ = Random.Range(-safeZValue, -2.0f);
                    rockBehaviour.maxZ = Random.Range(1.5f, safeZValue);

                    if (rand > 70)      //60%++
                    {
                        rockBehaviour.moveBack = true;
                    }
                    else
                    {
                        rockBehaviour.moveBack = false;
                    }
                    SpawnRocksCount1++;
                }
                else
                {
                    rockBehaviour.cuurMovement = RockBase.Movement.MoveX;

                    rockBehaviour.minX = Random.Range(-5, -2);
                    rockBehaviour.maxX = Random.Range(2, 5);

                    if (rand > 10)      //60%++
                    {
                        rockBehaviour.moveRight = true;
                    }
                    else
                    {
                        rockBehaviour.moveRight = false;
                    }
                     SpawnRocksCount2++; //spawn 1 increment
                }
                break;
            case 23:

                 rockBehaviour.cuurMovement = RockBase.Movement.None;

                 SpawnRocksCount1 ++; 
                break;
            case 24:
                rockBehaviour.cuurMovement = RockBase.Movement.MoveX;

                rockBehaviour.minX = Random.Range(-5, -2);
                rockBehaviour.maxX = Random.Range(2, 5);

                if (rand > 10)      //60%++
                {
                    rockBehaviour.moveRight = true;
                }
                else
                {
                    rockBehaviour.moveRight = false;
                }

                SpawnRocksCount1 ++;

                break;
                
                case 25:

                Spwan3RockDecider(5, 4, 16);

                if (rand > 20 && rand < 60)      //Move"element" 40%
                {
                    rockBehaviour.cuurMovement = RockBase.Movement.MoveX;

                    rockBehaviour.minX = Random.Range(-5, -2);
                    rockBehaviour.maxX = Random.Range(2, 5);

                    if (rand > 25)      //60%++
                    {
                        rockBehaviour.moveRight = true;
                    }
                    else
                    {
                        rockBehaviour.moveRight = false;
                    }

                    SpawnRocksCount1++;
                }

                else if (rand >= 60)
                {
                    rockBehaviour.cuurMovement = RockBase.Movement.MoveZ;
                    rockBehaviour.minZ = Random.Range(-safeZValue, -2.0f);
                    rockBehaviour.maxZ = Random.Range(1.5f, safeZValue);

                    if (rand > 70)      //60%++
                    {
                        rockBehaviour.moveBack = true;
                    }
                    else
                    {
                        rockBehaviour.moveBack = false;
                    }
                    SpawnRocksCount2++;

                }

                else if (rand <= 20)
                {
                    rockBehaviour.cuurMovement = RockBase.Movement.None;
                    SpawnRocksCount3++;
                }
                break;
                case 26:
                 // Rules 26 and 31 put the first branch on the right diagonal, with quotas 3 and
                 // 22. Rolls of 21 to 39, and a forced 30, set moveBack. The second branch moves
                 // on x and sets moveRight only for rolls above 60, so a forced 70 sets it while
                 // unforced rolls of 40 to 60 clear it.
                 SpawnRockDecider(3, 22);



                if (rand < 40)      //Move"element" 40%
                {
                      // Diagonal limits are fixed rather than rolled: x runs from -1 to 1 and z
                      // within plus or minus safeZValue, the same in every diagonal branch.
                      rockBehaviour.cuurMovement = RockBase.Movement.DiagonalRight;
                      rockBehaviour.minX = -1.0f;
                      rockBehaviour.maxX = 1.0f;
                      rockBehaviour.minZ = -safeZValue;
                      rockBehaviour.maxZ = safeZValue;
                    

                    if (rand > 20)      //60%++
                    {
                        rockBehaviour.moveBack = true;
                    }
                    else
                    {
                        rockBehaviour.moveBack = false;
                    }
                    SpawnRocksCount1++;
                }
                else
                {
                    rockBehaviour.cuurMovement = RockBase.Movement.MoveX;

                    rockBehaviour.minX = Random.Range(-5, -2);
                    rockBehaviour.maxX = Random.Range(2, 5);

                    if (rand > 60)      //60%++
                    {
                        rockBehaviour.moveRight = true;
                    }
                    else
                    {
                        rockBehaviour.moveRight = false;
                    }
                     SpawnRocksCount2++; //spawn 1 increment
                }
                break;
            case 27:

                 SpawnRockDecider(4, 21);



                if (rand < 40)      //Move"element" 40%
                {
                    rockBehaviour.cuurMovement = RockBase.Movement.MoveZ;
                    rockBehaviour.minZ = Random.Range(-safeZValue, -2.0f);
                    rockBehaviour.maxZ = Random.Range(1.5f, safeZValue);

                    if (rand > 70)      //60%++
                    {
                        rockBehaviour.moveBack = true;
                    }
                    else
                    {
                        rockBehaviour.moveBack = false;
                    }
                    SpawnRocksCount1++;
                }
                else
                {
                     rockBehaviour.cuurMovement = RockBase.Movement.MoveX;

                    rockBehaviour.minX = Random.Range(-5, -2);
                    rockBehaviour.maxX = Random.Range(2, 5);

                    if (rand > 10)      //60%++
                    {
                        rockBehaviour.moveRight = true;
                    }
                    else
                    {
                        rockBehaviour.moveRight = false;
                    }
                     SpawnRocksCount2++; //spawn 1 increment
                }
                break;
                case 28:

                 SpawnRockDecider(3, 21);



                if (rand < 40)      //Move"element" 40%
                {
                    rockBehaviour.cuurMovement = RockBase.Movement.MoveZ;
                    rockBehaviour.minZ = Random.Range(-safeZValue, -2.0f);
                    rockBehaviour.maxZ = Random.Range(1.5f, safeZValue);

                    if (rand > 70)      //60%++
                    {
                        rockBehaviour.moveBack = true;
                    }
                    else
                    {
                        rockBehaviour.moveBack = false;
                    }
                    SpawnRocksCount1++;
                }
                else
                {
                     rockBehaviour.cuurMovement = RockBase.Movement.MoveX;

                    rockBehaviour.minX = Random.Range(-5, -2);
                    rockBehaviour.maxX = Random.Range(2, 5);

                    if (rand > 10)      //60%++
                    {
                        rockBehaviour.moveRight = true;
                    }
                    else
                    {
                        rockBehaviour.moveRight = false;
                    }
                     SpawnRocksCount2++; //spawn 1 increment
                }
                break;
                case 29:

                 SpawnRockDecider(4, 21);



                if (rand < 40)      //Move"element" 40%
                {
                    rockBehaviour.cuurMovement = RockBase.Movement.MoveZ;
                    rockBehaviour.minZ = Random.Range(-safeZValue, -2.0f);
                    rockBehaviour.maxZ = Random.Range(1.5f, safeZValue);

                    if (rand > 70)      //60%++
                    {
                        rockBehaviour.moveBack = true;
                    }
                    else
                    {
                        rockBehaviour.moveBack = false;
                    }
                    SpawnRocksCount1++;
                }
                else
                {
                     rockBehaviour.cuurMovement = RockBase.Movement.MoveX;

                    rockBehaviour.minX = Random.Range(-5, -2);
                    rockBehaviour.maxX = Random.Range(2, 5);

                    if (rand > 10)      //60%++
                    {
                        rockBehaviour.moveRight = true;
                    }
                    else
                    {
                        rockBehaviour.moveRight = false;
                    }
                     SpawnRocksCount2++; //spawn 1 increment
                }
                break;
                case 30:
                 // Rules 30 and 32 mirror rules 26 and 31 with DiagonalLeft in the first branch,
                 // and use the same quotas of 3 and 22 and the same x branch.
                 SpawnRockDecider(3, 22);



                if (rand < 40)      //Move"element" 40%
                {
                      rockBehaviour.cuurMovement = RockBase.Movement.DiagonalLeft;
                      rockBehaviour.minX = -1.0f;
                      rockBehaviour.maxX = 1.0f;
                      rockBehaviour.minZ = -safeZValue;
                      rockBehaviour.maxZ = safeZValue;
                    

                    if (rand > 50)      //60%++
                    {
                        rockBehaviour.moveBack = true;
                    }
                    else
                    {
                        rockBehaviour.moveBack = false;
                    }
                    SpawnRocksCount1++;
                }
                else
                {
                    rockBehaviour.cuurMovement = RockBase.Movement.MoveX;

                    rockBehaviour.minX = Random.Range(-5, -2);
                    rockBehaviour.maxX = Random.Range(2, 5);

                    if (rand > 60)      //60%++
                    {
                        rockBehaviour.moveRight = true;
                    }
                    else
                    {
                        rockBehaviour.moveRight = false;
                    }
                     SpawnRocksCount2++; //spawn 1 increment
                }
                break;
                case 31:
                 SpawnRockDecider(3, 22);



                if (rand < 40)      //Move"element" 40%
                {
                      rockBehaviour.cuurMovement = RockBase.Movement.DiagonalRight;
                      rockBehaviour.minX = -1.0f;
                      rockBehaviour.maxX = 1.0f;
                      rockBehaviour.minZ = -safeZValue;
                      rockBehaviour.maxZ = safeZValue;
                    

                    if (rand > 20)      //60%++
                    {
                        rockBehaviour.moveBack = true;
                    }
                    else
                    {
                        rockBehaviour.moveBack = false;
                    }
                    SpawnRocksCount1++;
                }
                else
                {
                    rockBehaviour.cuurMovement = RockBase.Movement.MoveX;

                    rockBehaviour.minX = Random.Range(-5, -2);
                    rockBehaviour.maxX = Random.Range(2, 5);

                    if (rand > 60)      //60%++
                    {
                        rockBehaviour.moveRight = true;
                    }
                    else
                    {
                        rockBehaviour.moveRight = false;
                    }
                     SpawnRocksCount2++; //spawn 1 increment
                }
                break;
                case 32:
                 SpawnRockDecider(3, 22);



                if (rand < 40)      //Move"element" 40%
                {
                      rockBehaviour.cuurMovement = RockBase.Movement.DiagonalLeft;
                      rockBehaviour.minX = -1.0f;
                      rockBehaviour.maxX = 1.0f;
                      rockBehaviour.minZ = -safeZValue;
                      rockBehaviour.maxZ = safeZValue;
                    

                    if (rand > 50)      //60%++
                    {
                        rockBehaviour.moveBack = true;
                    }
                    else
                    {
                        rockBehaviour.moveBack = false;
                    }
                    SpawnRocksCount1++;
                }
                else
                {
                    rockBehaviour.cuurMovement = RockBase.Movement.MoveX;

                    rockBehaviour.minX = Random.Range(-5, -2);
                    rockBehaviour.maxX = Random.Range(2, 5);

                    if (rand > 60)      //60%++
                    {
                        rockBehaviour.moveRight = true;
                    }
                    else
                    {
                        rockBehaviour.moveRight = false;
                    }
                     SpawnRocksCount2++; //spawn 1 increment
                }
                break;
                case 33:

                             // Rules 33 and 34 use the three-way split with a diagonal in the 21
                             // to 59 band, z movement from 60 up and x movement at 20 or below.
                             // Rule 33 uses DiagonalRight with quotas 3, 5 and 17, and rule 34
                             // uses DiagonalLeft with quotas 5, 5 and 15.
                             Spwan3RockDecider(3, 5, 17);



                if (rand > 20 && rand < 60)      //Move"element" 40%
                {
                      rockBehaviour.cuurMovement = RockBase.Movement.DiagonalRight;
                      rockBehaviour.minX = -1.0f;
                      rockBehaviour.maxX = 1.0f;
                      rockBehaviour.minZ = -safeZValue;
                      rockBehaviour.maxZ = safeZValue;
                    

                    if (rand > 20)      //60%++
                    {
                        rockBehaviour.moveBack = true;
                    }
                    else
                    {
                        rockBehaviour.moveBack = false;
                    }
                    SpawnRocksCount1++;
                }
                else if (rand >= 60)
                {
                    rockBehaviour.cuurMovement = RockBase.Movement.MoveZ;
                    rockBehaviour.minZ = Random.Range(-safeZValue, -2.0f);
                    rockBehaviour.maxZ = Random.Range(1.5f, safeZValue);

                    if (rand > 70)      //60%++
                    {
                        rockBehaviour.moveBack = true;
                    }
                    else
                    {
                        rockBehaviour.moveBack = false;
                    }
                    SpawnRocksCount2++;

                }

                else if (rand <= 20)
                {
                    rockBehaviour.cuurMovement = RockBase.Movement.MoveX;

                    rockBehaviour.minX = Random.Range(-5, -2);
                    rockBehaviour.maxX = Random.Range(2, 5);

                    if (rand > 25)      //60%++
                    {
                        rockBehaviour.moveRight = true;
                    }
                    else
                    {
                        rockBehaviour.moveRight = false;
                    }
                    SpawnRocksCount3++;
                }
                break;
                case 34:

                             Spwan3RockDecider(5, 5, 15);



                if (rand > 20 && rand < 60)      //Move"element" 40%
                {
                      rockBehaviour.cuurMovement = RockBase.Movement.DiagonalLeft;
                      rockBehaviour.minX = -1.0f;
                      rockBehaviour.maxX = 1.0f;
                      rockBehaviour.minZ = -safeZValue;
                      rockBehaviour.maxZ = safeZValue;
                    

                    // For rule 34, the diagonal sets moveBack only on rolls of 51 to 59 within its
                    // band.
                    if (rand > 50)      //60%++
                    {
                        rockBehaviour.moveBack = true;
                    }
                    else
                    {
                        rockBehaviour.moveBack = false;
                    }
                    SpawnRocksCount1++;
                }
                else if (rand >= 60)
                {
                    rockBehaviour.cuurMovement = RockBase.Movement.MoveZ;
                    rockBehaviour.minZ = Random.Range(-safeZValue, -2.0f);
                    rockBehaviour.maxZ = Random.Range(1.5f, safeZValue);

                    if (rand > 70)      //60%++
                    {
                        rockBehaviour.moveBack = true;
                    }
                    else
                    {
                        rockBehaviour.moveBack = false;
                    }
                    SpawnRocksCount2++;

                }

                else if (rand <= 20)
                {
                    rockBehaviour.cuurMovement = RockBase.Movement.MoveX;

                    rockBehaviour.minX = Random.Range(-5, -2);
                    rockBehaviour.maxX = Random.Range(2, 5);

                    if (rand > 25)      //60%++
                    {
                        rockBehaviour.moveRight = true;
                    }
                    else
                    {
                        rockBehaviour.moveRight = false;
                    }
                    SpawnRocksCount3++;
                }
                break;
                case 35:
                 SpawnRockDecider(5, 20);



                if (rand < 40)      //Move"element" 40%
                {
                    rockBehaviour.cuurMovement = RockBase.Movement.MoveZ;
                    rockBehaviour.minZ = Random.Range(-safeZValue, -2.0f);
                    rockBehaviour.maxZ = Random.Range(1.5f, safeZValue);

                    if (rand > 70)      //60%++
                    {
                        rockBehaviour.moveBack = true;
                    }
                    else
                    {
                        rockBehaviour.moveBack = false;
                    }
                    SpawnRocksCount1++;
                }
                else
                {
                     rockBehaviour.cuurMovement = RockBase.Movement.MoveX;

                    rockBehaviour.minX = Random.Range(-5, -2);
                    rockBehaviour.maxX = Random.Range(2, 5);

                    if (rand > 25)      //60%++
                    {
                        rockBehaviour.moveRight = true;
                    }
                    else
                    {
                        rockBehaviour.moveRight = false;
                    }
                     SpawnRocksCount2++; //spawn 1 increment
                }
                break;
                case 36:
                 SpawnRockDecider(5, 20);



                if (rand < 40)      //Move"element" 40%
                {
                    rockBehaviour.cuurMovement = RockBase.Movement.MoveZ;
                    rockBehaviour.minZ = Random.Range(-safeZValue, -2.0f);
                    rockBehaviour.maxZ = Random.Range(1.5f, safeZValue);

                    if (rand > 70)      //60%++
                    {
                        rockBehaviour.moveBack = true;
                    }
                    else
                    {
                        rockBehaviour.moveBack = false;
                    }
                    SpawnRocksCount1++;
                }
                else
                {
                     rockBehaviour.cuurMovement = RockBase.Movement.MoveX;

                    rockBehaviour.minX = Random.Range(-5, -2);
                    rockBehaviour.maxX = Random.Range(2, 5);

                    if (rand > 25)      //60%++
                    {
                        rockBehaviour.moveRight = true;
                    }
                    else
                    {
                        rockBehaviour.moveRight = false;
                    }
                     SpawnRocksCount2++; //spawn 1 increment
                }
                break;
                case 37:

                 SpawnRockDecider(7, 18);



                if (rand < 40)      //Move"element" 40%
                {
                    rockBehaviour.cuurMovement = RockBase.Movement.MoveZ;
                    rockBehaviour.minZ = Random.Range(-safeZValue, -2.0f);
                    rockBehaviour.maxZ = Random.Range(1.5f, safeZValue);

                    if (rand > 70)      //60%++
                    {
                        rockBehaviour.moveBack = true;
                    }
                    else
                    {
                        rockBehaviour.moveBack = false;
                    }
                    SpawnRocksCount1++;
                }
                else
                {
                     rockBehaviour.cuurMovement = RockBase.Movement.MoveX;

                    rockBehaviour.minX = Random.Range(-5, -2);
                    rockBehaviour.maxX = Random.Range(2, 5);

                    if (rand > 25)      //60%++
                    {
                        rockBehaviour.moveRight = true;
                    }
                    else
                    {
                        rockBehaviour.moveRight = false;
                    }
                     SpawnRocksCount2++; //spawn 1 increment
                }
                break;
                case 38:

                             // Rules 38 and 39 follow rules 33 and 34 but use LoopingSquare in the
                             // middle band, with quotas 3, 5 and 17 for rule 38 and 5, 5 and 15
                             // for rule 39.
                             Spwan3RockDecider(3, 5, 17);



                if (rand > 20 && rand < 60)      //Move"element" 40%
                {
                      // LoopingSquare gets x and z limits and one of two stop flags besides
                      // moveBack. Every LoopingSquare branch either sets stopBackForward together
                      // with moveBack, or sets stopLeftRight with moveBack cleared.
                      rockBehaviour.cuurMovement = RockBase.Movement.LoopingSquare;
                      rockBehaviour.minX = Random.Range(-2, -1);
                      rockBehaviour.maxX = Random.Range(1, 2);
                      rockBehaviour.minZ = Random.Range(-safeZValue, -1.0f);
                      rockBehaviour.maxZ = Random.Range(1.0f, safeZValue);
                    

                    if (rand < 60)      //60%++
                    {
                        rockBehaviour.moveBack = true;
                        rockBehaviour.stopBackForward = true;
                    }
                    else
                    {
                        rockBehaviour.moveBack = false;
                        rockBehaviour.stopLeftRight = true;
                    }
                    SpawnRocksCount1++;
                }
                else if (rand >= 60)
                {
                    rockBehaviour.cuurMovement = RockBase.Movement.MoveZ;
                    rockBehaviour.minZ = Random.Range(-safeZValue, -2.0f);
                    rockBehaviour.maxZ = Random.Range(1.5f, safeZValue);

                    if (rand > 70)      //60%++
                    {
                        rockBehaviour.moveBack = true;
                    }
                    else
                    {
                        rockBehaviour.moveBack = false;
                    }
                    SpawnRocksCount2++;

                }

                else if (rand <= 20)
                {
                    rockBehaviour.cuurMovement = RockBase.Movement.MoveX;

                    rockBehaviour.minX = Random.Range(-5, -2);
                    rockBehaviour.maxX = Random.Range(2, 5);

                    if (rand > 25)      //60%++
                    {
                        rockBehaviour.moveRight = true;
                    }
                    else
                    {
                        rockBehaviour.moveRight = false;
                    }
                    SpawnRocksCount3++;
                }
                break;
                case 39:

                             Spwan3RockDecider(5, 5, 15);



                if (rand > 20 && rand < 60)      //Move"element" 40%
                {
                      rockBehaviour.cuurMovement = RockBase.Movement.LoopingSquare;
                      rockBehaviour.minX = Random.Range(-2, -1);
                      rockBehaviour.maxX = Random.Range(1, 2);
                      rockBehaviour.minZ = Random.Range(-safeZValue, -1.0f);
                      rockBehaviour.maxZ = Random.Range(1.0f, safeZValue);
                    

                    if (rand < 60)      //60%++
                    {
                        rockBehaviour.moveBack = true;
                        rockBehaviour.stopBackForward = true;
                    }
                    else
                    {
                        rockBehaviour.moveBack = false;
                        rockBehaviour.stopLeftRight = true;
                    }
                    SpawnRocksCount1++;
                }
                else if (rand >= 60)
                {
                    rockBehaviour.cuurMovement = RockBase.Movement.MoveZ;
                    rockBehaviour.minZ = Random.Range(-safeZValue, -2.0f);
                    rockBehaviour.maxZ = Random.Range(1.5f, safeZValue);

                    if (rand > 70)      //60%++
                    {
                        rockBehaviour.moveBack = true;
                    }
                    else
                    {
                        rockBehaviour.moveBack = false;
                    }
                    SpawnRocksCount2++;

                }

                else if (rand <= 20)
                {
                    rockBehaviour.cuurMovement = RockBase.Movement.MoveX;

                    rockBehaviour.minX = Random.Range(-5, -2);
                    rockBehaviour.maxX = Random.Range(2, 5);

                    if (rand > 25)      //60%++
                    {
                        rockBehaviour.moveRight = true;
                    }
                    else
                    {
                        rockBehaviour.moveRight = false;
                    }
                    SpawnRocksCount3++;
                }
                break;
                case 40:

                             
                // Rule 40 uses a fixed four-way split with no helper: rolls of 0 to 20 give
                // DiagonalLeft (SpawnRocksCount1), 21 to 60 LoopingSquare (SpawnRocksCount2), 61
                // to 80 MoveZ (SpawnRocksCount3) and 81 to 99 MoveX. The ranges do not overlap, so
                // exactly one of the four separate ifs runs.
                if (rand <= 20)      //Move"element" 40%
                {
                      rockBehaviour.cuurMovement = RockBase.Movement.DiagonalLeft;
                      rockBehaviour.minX = -1.0f;
                      rockBehaviour.maxX = 1.0f;
                      rockBehaviour.minZ = -safeZValue;
                      rockBehaviour.maxZ = safeZValue;
                    

                    if (rand > 30)      //60%++
                    {
                        rockBehaviour.moveBack = true;
                    }
                    else
                    {
                        rockBehaviour.moveBack = false;
                    }
                    SpawnRocksCount1++;
                }
                if (rand > 20 && rand <= 60)
                {
                     rockBehaviour.cuurMovement = RockBase.Movement.LoopingSquare;
                      rockBehaviour.minX = Random.Range(-2, -1);
                      rockBehaviour.maxX = Random.Range(1, 2);
                      rockBehaviour.minZ = Random.Range(-safeZValue, -1.0f);
                      rockBehaviour.maxZ = Random.Range(1.0f, safeZValue);
                    

                    // Inside the looping band, rolls of 21 to 59 take moveBack with
                    // stopBackForward, and a roll of exactly 60 takes stopLeftRight.
                    if (rand < 60)      //60%++
                    {
                        rockBehaviour.moveBack = true;
                        rockBehaviour.stopBackForward = true;
                    }
                    else
                    {
                        rockBehaviour.moveBack = false;
                        rockBehaviour.stopLeftRight = true;
                    }
                    SpawnRocksCount2++;
                }
                if (rand > 60 && rand <=80)
                {
                     rockBehaviour.cuurMovement = RockBase.Movement.MoveZ;
                      rockBehaviour.minZ = Random.Range(-safeZValue, -2.0f);
                      rockBehaviour.maxZ = Random.Range(1.5f, safeZValue);

                    if (rand > 70)      //60%++
                    {
                        rockBehaviour.moveBack = true;
                    }
                    else
                    {
                        rockBehaviour.moveBack = false;
                    }
                    SpawnRocksCount3++;


                }
                if (rand > 80)
                {
                    rockBehaviour.cuurMovement = RockBase.Movement.MoveX;

                    rockBehaviour.minX = Random.Range(-5, -2);
                    rockBehaviour.maxX = Random.Range(2, 5);

                    if (rand > 25)      //60%++
                    {
                        rockBehaviour.moveRight = true;
                    }
                    else
                    {
                        rockBehaviour.moveRight = false;
                    }

                }
                break;
                case 41:

                // In rule 41, rolls above 40 loop in a square and bump SpawnRocksCount1, while the
                // rest take the left diagonal and bump SpawnRocksCount2. Looping rolls of 41 to 59
                // take stopBackForward, and 60 and up take stopLeftRight. ControlRandNumber with
                // 12 turns low rolls into 60 once 12 have been counted, as long as
                // SpawnRocksCount1 is 12 or less, and a forced 60 loops with stopLeftRight.
                ControlRandNumber(12, 13);

            if (rand > 40)      //Move"element" 40%
            {
                    rockBehaviour.cuurMovement = RockBase.Movement.LoopingSquare;
                    rockBehaviour.minX = Random.Range(-2, -1);
                    rockBehaviour.maxX = Random.Range(1, 2);
                    rockBehaviour.minZ = Random.Range(-safeZValue, -1.0f);
                    rockBehaviour.maxZ = Random.Range(1.0f, safeZValue);
                

                    if (rand < 60)      //60%++
                    {
                        rockBehaviour.moveBack = true;
                        rockBehaviour.stopBackForward = true;
                    }
                    else
                    {
                        rockBehaviour.moveBack = false;
                        rockBehaviour.stopLeftRight = true;
                    }
                    SpawnRocksCount1++;
            }
              else
              {
                      rockBehaviour.cuurMovement = RockBase.Movement.DiagonalLeft;
                      rockBehaviour.minX = -1.0f;
                      rockBehaviour.maxX = 1.0f;
                      rockBehaviour.minZ = -safeZValue;
                      rockBehaviour.maxZ = safeZValue;
                    

                    // On the diagonal, rolls of 31 to 40 set moveBack and rolls of 0 to 30 clear
                    // it.
                    if (rand > 30)      //60%++
                    {
                        rockBehaviour.moveBack = true;
                    }
                    else
                    {
                        rockBehaviour.moveBack = false;
                    }
                    SpawnRocksCount2++;
              }
                    break;
                  case 42:

                  // Rule 42 swaps the branches: rolls above 40 take the left diagonal and bump
                  // SpawnRocksCount1, the rest loop and bump SpawnRocksCount2. Once seven low
                  // rolls are counted, ControlRandNumber with 7 turns further low rolls into 60,
                  // so those rocks move diagonally instead, until SpawnRocksCount1 passes 7.
                  ControlRandNumber(7, 18);

                    if (rand > 40)      //Move"element" 40%
                    {
                        rockBehaviour.cuurMovement = RockBase.Movement.DiagonalLeft;
                        rockBehaviour.minX = -1.0f;
                        rockBehaviour.maxX = 1.0f;
                        rockBehaviour.minZ = -safeZValue;
                        rockBehaviour.maxZ = safeZValue;


                        if (rand > 30)      //60%++
                        {
                            rockBehaviour.moveBack = true;
                        }
                        else
                        {
                            rockBehaviour.moveBack = false;
                        }
                        SpawnRocksCount1++;
                    }
                     else
                     {
                     rockBehaviour.cuurMovement = RockBase.Movement.LoopingSquare;
                      rockBehaviour.minX = Random.Range(-2, -1);
                      rockBehaviour.maxX = Random.Range(1, 2);
                      rockBehaviour.minZ = Random.Range(-safeZValue, -1.0f);
                      rockBehaviour.maxZ = Random.Range(1.0f, safeZValue);
                    

                    if (rand < 60)      //60%++
                    {
                        rockBehaviour.moveBack = true;
                        rockBehaviour.stopBackForward = true;
                    }
                    else
                    {
                        rockBehaviour.moveBack = false;
                        rockBehaviour.stopLeftRight = true;
                    }
                    SpawnRocksCount2++;

                     }

                break;
                    case 43:
                      
                     // Rule 43 uses no helper: 0 to 40 gives LoopingSquare, 41 to 70 DiagonalLeft
                     // and 71 to 99 DiagonalRight, each bumping its own counter. Within these
                     // bands, moveBack is set for rolls under 20, for 51 to 70 and for 81 to 99
                     // respectively. Looping rocks under 20 also get stopBackForward, and the
                     // other looping rocks get stopLeftRight.
                     if (rand <= 40)      //Move"element" 40%
                     {
                           rockBehaviour.cuurMovement = RockBase.Movement.LoopingSquare;
                      rockBehaviour.minX = Random.Range(-2, -1);
                      rockBehaviour.maxX = Random.Range(1, 2);
                      rockBehaviour.minZ = Random.Range(-safeZValue, -1.0f);
                      rockBehaviour.maxZ = Random.Range(1.0f, safeZValue);
                    

                    if (rand < 20)      //60%++
                    {
                        rockBehaviour.moveBack = true;
                        rockBehaviour.stopBackForward = true;
                    }
                    else
                    {
                        rockBehaviour.moveBack = false;
                        rockBehaviour.stopLeftRight = true;
                    }
                    SpawnRocksCount1++;
                     }
              
                if (rand > 40 && rand <= 70)
                {
                rockBehaviour.cuurMovement = RockBase.Movement.DiagonalLeft;
                      rockBehaviour.minX = -1.0f;
                      rockBehaviour.maxX = 1.0f;
                      rockBehaviour.minZ = -safeZValue;
                      rockBehaviour.maxZ = safeZValue;
                    

                    if (rand > 50)      //60%++
                    {
                        rockBehaviour.moveBack = true;
                    }
                    else
                    {
                        rockBehaviour.moveBack = false;
                    }
                    SpawnRocksCount2++;
                }
                if (rand > 70)
                {
                      rockBehaviour.cuurMovement = RockBase.Movement.DiagonalRight;
                      rockBehaviour.minX = -1.0f;
                      rockBehaviour.maxX = 1.0f;
                      rockBehaviour.minZ = -safeZValue;
                      rockBehaviour.maxZ = safeZValue;
                    

                    if (rand > 80)      //60%++
                    {
                        rockBehaviour.moveBack = true;
                    }
                    else
                    {
                        rockBehaviour.moveBack = false;
                    }
                    SpawnRocksCount3++;

                }
                break;

                case 44:
                      // Rule 44 uses no helper: 31 to 59 moves on x, setting moveRight from 46; 60
                      // and up moves on z, with moveBack from 71; and 30 or less is static and
                      // bumps SpawnRocksCount3.
                      if (rand > 30 && rand < 60)      //Move"element" 40%
                      {
                           rockBehaviour.cuurMovement = RockBase.Movement.MoveX;

                    rockBehaviour.minX = Random.Range(-5, -2);
                    rockBehaviour.maxX = Random.Range(2, 5);

                    if (rand > 45)      //60%++
                    {
                        rockBehaviour.moveRight = true;
                    }
                    else
                    {
                        rockBehaviour.moveRight = false;
                    }
                    SpawnRocksCount1++;
                      }
                      else if (rand >= 60)
                 {
                    rockBehaviour.cuurMovement = RockBase.Movement.MoveZ;
                    rockBehaviour.minZ = Random.Range(-safeZValue, -2.0f);
                    rockBehaviour.maxZ = Random.Range(1.5f, safeZValue);

                    if (rand > 70)      //60%++
                    {
                        rockBehaviour.moveBack = true;
                    }
                    else
                    {
                        rockBehaviour.moveBack = false;
                    }
                    SpawnRocksCount2++;

                 }

                else if (rand <= 30)
                {
                    rockBehaviour.cuurMovement = RockBase.Movement.None;
                    SpawnRocksCount3++;
                }
                break;
                  case 45:
                  // Rules 45 and 49 split at 50. Lower rolls move on x, bump SpawnRocksCount1 and
                  // set moveRight above 25; the rest move on z and bump SpawnRocksCount2.
                  // ControlRandNumber with 12 turns low rolls into 60 once 12 have been counted,
                  // so those rocks move on z with moveBack cleared. Rule 45 sets moveBack above 70
                  // and rule 49 above 60.
                  ControlRandNumber(12 , 13);
                 if (rand < 50)      //Move"element" 40%
                      {
                           rockBehaviour.cuurMovement = RockBase.Movement.MoveX;

                    rockBehaviour.minX = Random.Range(-5, -2);
                    rockBehaviour.maxX = Random.Range(2, 5);

                    if (rand > 25)      //60%++
                    {
                        rockBehaviour.moveRight = true;
                    }
                    else
                    {
                        rockBehaviour.moveRight = false;
                    }
                    SpawnRocksCount1++;
                      }
                 else if (rand >= 50)
                 {
                    rockBehaviour.cuurMovement = RockBase.Movement.MoveZ;
                    rockBehaviour.minZ = Random.Range(-safeZValue, -2.0f);
                    rockBehaviour.maxZ = Random.Range(1.5f, safeZValue);

                    if (rand > 70)      //60%++
                    {
                        rockBehaviour.moveBack = true;
                    }
                    else
                    {
                        rockBehaviour.moveBack = false;
                    }
                    SpawnRocksCount2++;

                 }
                 break;
                case 46:
                // Rules 46 and 50 use three bands: 31 to 70 takes the left diagonal (moveBack
                // above 50), 71 and up the right diagonal (moveBack above 80), and 30 or less is
                // static. Right-diagonal and static rocks both count in SpawnRocksCount3. These
                // rules never bump SpawnRocksCount1, so they do not end ControlRandNumber's
                // forcing themselves. Once rand_1_Count passes 12, every roll under 40 becomes 60
                // and gives a left-diagonal rock with moveBack.
                ControlRandNumber(12 , 13);

                if (rand > 30 && rand <= 70)
                {
                    rockBehaviour.cuurMovement = RockBase.Movement.DiagonalLeft;
                      rockBehaviour.minX = -1.0f;
                      rockBehaviour.maxX = 1.0f;
                      rockBehaviour.minZ = -safeZValue;
                      rockBehaviour.maxZ = safeZValue;
                    

                    if (rand > 50)      //60%++
                    {
                        rockBehaviour.moveBack = true;
                    }
                    else
                    {
                        rockBehaviour.moveBack = false;
                    }
                    SpawnRocksCount2++;
                }
                else if (rand > 70)
                {
                      rockBehaviour.cuurMovement = RockBase.Movement.DiagonalRight;
                      rockBehaviour.minX = -1.0f;
                      rockBehaviour.maxX = 1.0f;
                      rockBehaviour.minZ = -safeZValue;
                      rockBehaviour.maxZ = safeZValue;
                    

                    if (rand > 80)      //60%++
                    {
                        rockBehaviour.moveBack = true;
                    }
                    else
                    {
                        rockBehaviour.moveBack = false;
                    }
                    SpawnRocksCount3++;

                }
                else
                {
                    rockBehaviour.cuurMovement = RockBase.Movement.None;
                    SpawnRocksCount3++;
                }

               

                break;
                case 47:
                // In rule 47, rolls above 40 take the left diagonal and bump SpawnRocksCount1,
                // with moveBack above 50, and the rest take the right diagonal and bump
                // SpawnRocksCount2. A forced 60 gives the left diagonal with moveBack set.
                ControlRandNumber(12 , 13);

                if (rand > 40 )
                {
                    rockBehaviour.cuurMovement = RockBase.Movement.DiagonalLeft;
                      rockBehaviour.minX = -1.0f;
                      rockBehaviour.maxX = 1.0f;
                      rockBehaviour.minZ = -safeZValue;
                      rockBehaviour.maxZ = safeZValue;
                    

                    if (rand > 50)      //60%++
                    {
                        rockBehaviour.moveBack = true;
                    }
                    else
                    {
                        rockBehaviour.moveBack = false;
                    }
                    SpawnRocksCount1++;
                }
               else
                {
                      rockBehaviour.cuurMovement = RockBase.Movement.DiagonalRight;
                      rockBehaviour.minX = -1.0f;
                      rockBehaviour.maxX = 1.0f;
                      rockBehaviour.minZ = -safeZValue;
                      rockBehaviour.maxZ = safeZValue;
                    

                    if (rand > 80)      //60%++
                    {
                        rockBehaviour.moveBack = true;
                    }
                    else
                    {
                        rockBehaviour.moveBack = false;
                    }
                    SpawnRocksCount2++;

                }
                break;
                case 48:
                        // Rule 48 splits into four bands of about a quarter each, with no helper:
                        // up to 25 MoveX, 26 to 50 MoveZ with moveBack above 35, 51 to 75
                        // DiagonalLeft, and 76 and up DiagonalRight with moveBack above 80. The
                        // first three bands bump SpawnRocksCount1, 2 and 3 in turn.
                        if (rand <= 25)      //Move"element" 40%
                      {
                           rockBehaviour.cuurMovement = RockBase.Movement.MoveX;

                    rockBehaviour.minX = Random.Range(-5, -2);
                    rockBehaviour.maxX = Random.Range(2, 5);

                    if (rand > 25)      //60%++
                    {
                        rockBehaviour.moveRight = true;
                    }
                    else
                    {
                        rockBehaviour.moveRight = false;
                    }
                    SpawnRocksCount1++;
                      }
                else if (rand >25 && rand <= 50)
                 {
                    rockBehaviour.cuurMovement = RockBase.Movement.MoveZ;
                    rockBehaviour.minZ = Random.Range(-safeZValue, -2.0f);
                    rockBehaviour.maxZ = Random.Range(1.5f, safeZValue);

                    if (rand > 35)      //60%++
                    {
                        rockBehaviour.moveBack = true;
                    }
                    else
                    {
                        rockBehaviour.moveBack = false;
                    }
                    SpawnRocksCount2++;

                 }
                 else if (rand > 50 && rand <= 75)
                 {
                     rockBehaviour.cuurMovement = RockBase.Movement.DiagonalLeft;
                      rockBehaviour.minX = -1.0f;
                      rockBehaviour.maxX = 1.0f;
                      rockBehaviour.minZ = -safeZValue;
                      rockBehaviour.maxZ = safeZValue;

                    if (rand > 50)      //60%++
                    {
                        rockBehaviour.moveBack = true;
                    }
                    else
                    {
                        rockBehaviour.moveBack = false;
                    }
                     SpawnRocksCount3++;
                 }
                  else
                {
                      rockBehaviour.cuurMovement = RockBase.Movement.DiagonalRight;
                      rockBehaviour.minX = -1.0f;
                      rockBehaviour.maxX = 1.0f;
                      rockBehaviour.minZ = -safeZValue;
                      rockBehaviour.maxZ = safeZValue;

                    if (rand > 80)      //60%++
                    {
                        rockBehaviour.moveBack = true;
                    }
                    else
                    {
                        rockBehaviour.moveBack = false;
                    }
                   

                }
                break;

                case 49:
                ControlRandNumber(12 , 13);
                 if (rand < 50)      //Move"element" 40%
                      {
                           rockBehaviour.cuurMovement = RockBase.Movement.MoveX;

                    rockBehaviour.minX = Random.Range(-5, -2);
                    rockBehaviour.maxX = Random.Range(2, 5);

                    if (rand > 25)      //60%++
                    {
                        rockBehaviour.moveRight = true;
                    }
                    else
                    {
                        rockBehaviour.moveRight = false;
                    }
                    SpawnRocksCount1++;
                      }
                 else if (rand >= 50)
                 {
                    rockBehaviour.cuurMovement = RockBase.Movement.MoveZ;
                    rockBehaviour.minZ = Random.Range(-safeZValue, -2.0f);
                    rockBehaviour.maxZ = Random.Range(1.5f, safeZValue);

                    if (rand > 60)      //60%++
                    {
                        rockBehaviour.moveBack = true;
                    }
                    else
                    {
                        rockBehaviour.moveBack = false;
                    }
                    SpawnRocksCount2++;

                 }
                 break;

                case 50:
                ControlRandNumber(12 , 13);

                if (rand > 30 && rand <= 70)
                {
                    rockBehaviour.cuurMovement = RockBase.Movement.DiagonalLeft;
                      rockBehaviour.minX = -1.0f;
                      rockBehaviour.maxX = 1.0f;
                      rockBehaviour.minZ = -safeZValue;
                      rockBehaviour.maxZ = safeZValue;
                    

                    if (rand > 50)      //60%++
                    {
                        rockBehaviour.moveBack = true;
                    }
                    else
                    {
                        rockBehaviour.moveBack = false;
                    }
                    SpawnRocksCount2++;
                }
                else if (rand > 70)
                {
                      rockBehaviour.cuurMovement = RockBase.Movement.DiagonalRight;
                      rockBehaviour.minX = -1.0f;
                      rockBehaviour.maxX = 1.0f;
                      rockBehaviour.minZ = -safeZValue;
                      rockBehaviour.maxZ = safeZValue;
                    

                    if (rand > 80)      //60%++
                    {
                        rockBehaviour.moveBack = true;
                    }
                    else
                    {
                        rockBehaviour.moveBack = false;
                    }
                    SpawnRocksCount3++;

                }
                else
                {
                    rockBehaviour.cuurMovement = RockBase.Movement.None;
                    SpawnRocksCount3++;
                }

            

                break;

        }
        }

        

    }





    /// <summary>
    /// Writes a movement onto an obstacle's RockBehaviour and leaves that component in
    /// rockBehaviour. It does not roll: it reads the rand left by the last SetBehaviour call, so an
    /// obstacle's direction follows the most recent rock's roll. Rule 1 moves on x and rule 2 loops
    /// in a square. Any other rule changes nothing.
    /// </summary>
    void setObstacleBehaviour(GameObject rock, int rule)
    {
        rockBehaviour = rock.GetComponent<RockBehaviour>();
        switch (rule)
        {
            case 1:
                rockBehaviour.cuurMovement = RockBase.Movement.MoveX;

                rockBehaviour.minX = Random.Range(-5, -2);
                rockBehaviour.maxX = Random.Range(2, 5);

                // Only a previous roll of 91 to 99 sets moveRight, so most x-moving obstacles have
                // it cleared. A forced 30 or 70 left by the quota helpers always clears it.
                if (rand > 90)
                    rockBehaviour.moveRight = true;
                else
                    rockBehaviour.moveRight = false;
                break;
            case 2:
                rockBehaviour.cuurMovement = RockBase.Movement.LoopingSquare;

                rockBehaviour.minX = Random.Range(-2, -1);
                rockBehaviour.maxX = Random.Range(1, 2);
                rockBehaviour.minZ = Random.Range(-safeZValue, -1.0f);
                rockBehaviour.maxZ = Random.Range(1.0f, safeZValue);

                // Example: a previous roll of 45 gives moveBack with stopBackForward, and a roll
                // of 75 gives stopLeftRight.
                if (rand < 60)
                {
                    rockBehaviour.moveBack = true;
                    rockBehaviour.stopBackForward = true;
                }
                else
                {
                    rockBehaviour.moveBack = false;
                    rockBehaviour.stopLeftRight = true;
                }
                break;
        }
    }


}
