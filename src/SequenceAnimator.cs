using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class SequenceAnimator : MonoBehaviour
{
    List<Animator> _animators;

    void Start()
    {
        // Child animators are collected once at Start.
        _animators = new List<Animator>(GetComponentsInChildren<Animator>());
        StartCoroutine(DoAnimation());
    }

    IEnumerator DoAnimation()
    {
        // Loops forever, triggering each animator 0.1 seconds apart.
        while (true)
        {
            foreach (var a in _animators)
            {
                a.SetTrigger("DoAnimation");
                yield return new WaitForSeconds(0.1f);
            }
        }
    }
}
