/*
 * Empty SparkBehaviour subclass that adds no fields or behaviour of its own.
 */
using UnityEngine;
using Spark;

public class HeroRunProg : SparkBehaviour
{
}
