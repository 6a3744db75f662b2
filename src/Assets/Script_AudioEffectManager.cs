/*
 * Plays clips by list index as one-shots on this object's AudioSource, at GameData.current's
 * loudness and only while audio effects are enabled there.
 */
using UnityEngine;
using System.Collections.Generic;

public class Script_AudioEffectManager : MonoBehaviour
{
    /// <summary>
    /// The enum values are list indexes, so audioClips must be ordered to match them.
    /// </summary>
    public enum AudioEffect { Buttonclick = 0, WaterFill = 1, Confirm = 2, Cancel = 3, Changer = 4, Switcher = 5 }

    [Header("Set the Audio")]
    public List<AudioClip> audioClips;
    public AudioSource audioSource;

    void Awake()
    {
        audioSource = GetComponent<AudioSource>();
    }


    public void PlayAnAudioEffect(int number)
    {
        if(GameData.current.audioEffects)
        audioSource.PlayOneShot(audioClips[number], GameData.current.audioEffectLoudness);
    }

    public void PlayAnAudioEffect(AudioEffect effect)
    {
        PlayAnAudioEffect((int)effect);
    }
}
