// Stand-in for the game's audio manager: sounds played are recorded and logged.
using System.Collections.Generic;
using UnityEngine;

public class AudioManager : SparkSingleton<AudioManager>
{
    public enum SoundType
    {
        reward,
        role,
    }

    public readonly List<SoundType> Played = new List<SoundType>();

    public void PlaySound(SoundType type)
    {
        Played.Add(type);
        Debug.Log("Sound " + type);
    }
}
