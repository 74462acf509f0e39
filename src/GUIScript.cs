using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class GUIScript : MonoBehaviour
{

    public Button[] Levels;
    int Levels_Counter;
    public GameObject Play_Level;
    public GameObject Exit;

    public string[] levelget;

    bool loadads;

    // Use this for initialization
    void Start()
    {
        // Keys level_1 to level_15 match the scene names Cleared_Level saves; Levels needs at
        // least 15 buttons or Update throws.
        levelget = new string[15];
        for (int i = 0; i < levelget.Length; i++)
        {
            levelget[i] = "level_" + (i + 1);
        }


        Play_Level.SetActive(false);
        loadads = true;
    }

    // Update is called once per frame
    void Update()
    {
        // Rechecked every frame; the first button is always open, and each other opens once the
        // level before it is cleared (missing keys read as 0).
        for (int i = 0; i < levelget.Length; i++)
        {
            if (i == 0 || PlayerPrefs.GetInt(levelget[i - 1]).Equals(1))
            {
                Levels[i].interactable = true;
            }
            else
            {
                Levels[i].interactable = false;
            }
        }
    }
    public void LevelsOnClick(int LevelsCount)
    {
        Play_Level.SetActive(true);
        Levels_Counter = LevelsCount;
    }
    public void Loading()
    {
        // The scene loads 5 s after the click, which leaves time for the load ad.
        Invoke("PlayButton", 5f);
        if (loadads)
        {
            AdsCallerManager.Instance.LoadAdCall();
            loadads = false;
        }
    }
    public void PlayButton()
    {
        // Build index 0 is the menu, so button index i loads scene i + 1; LevelsOnClick(0) loads
        // scene 1.
        SceneManager.LoadScene(Levels_Counter + 1);
      }
    public void Yes_Exit()
    {
        Application.Quit();
    }
    public void Exit_OnClick()
    {
        Exit.SetActive(true);


        // An ad is requested on every exit click.
        AdsCallerManager.Instance.LevelCompleteAdCall();
    }
    public void RateUS()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.horrorgame");
    }
}
