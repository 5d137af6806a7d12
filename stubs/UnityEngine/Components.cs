// Stand-in for the Unity engine's built-in components (audio, animator, camera, renderers,
// colliders, particles): they hold their state; nothing is drawn or heard. Every clip started is
// told to the host through Engine.Events.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class AudioClip : Object
    {
        public AudioClip(string name) { this.name = name; }
    }

    public class AudioListener : Behaviour { }

    public class AudioSource : Behaviour
    {
        float volumeValue = 1;
        public AudioClip clip;
        public float pitch = 1;
        public bool loop, mute, playOnAwake = true;
        public bool isPlaying { get; private set; }
        public float volume { get => volumeValue; set => volumeValue = Math.Clamp(value, 0f, 1f); }

        public void Play()
        {
            isPlaying = clip != null;
            Started(clip);
        }

        public void Stop() => isPlaying = false;

        public void PlayOneShot(AudioClip oneShot, float volumeScale = 1) => Started(oneShot);

        static void Started(AudioClip c)
        {
            if (c != null)
                Engine.Events.Add("♪ " + c.name);
        }
    }

    /// <summary>Records the state it is told to play; there are no clips or events.</summary>
    public class Animator : Behaviour
    {
        public string state;
        public void Play(string stateName, int layer = -1, float normalizedTime = 0) => state = stateName;
    }

    public class Camera : Behaviour
    {
        public float orthographicSize = 5;

        /// <summary>
        /// Treats the camera as orthographic and unrotated, and takes its aspect from Screen. Unity
        /// also handles perspective and rotated cameras.
        /// </summary>
        public Vector3 WorldToViewportPoint(Vector3 p)
        {
            Vector3 c = transform.position;
            float height = orthographicSize * 2, width = height * Screen.width / Screen.height;
            return new Vector3((p.x - c.x) / width + 0.5f, (p.y - c.y) / height + 0.5f, p.z - c.z);
        }
    }

    public class Sprite : Object
    {
        public Sprite(string name) { this.name = name; }
    }

    public class SpriteRenderer : Behaviour
    {
        public Sprite sprite;
        public Color color = new Color(1, 1, 1);
    }

    public class Material : Object
    {
        readonly Dictionary<string, float> floats = new Dictionary<string, float>();
        public float GetFloat(string property) => floats.TryGetValue(property, out float f) ? f : 0;
        public void SetFloat(string property, float value) => floats[property] = value;
    }

    public class Collider2D : Behaviour { }

    public class BoxCollider2D : Collider2D { }

    public class CanvasGroup : Behaviour
    {
        public float alpha = 1;
    }

    public class ParticleSystem : Component
    {
        Color color = new Color(1, 1, 1);
        public MainModule main => new MainModule(this);

        public struct MainModule
        {
            readonly ParticleSystem system;
            internal MainModule(ParticleSystem system) { this.system = system; }
            public Color startColor { get => system.color; set => system.color = value; }
        }
    }
}
