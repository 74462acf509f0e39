using UnityEngine.Advertisements;

/// <summary>
/// Shows an interstitial ad for each game event, each under its own placement; the class creates
/// its one instance itself, so no scene has to hold it.
/// </summary>
public class AdsCallerManager
{
    public static AdsCallerManager Instance = new AdsCallerManager();

    public void LoadAdCall()
    {
        Advertisement.Show("load");
    }

    public void LevelCompleteAdCall()
    {
        Advertisement.Show("level_complete");
    }

    public void LevelFailedAdCall()
    {
        Advertisement.Show("level_failed");
    }

    public void PauseAdCall()
    {
        Advertisement.Show("pause");
    }
}
