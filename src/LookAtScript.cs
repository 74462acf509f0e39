/*
 * Runs a close-range enemy by distance bands to Player. Under 5 it turns toward the player, under
 * 4 it sets the NavMeshAgent destination, and between 3 and 4 it also translates forward. Under 2
 * it shows the hit overlay, shakes the camera and attacks. Attack casts a ray forward from RayCube
 * and, on a Player hit, plays the attack clip and sound and drains health toward a level fail.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.AI;
using UnityEngine.SceneManagement;

public class LookAtScript : MonoBehaviour
{
    NavMeshAgent agent;
    public Transform Player;
    public Transform RayCube;
    public float playerDistance;
    public float RotaionDump;
    public float moveSpeed;
    public AnimationClip Attak;
    public Image health;
    public GameObject HitTextureee;
    public AudioClip Sound;
    public AudioSource Source;
    public Animator CamShake;
    void Start()
    {
        HitTextureee.SetActive(false);
        agent = GetComponent<NavMeshAgent>();
        CamShake.enabled = false;
    }

    void Update()
    {
        playerDistance = Vector3.Distance(Player.position, transform.position);
        if (playerDistance < 5)
        {
            LookAtPlayer();
        }
        if (playerDistance < 4)
        {
            agent.SetDestination(Player.transform.position);
            // Between 2 and 3 units only the agent moves the enemy; above 3, Chase adds its own
            // translation on top.
            if (playerDistance > 3)
            {
                Chase();
            }
            else if (playerDistance < 2)
            {
                HitTextureee.SetActive(true);
                CamShake.enabled = true;
                Attack();
                // The overlay and shake are turned on every frame under 2, and each frame moves the
                // one pending OffAgain on, so they clear 3 s after attacks stop.
                CancelInvoke("OffAgain");
                Invoke("OffAgain", 3f);
            }
        }
    }

    void LookAtPlayer()
    {
        Quaternion rotation = Quaternion.LookRotation(Player.position - transform.position);
        // RotaionDump sets the turn rate: each frame the rotation moves Time.deltaTime ×
        // RotaionDump of the way toward facing the player.
        transform.rotation = Quaternion.Slerp(transform.rotation, rotation, Time.deltaTime * RotaionDump);
    }

    void Chase()
    {
        // Translate moves along local forward, so it relies on LookAtPlayer having turned the
        // enemy first.
        transform.Translate(Vector3.forward * moveSpeed * Time.deltaTime);
    }
    void Attack()
    {
        RaycastHit hit;
        if (Physics.Raycast(RayCube.transform.position, transform.forward, out hit))
        {
            Debug.DrawLine(RayCube.transform.position, hit.collider.transform.position, Color.red);
            if (hit.collider.tag == "Player")
            {
                GetComponent<Animation>().Play(Attak.name);
                // Drops 0.01 per hitting frame, so a full bar lasts about 100 frames, under 2 s at
                // 60 fps.
                health.fillAmount = health.fillAmount - 0.01f;
                Source.PlayOneShot(Sound);
                if (health.fillAmount < 0.01f)
                {
                    // Called on every frame after the bar empties; the levelEndAd flag in
                    // GamePlay_Controls limits the ad to one call.
                    FindObjectOfType<GamePlay_Controls>().Failed_Level();
                }
            }
        }
    }
    void OffAgain()
    {
        CamShake.enabled = false;
        HitTextureee.SetActive(false);
    }
}
