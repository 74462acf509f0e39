/*
 * Refills the health bar when a Box-tagged object enters. Start sets the bar to half and the
 * trigger raises it to 0.7, then to 0.95 at 2 s and full at 3 s, while the camera, kit, particles
 * and box animation play; the level clears at 4 s.
 */
using UnityEngine;
using UnityEngine.UI;
public class HealthFill : MonoBehaviour
{
    public Image Health;
    public GameObject Kit;
    public GameObject Cam;
    public GameObject Particals;

    public Animator BoxAnim;
    void Start()
    {
        Particals.SetActive(false);
        Cam.SetActive(false);
        Kit.SetActive(false);
        BoxAnim.enabled = false;
        Health.fillAmount = 0.5f;
    }

    void Update()
    {

    }
    public void OnTriggerEnter(Collider Col)
    {
        if (Col.gameObject.tag == "Box")
        {
            Particals.SetActive(true);
            Cam.SetActive(true);
            Kit.SetActive(true);
            BoxAnim.enabled = true;
            Health.fillAmount = 0.7f;
            /// Steps Adding for Health increasing slowly with time
            Invoke("StepTwoHealth", 2f);
            Invoke("StepThreeHealth", 3f);
            // Clearing comes last because Cleared_Level sets timeScale to 0, which would stall any
            // Invoke still pending.
            Invoke("ClearL", 4f);

        }
    }
    void StepTwoHealth()
    {
        Health.fillAmount = 0.95f;
    }
    void StepThreeHealth()
    {
        Health.fillAmount = 1f;
    }
    void ClearL()
    {
        FindObjectOfType<GamePlay_Controls>().Cleared_Level();
    }
}
