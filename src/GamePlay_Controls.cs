using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
/// <summary>
/// Level UI: shows the pause, clear and fail panels, records progress and requests ads.
/// </summary>
public class GamePlay_Controls : MonoBehaviour {

    public GameObject Paused;
    public GameObject Cleared;
    public GameObject Failed;

    public GameObject QuestBtn;
    private bool questHidden = false;

    public GameObject[] Controls;
   
    AudioSource[] AllAudioSource;

    private bool levelEndAd;

    void Start () {
        for (int i = 0; i < Controls.Length; i++)
        {
            Controls[i].SetActive(false);
        }
        // Controls stay hidden for 10 s; Invoke runs on scaled time, so a timeScale of 0 holds
        // this back.
        Invoke("GameON", 10f);
        levelEndAd = true;
    }
	
	void Update () {
		
	}

    public void Cleared_Level()
    {
        // A timeScale of 0 halts physics and scaled Invoke timers.
        Time.timeScale = 0;
        Cleared.SetActive(true);
        // Stores 1 under the scene name; GUIScript unlocks the next button when the key "level_N"
        // is 1, so scene names must follow that pattern.
        PlayerPrefs.SetInt(SceneManager.GetActiveScene().name, 1);
        // levelEndAd is shared by clear and fail, so only the first of the two requests an ad per
        // scene load.
        if (levelEndAd)
        {
            AdsCallerManager.Instance.LevelCompleteAdCall();
            levelEndAd = false;
        }
    }
    public void Failed_Level()
    {
        Time.timeScale = 0;
        Failed.SetActive(true);
        StopAllAudio();
        if (levelEndAd)
        {
            AdsCallerManager.Instance.LevelFailedAdCall();
            levelEndAd = false;
        }
    }
    public void Next()
    {
        Time.timeScale = 1f;
        // Loads the next build index; the last scene in the build settings has none after it.
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex + 1);
    }
    public void Menubutton()
    {
        // Lets time run again, or the menu's Loading would wait on a stopped Invoke.
        Time.timeScale = 1f;
        SceneManager.LoadScene(0,LoadSceneMode.Single);
    }
    public void Restart()
    {
        Time.timeScale = 1f;
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex, LoadSceneMode.Single);
    }
    public void QuestBtnOnClick()
    {
        // Both branches set timeScale to 1; the flag only toggles whether QuestBtn is shown.
        if (questHidden == true)
        {
            QuestBtn.SetActive(true);
            Time.timeScale = 1f;
            questHidden = false;
        }
        else if (questHidden == false)
        {
            QuestBtn.SetActive(false);
            Time.timeScale = 1f;
            questHidden = true;
        }
    }
    void GameON()
    {
        for (int i = 0; i < Controls.Length; i++)
        {
            Controls[i].SetActive(true);
        }
    }
    public void StopAllAudio()
    {
        AllAudioSource = FindObjectsOfType(typeof(AudioSource)) as AudioSource[];
        foreach (var audioS in AllAudioSource)
        {
            audioS.Stop();
        }
    }
    public void Pause_OnClick()
    {
        Paused.SetActive(true);
        Time.timeScale = 0;

        // A pause ad is requested on every click.
        AdsCallerManager.Instance.PauseAdCall();
    }

}
