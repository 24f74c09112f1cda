using UnityEngine;

/// <summary>
/// 切换 targetParent 下名为 targetName 的子物体的显示状态
/// </summary>
public class ShowHideToggle : MonoBehaviour {
	public GameObject targetParent;
	public string targetName;
	public void toggleActive() {
		GameObject target = targetParent.FindChild (targetName);
		// Uses activeInHierarchy, so a child under an inactive ancestor is set active.
		target.SetActive(!target.activeInHierarchy);
	}
}
