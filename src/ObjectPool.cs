/*
 * Pre-spawns inactive jump rocks, checkpoints, gems, obstacles and bombs for the selected level,
 * and hands them out by string key. Start reads the level from PlayerPrefs. Init then creates
 * every list and dictionary and fills only the pools that level uses, after which each list is
 * registered under its key. GetRockObjectFromPool finds the list for a key across the
 * dictionaries, then removes and activates its first object. This class adds nothing back to a
 * list after Init, so each pool gives out at most the number of objects it was filled with.
 */
using UnityEngine;
using System.Collections.Generic;

public class ObjectPool : MonoBehaviour{

	/// <summary>
	/// Set in Start, and used by other scripts to reach the pool.
	/// </summary>
	public static ObjectPool intance;

    [SerializeField]
	Transform inactivePool;
    [SerializeField]
    Transform inactiveObstacles;
    [SerializeField]
    Transform inactiveGems;
    [SerializeField]
    Transform inactiveBombs;

    [SerializeField]
    GameObject[] rockPrefabs;
    [SerializeField]
    GameObject[] scorpionPrefab;
    [SerializeField]
    GameObject[] wallRockPrefab;
    [SerializeField]
    GameObject[] axePrefab;
    [SerializeField]
    GameObject[] FireRockPrefab;
    [SerializeField]
    GameObject[] snakeRockPrefab;
    [SerializeField]
    GameObject[] spillRockPrefab;
    [SerializeField]
    GameObject[] gemsPrefab;
    [SerializeField]
    GameObject[] BombPrefab;
   

    /// <summary>
    /// Each dictionary maps its key or keys to one of the lists below. rocksDict holds two keys,
    /// JumpRocks and CheckpointRock.
    /// </summary>
    Dictionary<string, List<GameObject>> rocksDict;

    Dictionary<string, List<GameObject>> wallRockDictionary;



    Dictionary<string, List<GameObject>> axeDictionary;



    Dictionary<string, List<GameObject>> FireRockDictionary;



    Dictionary<string, List<GameObject>> snakeRockDictionary;



    Dictionary<string, List<GameObject>> spillRockDictionary;
    Dictionary<string, List<GameObject>> gemsDictionary;
    /// <summary>
    /// Public, so other scripts can read the bomb list directly without going through
    /// GetRockObjectFromPool.
    /// </summary>
    public Dictionary<string, List<GameObject>> bombDictionary;
    Dictionary<string, List<GameObject>> scorpionDictionary;

    private List<GameObject> rocksList;
    private List<GameObject> snakeRockList;
    private List<GameObject> wallRockList;
    private List<GameObject> axeList;
    private List<GameObject> FireRockList;
    private List<GameObject> spillRockList;
    private List<GameObject> gemsList;
    private List<GameObject> bombList;
    private List<GameObject> scorpionList;
    [SerializeField]
    GameObject checkPoint;
  
    private List<GameObject> checkPointList;
	bool ontimeInitiolize;
	bool oneTimeSelRock;
	int levelNumber,selectedLvl;
	int RanRockSel;
    public GameObject BompPrefab;



	void Start ()
	{
		intance = this;
		RanRockSel = Random.Range(1,49);
		levelNumber = PlayerPrefs.GetInt("LevelNumber");
		// selectedLvl is used directly as an index into rockPrefabs, so that array needs more
		// entries than the highest level number used.
		selectedLvl = PlayerPrefs.GetInt("SelectedLevel");
		// Init has to run before the Add calls below, because it creates the dictionaries and
		// lists they use.
		Init ();
       // Lists are registered even when a level left them empty. A key for an obstacle the level
       // lacks therefore resolves to an empty list, and GetRockObjectFromPool returns null.
       rocksDict.Add("JumpRocks", rocksList);
       rocksDict.Add("CheckpointRock", checkPointList);
       wallRockDictionary.Add("wallRock", wallRockList);
            axeDictionary.Add("axe", axeList);
            FireRockDictionary.Add("FireRock", FireRockList);
        snakeRockDictionary.Add("SnakeRock", snakeRockList);
                    spillRockDictionary.Add("SpillRock", spillRockList);
                    gemsDictionary.Add("gems", gemsList);
                    bombDictionary.Add("bombs", bombList);
                    scorpionDictionary.Add("Scorpion",scorpionList);
    }


    void Update ()
    {
	}

    void Init() {
        rocksList = new List<GameObject>();
        rocksDict = new Dictionary<string, List<GameObject>>();
        checkPointList = new List<GameObject>();
        
        snakeRockList = new List<GameObject>();
        snakeRockDictionary = new Dictionary<string, List<GameObject>>();
        wallRockList = new List<GameObject>();
            wallRockDictionary =new Dictionary<string, List<GameObject>>();
            axeList = new List<GameObject>();
            axeDictionary = new Dictionary<string, List<GameObject>>();
            FireRockList = new List<GameObject>();
            FireRockDictionary = new Dictionary<string, List<GameObject>>();
            spillRockList = new List<GameObject>();
            spillRockDictionary = new Dictionary<string, List<GameObject>>();
            gemsList = new List<GameObject>();
            gemsDictionary = new Dictionary<string, List<GameObject>>();
            bombList = new List<GameObject>();
            bombDictionary = new Dictionary<string, List<GameObject>>();
            scorpionList = new List<GameObject>();
            scorpionDictionary = new Dictionary<string, List<GameObject>>();
        // 100 jump rocks, all made from this level's single prefab and parked at inactivePool's
        // position.
        for (int i=0; i<100; i++) {
			
            GameObject rock = Instantiate (rockPrefabs[selectedLvl], inactivePool.position, Quaternion.identity);
            rock.SetActive(false);
            rock.transform.parent = inactivePool;
            rocksList.Add(rock);
        }

        

        for (int i = 0; i < 5; i++)
        {
            // Five checkpoints. These are instantiated at the prefab's own position rather than at
            // a pool position.
            GameObject checkRock = Instantiate(checkPoint);
            checkRock.SetActive(false);
            checkRock.transform.parent = inactivePool;
            checkPointList.Add(checkRock);
        }
        for(int i=0; i<25; i++){

            // The prefab index is i modulo a random draw from 1 to Length, so it always stays in
            // range. For example, with 3 prefabs and i = 5, a draw of 2 gives index 1. A draw of 1
            // always gives index 0.
            GameObject gems = Instantiate(gemsPrefab[(i%Random.Range(1, gemsPrefab.Length+1))], inactiveGems.position, Quaternion.Euler(0f,-90f,0f));
            gems.SetActive(false);
            gems.transform.parent = inactiveGems;
            gemsList.Add(gems);

        }
        // Snake rocks (10) are created only for levels 14 to 16, 28, 31, 33, 35, 38 and 40.
        if ((selectedLvl >= 14 && selectedLvl <= 16) || selectedLvl == 28 || selectedLvl == 31 || selectedLvl == 33 || selectedLvl == 35 || selectedLvl == 38 || selectedLvl == 40 ) {
            for(int i=0; i<10; i++){
                GameObject SnakeRock = Instantiate(snakeRockPrefab[(i%Random.Range(1, snakeRockPrefab.Length+1))], inactiveObstacles.position, Quaternion.identity);
                SnakeRock.SetActive(false);
                SnakeRock.transform.parent = inactiveObstacles;
                snakeRockList.Add(SnakeRock);
                               
            }
           
        }
        if ((selectedLvl >= 7 && selectedLvl <= 8) || selectedLvl == 27 || selectedLvl == 34 || selectedLvl == 36) {
            // The loop starts at 1, so it creates 24 wall rocks, all from wallRockPrefab[1]. The
            // array therefore needs at least two entries.
            for(int i=1; i<25; i++){
                GameObject WallRock = Instantiate(wallRockPrefab[1], inactiveObstacles.position, Quaternion.identity);
                WallRock.SetActive(false);
                WallRock.transform.parent = inactiveObstacles;
                wallRockList.Add(WallRock);
            }
      
        }
        if ((selectedLvl >= 11 && selectedLvl <= 13) || selectedLvl == 27 || selectedLvl == 29 || selectedLvl == 30 || selectedLvl == 32 || selectedLvl == 35) {
            for(int i=0; i<25; i++){
                // 25 axes, chosen with the same modulo scheme as the gems.
                GameObject Axe = Instantiate(axePrefab[(i%Random.Range(1, axePrefab.Length+1))], inactiveObstacles.position, Quaternion.identity);
                Axe.SetActive(false);
                Axe.transform.parent = inactiveObstacles;
                axeList.Add(Axe);
            }
      
        }
        
        if ((selectedLvl >= 20 && selectedLvl<= 22) || selectedLvl == 31 || selectedLvl == 34 || selectedLvl == 37 || selectedLvl == 39) {
            for (int i = 0; i < 25; i++)
            {
                // 25 fire rocks, for levels 20 to 22, 31, 34, 37 and 39.
                GameObject FireRock = Instantiate(FireRockPrefab[(i%Random.Range(1, FireRockPrefab.Length+1))], inactiveObstacles.position, Quaternion.identity);
                FireRock.SetActive(false);
                FireRock.transform.parent = inactiveObstacles;
                FireRockList.Add(FireRock);
            }
        }
        if((selectedLvl >= 23 && selectedLvl <=25) || selectedLvl == 29 || selectedLvl == 32 || selectedLvl == 36 || selectedLvl == 37 || selectedLvl == 40){
            for(int i=0; i<12; i++){

                // 12 spill rocks, for levels 23 to 25, 29, 32, 36, 37 and 40.
                GameObject spillrock = Instantiate(spillRockPrefab[(i%Random.Range(1, spillRockPrefab.Length+1))], inactiveObstacles.position, Quaternion.identity);
                spillrock.SetActive(false);
                spillrock.transform.parent = inactiveObstacles;
                spillRockList.Add(spillrock);

            }
        }
        
        if ((selectedLvl >= 23 && selectedLvl <= 25) || selectedLvl == 29 || selectedLvl == 32 || selectedLvl == 36 || selectedLvl == 37 || selectedLvl == 39 || selectedLvl == 40) {
          // Because the loop uses <= 60, it creates 61 bombs, all from BombPrefab[0] and parked
          // under inactiveBombs.
          for(int i=0; i<=60; i++){

              GameObject bomb = Instantiate(BombPrefab[0],inactiveBombs.position, Quaternion.identity);
              bomb.SetActive(false);
              bomb.transform.parent = inactiveBombs;
              bombList.Add(bomb);

          }
        }
         if(selectedLvl == 6 || selectedLvl == 9 || selectedLvl == 10 || selectedLvl == 28 || selectedLvl == 30 || selectedLvl == 39){
             // Because the loop uses <= 20, it creates 21 scorpions.
             for(int i=0; i<=20; i++) {
                 GameObject scorpion = Instantiate(scorpionPrefab[(i%Random.Range(1,scorpionPrefab.Length+1))],inactiveObstacles.position,Quaternion.identity);
                 scorpion.SetActive(false);
                 scorpion.transform.parent = inactiveObstacles;
                 scorpionList.Add(scorpion);
             }
         }
    }

    /// <summary>
    /// The loop body returns on its first pass, so only element 0 is ever taken. An empty list
    /// skips the loop and returns null. A key found in no dictionary makes GetFromDictionary return
    /// null, and reading Count on null throws. Removing the object from the list keeps it from
    /// being handed out twice.
    /// </summary>
    public GameObject GetRockObjectFromPool(string key) {

        List<GameObject> tempList = GetFromDictionary(key);

        for (int i = 0; i < tempList.Count; ) {
            GameObject rObj = tempList[i];
            tempList.RemoveAt(i);
            rObj.SetActive(true);
            return rObj;
        }

        return null;

    }
    /// <summary>
    /// Checks the dictionaries in a fixed order and returns the first list whose key matches. It
    /// returns null when no dictionary has the key.
    /// </summary>
    List<GameObject> GetFromDictionary(string key) {
        if (rocksDict.ContainsKey(key))
        {
            return rocksDict[key];
        }
        else if (wallRockDictionary.ContainsKey(key)) {
            return wallRockDictionary[key];
        }
        else if (axeDictionary.ContainsKey(key)) {
            return axeDictionary[key];
        }
        else if (FireRockDictionary.ContainsKey(key)) {
            return FireRockDictionary[key];
        }
        else if (snakeRockDictionary.ContainsKey(key)) {
            return snakeRockDictionary[key];
        }
        else if (spillRockDictionary.ContainsKey(key)) {
            return spillRockDictionary[key];
        }
        else if (gemsDictionary.ContainsKey(key)) {
            return gemsDictionary[key];
        }
        else if (bombDictionary.ContainsKey(key)) {
            return bombDictionary[key];
        }
        else if (scorpionDictionary.ContainsKey(key)) {
            return scorpionDictionary[key];
        }
        return null;
    }


}
