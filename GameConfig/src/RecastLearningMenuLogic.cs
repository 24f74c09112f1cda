/*
 * Closes this menu through unpopMe when the button named btnConfirm is clicked.
 */
using UnityEngine;

public class RecastLearningMenuLogic : URMenuBase
{
	public UI2DSprite[] Tips = null;
	public override void OnClick( GameObject btn )
	{
		base.OnClick( btn );
		if(btn.name == "btnConfirm")
		{
			unpopMe();
		}
	}
}
