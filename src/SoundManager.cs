/*
 * Plays background music and sound effects through two AudioSources it adds to its own object.
 * Clips load on first use from Resources, ME/ for music and SE/ for effects. They are cached by
 * SoundName in one dictionary shared by both kinds. Init must run once before any play method, as
 * it creates the sources and starts the cirmusic track.
 */
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;
using System;

public class SoundManager : MonoBehaviour
{
    private static SoundManager m_Instance;

    private Dictionary<SoundName, AudioClip> m_ACDic = new Dictionary<SoundName, AudioClip>();

    public AudioListener m_AudioListener;
    public AudioSource m_ASBGM;
    public AudioSource m_ASEffect;
    public bool isInit;
    void Start()
    {

    }


    void Update()
    {

    }

    public static SoundManager Instance
    {
        get
        {
            if (m_Instance == null)
            {
                // m_Instance is set only here, so the first access adds a new SoundManager to
                // bg_map under Main Camera/Main_t, and that component is returned from then on.
                m_Instance =    GameObject.Find("Main Camera").transform.Find("Main_t").transform.Find("bg_map").gameObject.AddComponent<SoundManager>();
            }

            return m_Instance;
        }
    }

    public void Init()
    {
        if (isInit) {
            return;
        }
        isInit = true;
        m_AudioListener = GameObject.Find("Main Camera").GetComponent<AudioListener> ();
        m_ASBGM = this.gameObject.AddComponent<AudioSource> ();
        m_ASEffect = this.gameObject.AddComponent<AudioSource> ();

        m_ASBGM.loop = true;
    
        m_ASEffect.playOnAwake = m_ASBGM.playOnAwake = false;

        m_ASEffect.volume = 0.5f;
        Instance.PlayBGM (SoundName.cirmusic);
    }

    public void PlayBGM(SoundName soundName, float pitch = 1)
    {
        AudioClip ac;
        if (!m_ACDic.TryGetValue(soundName, out ac))
        {
            ac = Resources.Load<AudioClip>("ME/" + soundName.ToString());

            // The cache is shared with effects, so a name first loaded here is later reused from
            // ME/ by PlayEffect. A missing asset caches null.
            m_ACDic.Add(soundName, ac);
        }

        // Kills any running tween on the source, then eases pitch to the requested value over one
        // second. This happens even when the requested clip is already playing and is left
        // untouched.
        m_ASBGM.DOKill(false);
        m_ASBGM.DOPitch(pitch, 1.0f);

        if (m_ASBGM.isPlaying)
        {
            if (m_ASBGM.clip == ac)
            {
                return;
            }

            m_ASBGM.clip = ac;
            m_ASBGM.Play();
        }
        else
        {
            m_ASBGM.clip = ac;
            m_ASBGM.Play();
        }
    }

    public void PlayEffect(SoundName soundName, float volumeScale =1.0f)
    {
        AudioClip ac;
        if (!m_ACDic.TryGetValue(soundName, out ac))
        {
            ac = Resources.Load<AudioClip>("SE/" + soundName.ToString());

            m_ACDic.Add(soundName, ac);
        }

        m_ASEffect.PlayOneShot(ac, volumeScale);
    }
    public void PlayEffect(String soundName)
    {
       // Enum.Parse is case-sensitive and throws for a name that is not a SoundName member.
       SoundName sound  = (SoundName)Enum.Parse(typeof(SoundName), soundName);
        PlayEffect(sound, 1.0f);
    }

    /// <summary>
    /// 播放环境音效
    /// </summary>
    /// <param name="soundName">Sound name.</param>
    public void PlayEffect(SoundName soundName, Boolean loop)
    {
        AudioClip ac;
        if (!m_ACDic.TryGetValue(soundName, out ac))
        {
            ac = Resources.Load<AudioClip>("SE/" + soundName.ToString());

            m_ACDic.Add(soundName, ac);
        }

        // Uses the same source as the one-shot effects. StopEffectLoop only clears loop, so the
        // clip finishes its current pass.
        m_ASEffect.loop = loop;
        m_ASEffect.clip = ac;
        m_ASEffect.Play();
    }

    /// <summary>
    /// 停止循环播放的环境音效
    /// </summary>
    public void StopEffectLoop()
    {
        m_ASEffect.loop = false;
    }

    public void StopEffect()
    {
        m_ASEffect.Stop();
    }

    public void StopBGM()
    {
        m_ASBGM.Stop();
    }

    /// <summary>
    /// 消音
    /// </summary>
    /// <param name="IsMute">If set to <c>true</c> is mute.</param>
    public void Mute(bool IsMute)
    {
        m_ASBGM.mute = m_ASEffect.mute = IsMute;
    }
}
