// Stand-in for the Unity engine's media, physics and UI components: they keep the state the scripts
// set and show it; nothing is drawn or played.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// Here an AudioClip can be made with new. Unity's AudioClip has no public constructor and
    /// comes from assets or AudioClip.Create.
    /// </summary>
    public class AudioClip : Object { }

    public class RuntimeAnimatorController : Object { }

    public class AudioSource : Behaviour
    {
        float _volume = 1f;
        public bool mute;
        public AudioClip clip;
        public float volume { get => _volume; set => _volume = Mathf.Clamp01(value); }
        public int plays { get; private set; }
        /// <summary>
        /// plays is this stub's own counter. Both calls only add to it, and PlayOneShot ignores its
        /// clip.
        /// </summary>
        public void Play() => plays++;
        public void PlayOneShot(AudioClip clip) => plays++;
        public override string ToString() => $"AudioSource mute={mute} volume={volume} plays={plays}";
    }

    public static class AudioListener
    {
        public static bool pause;
    }

    public class Animator : Behaviour
    {
        public float speed = 1f;
        public string lastTrigger { get; private set; }
        public string state { get; private set; }
        /// <summary>
        /// This stub only records the last trigger and state names. Unity's Animator sets a trigger
        /// parameter and changes the playing state.
        /// </summary>
        public void SetTrigger(string name) => lastTrigger = name;
        public void Play(string stateName) => state = stateName;
        public override string ToString() => $"Animator speed={speed} trigger={lastTrigger} state={state}";
    }

    public class Material : Object
    {
        readonly Dictionary<string, Vector2> offsets = new Dictionary<string, Vector2>();
        public Material(string name) { this.name = name; }
        public void SetTextureOffset(string property, Vector2 offset) => offsets[property] = offset;
        public Vector2 GetTextureOffset(string property) => offsets.TryGetValue(property, out Vector2 v) ? v : Vector2.zero;
        public override string ToString() => name + (offsets.Count > 0 ? " offset=" + GetTextureOffset("_MainTex") : "");
    }

    public class Renderer : Component
    {
        public bool enabled = true;
        public Material sharedMaterial = new Material("Default");

        /// <summary>The renderer's own material: shared until first read, then a copy.</summary>
        public Material material
        {
            get
            {
                if (!ownMaterial) sharedMaterial = new Material(sharedMaterial.name + " (Instance)");
                ownMaterial = true;
                return sharedMaterial;
            }
        }

        bool ownMaterial;
        public override string ToString() => $"Renderer enabled={enabled} material={sharedMaterial}";
    }

    public class Collider : Component { }

    [AttributeUsage(AttributeTargets.Field)]
    public class HeaderAttribute : Attribute
    {
        public HeaderAttribute(string header) { }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class AddComponentMenu : Attribute
    {
        public AddComponentMenu(string menuName) { }
    }
}

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text = "";
        public override string ToString() => "Text \"" + text + "\"";
    }

    public class Slider : Behaviour
    {
        float _value;
        public float minValue = 0f, maxValue = 1f;
        public float value { get => _value; set => _value = Math.Clamp(value, minValue, maxValue); }
        public override string ToString() => $"Slider value={value:0.###}";
    }

    public class Button : Behaviour
    {
        public class ButtonClickedEvent
        {
            readonly List<Action> listeners = new List<Action>();
            public void AddListener(Action call) => listeners.Add(call);
            public void Invoke() { foreach (Action a in listeners.ToArray()) a(); }
        }

        public ButtonClickedEvent onClick { get; } = new ButtonClickedEvent();
    }
}
