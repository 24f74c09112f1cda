// Stand-in for the game's battle menu: per-hero pads and progress marks, and the black-transformation mark.
using UnityEngine;

public class BattleMenuLogic : MenuBase
{
    public Transform pads;
    public Transform progs;
    public UISlider blackPoint;

    public void RemoveHeroPadAndProg(Hero hero)
    {
        foreach (var holder in new[] { pads, progs })
        {
            var t = holder == null ? null : holder.Find(hero.name);
            if (t != null)
                Destroy(t.gameObject);
        }
    }

    // shows where on the run the transformation happens (0 = map start, 1 = level end)
    public void ShowBalckTransformPoint(float x, float mapStart, float distance)
    {
        blackPoint.gameObject.SetActive(true);
        blackPoint.value = distance > 0f ? Mathf.Clamp01((x - mapStart) / distance) : 0f;
    }
}
