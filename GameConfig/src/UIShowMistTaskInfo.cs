using UnityEngine;

// One task row of the mist challenge: the task and the value it asks for.
public class UIShowMistTaskInfo : MonoBehaviour
{
    public UILabel taskLabel;
    public UILabel valueLabel;

    public void ShowTask(int taskId, int taskValue)
    {
        // Shows the id number itself, not a looked-up text.
        taskLabel.text = taskId.ToString();
        valueLabel.text = taskValue.ToString();
    }
}
