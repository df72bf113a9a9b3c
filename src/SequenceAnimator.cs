/*
 * Collects the child Animators once at Start and fires their DoAnimation trigger one after another
 * in a coroutine, giving a repeating staggered wave.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class SequenceAnimator : MonoBehaviour
{
    List<Animator> _animators;

    void Start()
    {
        _animators = new List<Animator>(GetComponentsInChildren<Animator>());
        StartCoroutine(DoAnimation());
    }

    IEnumerator DoAnimation()
    {
        // Loops forever while there are animators, triggering each 0.1 seconds apart.
        while (_animators.Count > 0)
        {
            foreach (var a in _animators)
            {
                a.SetTrigger("DoAnimation");
                // With 5 animators, one pass lasts 0.5 seconds.
                yield return new WaitForSeconds(0.1f);
            }
        }
    }
}
