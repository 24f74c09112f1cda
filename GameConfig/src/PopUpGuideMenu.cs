/*
 * Declares a component type with no members, so attaching it adds no behaviour.
 */
using UnityEngine;
using URunWebAPI.GameConfig;

public class PopUpGuideMenu : MonoBehaviour
{

}
