using UnityEngine;
using System.Collections.Generic;

public class Script_AudioEffectManager : MonoBehaviour
{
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
}
