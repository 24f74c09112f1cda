// Stand-in for the game's upper resource bar: a UI panel that can be hidden.
using UnityEngine;

public class UpperBarLogic : SparkSingleton<UpperBarLogic>
{
    public Transform cachedTransform
    {
        get { return transform; }
    }

    void Awake()
    {
        if (GetComponent<UIPanel>() == null)
            gameObject.AddComponent<UIPanel>();
    }

    public void hideMe(bool hide)
    {
        for (int i = 0; i < transform.childCount; i++)
            transform.GetChild(i).gameObject.SetActive(!hide);
        GetComponent<UIPanel>().enabled = !hide;
    }
}
