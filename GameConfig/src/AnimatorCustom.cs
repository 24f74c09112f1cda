/*
 * Plays one configured Animator state from a set normalized start time on layer 0, or switches to
 * a state named Empty. It uses the Animator on this object, or else the first one in its children.
 */
using UnityEngine;

public class AnimatorCustom : SparkBehaviour
{
    public float startTime = 0.0f;
    public string state = string.Empty;

    private Animator animator;

    void Awake()
    {
        animator = gameObject.GetComponent<Animator>();

        if (animator == null)
            animator = gameObject.GetComponentInChildren<Animator>();
    }

    public void startPlay()
    {
        if (animator != null)
            animator.Play(state, 0, startTime);
    }

    public void stopPlay()
    {
        if (animator != null)
            animator.Play("Empty");
    }
}
