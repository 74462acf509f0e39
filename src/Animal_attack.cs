/*
 * Drives a chasing animal with a Rigidbody and legacy Animation. Each frame it finds the
 * Player-tagged object. While that object is within ActivationDistance of animalForDist, the
 * animal walks toward it; inside attackDist it stops, cross-fades the attack clip and calls
 * Attack. Attack drains the health Image while a ray from RayCube hits a Player, MainCamera or
 * Animal tag, and fails the level once the bar is nearly empty.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.UI;


public class Animal_attack : MonoBehaviour
{
    /// <summary>
    /// Static, so it is shared by every instance. Start resets it, and Attack sets it on any ray
    /// hit, whatever the tag.
    /// </summary>
    public static bool isDrawBloodTexture = false;
    NavMeshAgent agent;
    public float attackDist = 5f;
    public int ActivationDistance = 30;
    // for move speed  
    public float localSpeed = 5f;
    public float healthreduce;
    public Transform player;
    public AnimationClip moveAnim;
    public AnimationClip attackAnim;
    public AnimationClip idleAnim;
    public Transform model;
    private Transform _me;
    public Transform animalForDist;
    // For Checking Player & Animal Distance
    public Transform playerForDist;
    /// <summary>
    /// Holds the starting localSpeed so the chase and fallback branches can restore it after the
    /// attack branch zeroes it.
    /// </summary>
    private float tempspeed;
    /// <summary>
    /// Static; while it is true the chase branch is skipped even beyond attackDist.
    /// </summary>
    public static bool isEnemyHitDown;
    public Image health;
    public Transform RayCube;
    public GameObject Circle;
    void Start()
    {
        Circle.SetActive(false);
        agent = GetComponent<NavMeshAgent>();
        isDrawBloodTexture = false;
        tempspeed = localSpeed;

        if (!_me)
        {
            _me = transform;
        }

        // Moves Animations
        model.GetComponent<Animation>()[moveAnim.name].wrapMode = WrapMode.Loop;

        // Attack Animations
        model.GetComponent<Animation>().Stop(attackAnim.name);
        model.GetComponent<Animation>()[attackAnim.name].wrapMode = WrapMode.Loop;

        // Enemy idle Animations
        model.GetComponent<Animation>()[idleAnim.name].wrapMode = WrapMode.Once;
    }

    void Update()
    {
        // Finding Both
        player = GameObject.FindGameObjectWithTag("Player").transform;
        playerForDist = GameObject.FindGameObjectWithTag("Player").transform;

        // Look At Player
        transform.LookAt(player);

        // Check distance animal and player
        if (Vector3.Distance(playerForDist.position, animalForDist.position) <= ActivationDistance)
        {
            if (Vector3.Distance(_me.position, player.position) > attackDist && isEnemyHitDown == false)
            {
                Circle.SetActive(false);
                GetComponent<Rigidbody>().useGravity = true;
                model.GetComponent<Animation>().Stop(attackAnim.name);
                localSpeed = tempspeed;

                // rotate in speed dump  
                GetComponent<Rigidbody>().constraints = RigidbodyConstraints.None;
                // Turns Time.deltaTime × 9 of the way toward the player, about 0.15 at 60 fps. The
                // next line keeps only yaw, so the body stays upright despite LookAt.
                _me.rotation = Quaternion.Slerp(_me.rotation, Quaternion.LookRotation(player.position - _me.position), Time.deltaTime * 9);
                
                _me.eulerAngles = new Vector3(0, _me.eulerAngles.y, 0);

                // move towards player  
                Vector3 forward = _me.TransformDirection(0, 0, localSpeed);
                GetComponent<Rigidbody>().MovePosition(GetComponent<Rigidbody>().position + forward * Time.deltaTime);

                model.GetComponent<Animation>().Play(moveAnim.name);
            }
            // Animal is Near Attack Range 
            else if (Vector3.Distance(_me.position, player.position) <= attackDist)
            {
                Circle.SetActive(true);
                // With speed zeroed, the MovePosition inside Attack does not move the animal; it
                // only turns.
                localSpeed = 0;
                StartCoroutine(AttackAnimation());
                Attack();

                GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezePosition | RigidbodyConstraints.FreezeRotation;
            }
            else
            {
                model.GetComponent<Animation>()[attackAnim.name].layer = -1;
                localSpeed = tempspeed;
            }
        }
        else
        {
            Circle.SetActive(false);
            // Out of range the body is frozen, yet the LookAt above still turns it, pitch
            // included.
            GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezePosition | RigidbodyConstraints.FreezeRotation;
        }
    }
    private void Attack()
    {
        // rotate in speed dump  
        _me.rotation = Quaternion.Slerp(_me.rotation, Quaternion.LookRotation(player.position - _me.position), Time.deltaTime * 9);
        _me.eulerAngles = new Vector3(0, _me.eulerAngles.y, 0);

        // move towards player  
        Vector3 forward = _me.TransformDirection(0, 0, localSpeed);
        GetComponent<Rigidbody>().MovePosition(GetComponent<Rigidbody>().position + forward * Time.deltaTime);

        if (model.GetComponent<Animation>().IsPlaying(attackAnim.name))
        {
            Vector3 fwd = transform.TransformDirection(Vector3.forward);
            RaycastHit hit;
            if (Physics.Raycast(RayCube.transform.position, fwd, out hit))
            {
                Debug.DrawLine(RayCube.transform.position, hit.collider.transform.position, Color.red);
                if (hit.collider.tag == "Player" || hit.collider.tag == "MainCamera" || hit.collider.tag == "Animal")
                {
                    // One step per hitting frame: a full bar of 1.0 empties after about 1000
                    // frames, around 17 s at 60 fps.
                    health.fillAmount = health.fillAmount - 0.001f;
                    if (health.fillAmount < 0.001f)
                    {
                        // Update keeps calling this after the bar empties; the levelEndAd flag in
                        // GamePlay_Controls limits the ad to one call.
                        FindObjectOfType<GamePlay_Controls>().Failed_Level();
                    }
                }
                isDrawBloodTexture = true;
            }
        }
    }
    IEnumerator AttackAnimation()
    {
        model.GetComponent<Animation>().CrossFade(attackAnim.name);
        // Update starts this coroutine again on every frame in attack range; the wait ends it and
        // nothing follows.
        yield return new WaitForSeconds(model.GetComponent<Animation>()[attackAnim.name].length);
    }
    private void OnGUI()
    {
    }


    // Play Sound

    private void PlayAudioClip(AudioClip clip, Vector3 position, float volume)
    {
        // Plays the clip from a temporary AudioSource at position, and also on this object's own
        // AudioSource at volume scale 2. The temporary object is destroyed after the clip's
        // length.
        GameObject go = new GameObject("One shot audio");
        go.transform.position = position;
        AudioSource source = go.AddComponent<AudioSource>();
        source.clip = clip;
        source.volume = volume;
        source.minDistance = 20;
        source.Play();
        GetComponent<AudioSource>().PlayOneShot(clip, 2f);
        Destroy(go, clip.length);
    }
}
