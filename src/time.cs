/*
 * On Start, runs a coroutine that only waits two seconds and then ends, changing no state.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine.Advertisements;
using UnityEngine;

public class time : MonoBehaviour
{
    private void Awake()
    {

    }

    private void Start()
    {
        StartCoroutine("time2");
    }

    IEnumerator time2()
    {
        yield return new WaitForSeconds(2.0f);
    }
}
