/*
 * Keeps game-wide state for a Unity game: level and vehicle numbers, currency, test mode,
 * game-over state, plus unlocked levels, a rated flag and a launch count kept in PlayerPrefs.
 * Callers reach it through the lazily created static instance, which reuses a component already in
 * the scene or builds one on a new object that survives scene loads. Start loads the saved values
 * and raises the launch counter once per call, and Rateus writes the rated flag back.
 */
using UnityEngine;

public class GameManager : MonoBehaviour
{



    private static GameManager _instance;

    private  int _currency;

    private int _GameCounter;

    private bool _rated;

    private bool _testMode;

    /// <summary>
    /// True only after the instance getter has assigned the manager; reading isActive never creates
    /// one.
    /// </summary>
    public static bool isActive
    {
        get
        {
            return _instance != null;
        }
    }


    public static GameManager instance
    {
        get
        {
			// Looks for an existing component in the scene first, and only if none is found
			// creates a GameObject kept across scene loads.
			if (_instance == null) {
                _instance = FindObjectOfType(typeof(GameManager)) as GameManager;
                if (_instance == null) {
                    var obj = new GameObject("_gamemanager");
                    DontDestroyOnLoad(obj);
					_instance = obj.AddComponent<GameManager>();
				}
			}
			return _instance;
        }
	}

    private int _levelNumber = 1;

    private int _vehicleNumber = 1;
    
    private int _unlockedvehicleNumber = 1;

    private int _unlockedLevels = GameConfigurations.UnlockedLevelsAtStart;

    private GameOverState _gameOverState;

    public void Start()
    {
                Debug.Log("GameManager StartCalled From Scene: " + Application.loadedLevelName);
        Debug.Log("Initilizing GameManager");
        LoadPersistantProperites();
       
         
     

    }

    void Update()
    {



    }




    void LoadPersistantProperites()
    {
        Debug.Log("Loading Persistant Properites of GameManger");

        _unlockedLevels = PlayerPrefs.GetInt("unlockedLevelsKey", GameConfigurations.UnlockedLevelsAtStart);

        // Only the exact string "true" sets the flag; a missing key leaves it false.
        if (PlayerPrefs.GetString("Rateuskey") == "true")
        {
            _rated = true;
        }


        // Counts Start calls across sessions: a stored 4 becomes 5 and is saved at once.
        _GameCounter = PlayerPrefs.GetInt("gamecountkey", 0);

        _GameCounter = _GameCounter + 1;

        PlayerPrefs.SetInt("gamecountkey", _GameCounter);

        PlayerPrefs.Save();
    }

    public void Rateus()
    {
        _rated = true;

        PlayerPrefs.SetString("Rateuskey", "true");

        PlayerPrefs.Save();
    }

    public void LevelCompleted()
    {
        _levelNumber++;
    }

    public int LevelNumber
    {
        get { return _levelNumber; }
        set { _levelNumber = value; }
    }

    public int VeichleNumber
    {
        get { return _vehicleNumber; }
        set { _vehicleNumber = value; }
    }
    
    public int Currency
    {
        get { return _currency; }
        set { _currency = value; }
    }

    public int GameCounter
    {
        get { return _GameCounter; }
    }

    public bool TestMode
    {
        get { return _testMode;}
        set {  _testMode = value;  }
    }

    public GameOverState gameOverState
    {
        get { return _gameOverState; }
        set { _gameOverState = value; }
    }

}
