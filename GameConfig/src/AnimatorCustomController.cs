/*
 * Shows and plays a group of AnimatorCustom children while at least one Player or AI hero is
 * inside this object's 2D trigger. It stops and hides them when the last hero leaves. Heroes
 * inside are kept in a list, so the group starts only on the first entry and stops only when the
 * list empties. Reset stops the group and forgets the heroes.
 */
using UnityEngine;
using System.Collections.Generic;

public class AnimatorCustomController : SparkBehaviour, IResetBreakObj
{
    public List<GameObject> targets;
    public bool startHidden = true;

    private List<Hero> heroes = new List<Hero>();
    AnimatorCustom[] customs;

    public void Reset()
    {
        stopPlay();

        heroes.Clear();
    }

    void Start()
    {
        if (targets == null)
        {
            targets = new List<GameObject>();
        }

        // Passing true includes inactive children, so the search also finds them when the group
        // starts hidden.
        customs = gameObject.GetComponentsInChildren<AnimatorCustom>(true);

        if (customs == null)
            return;

        for (int i = 0; i < customs.Length; i++)
        {
            // Found objects join any targets set by hand, so both are shown and hidden together.
            targets.Add(customs[i].cachedGameObject);
        }

        if (startHidden)
        {
            stopPlay();
        }
    }

    void OnTriggerEnter2D(Collider2D other)
    {
        Hero hero = other.GetComponent<Hero>();

        if (hero != null)
        {
            if (hero is Player || hero is AI)
            {
                // An enter event for a hero already in the list is ignored, which keeps one entry
                // per hero.
                if (!heroes.Contains(hero))
                {
                    heroes.Add(hero);

                    if (heroes.Count == 1)
                    {
                        startPlay();
                    }
                }
            }
        }
    }

    void OnTriggerExit2D(Collider2D other)
    {
        Hero hero = other.GetComponent<Hero>();

        if (hero != null)
        {
            if (hero is Player || hero is AI)
            {
                heroes.Remove(hero);

                if (heroes.Count == 0)
                {
                    stopPlay();
                }
            }
        }

    }

    void startPlay()
    {
        if (targets != null)
        {
            for (int i = 0; i < targets.Count; i++)
            {
                // Objects are activated before playing, since an AnimatorCustom whose object was
                // never active has not run Awake and holds no Animator.
                targets[i].SetActive(true);
            }
        }

        if (customs != null)
        {
            for (int i = 0; i < customs.Length; i++)
            {
                customs[i].startPlay();
            }
        }
    }

    void stopPlay()
    {
        if (customs != null)
        {
            for (int i = 0; i < customs.Length; i++)
            {
                // Empty is played while the objects are still active, and only then are they
                // hidden.
                customs[i].stopPlay();
            }
        }

        if (targets != null)
        {
            for (int i = 0; i < targets.Count; i++)
            {
                targets[i].SetActive(false);
            }
        }
    }
}
