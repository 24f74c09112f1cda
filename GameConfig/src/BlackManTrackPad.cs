/*
 * Shows an edge marker while the blackMan transform is off screen horizontally, docking it to the
 * left or right holder and pointing the arrow that way. While the target is on screen the marker
 * is hidden by zero scale. Screen width is read once in Start.
 */
using UnityEngine;


public class BlackManTrackPad : SparkBehaviour
{
	[HideInInspector]
	public	Transform blackMan = null;
	private	bool isChange = true;
	private	float screenWidth;
	private	float screenHeight;

	public	Transform[] holder;

	public	Transform m_Arrow;

	private	Transform m_pos;
	void Start(){
		screenWidth = Screen.width;
		screenHeight = Screen.height;

	}

	void LateUpdate()
	{
		if( blackMan == null )
			return;
		m_pos = Player.Instance.transform;
		Vector3 blackPoint = Camera.main.WorldToScreenPoint(blackMan.position);
		bool isOffScreen = blackPoint.x < 0 || blackPoint.x > screenWidth;
		if (!isOffScreen) {
			gameObject.transform.localScale = Vector3.zero;
			isChange = true;
			return;
		}
		// Reparents only when the marker first reappears or when the target switches sides, judged
		// by whether the current parent is holder[0].
		if (isChange || (blackPoint.x < 0) != (gameObject.transform.parent == holder[0])) {

			gameObject.transform.localScale = Vector3.one;
			if(blackPoint.x < 0){
				gameObject.setParent(holder[0],1f);
				m_Arrow.eulerAngles = new Vector3 (0, 0, 0);
				isChange = true;
			}else if (blackPoint.x > screenWidth){
				gameObject.setParent(holder[1],1f);
				m_Arrow.eulerAngles = new Vector3 (0, 0, 180);
				isChange = false;
			}
			isChange = false;
		}
	}
}
