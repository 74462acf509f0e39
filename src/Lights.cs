/*
 * Alternates two lights: every frame starts a Back coroutine that turns the first light off and
 * the second on, then swaps them back two seconds later.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Lights : MonoBehaviour
{
    public GameObject[] myLight;
    void Start()
    {

    }
    void Update()
    {
        StartCoroutine("Back");
    }
    public IEnumerator Back()
    {
        myLight[0].SetActive(false);
        myLight[1].SetActive(true);
        yield return new WaitForSeconds(2);
        myLight[1].SetActive(false);
        myLight[0].SetActive(true);
    }
}
