using UnityEngine;
using UnityEngine.Audio;

/// <summary>
/// Applies the volumes of OptionsHolder, 0 to 100, to the mixer's exposed parameters in decibels.
/// </summary>
public class AudioManager : MonoBehaviour
{
    public AudioMixer mixer;

    void Start()
    {
        SetMixers();
    }

    public void SetMixers()
    {
        mixer.SetFloat("SFXVolume", ToDecibel(OptionsHolder.SFXVolume));
        mixer.SetFloat("MusicVolume", ToDecibel(OptionsHolder.musicVolume));
    }

    static float ToDecibel(int volume)
    {
        return volume > 0 ? 20f * System.MathF.Log10(volume / 100f) : -80f;
    }
}
