/*
 * Puts this particle system's renderer on the named sorting layer at Start.
 */
using UnityEngine;

public class SetParticleSortingLayer : MonoBehaviour
{
    public string sortingLayerName;

    void Start()
    {
        GetComponent<ParticleSystem>().GetComponent<Renderer>().sortingLayerName = sortingLayerName;
    }
}
