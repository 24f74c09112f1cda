/*
 * Declares an empty SparkBehaviour subclass with no fields or behaviour.
 */
using UnityEngine;

public class BlackManMiniCam : SparkBehaviour
{
}
