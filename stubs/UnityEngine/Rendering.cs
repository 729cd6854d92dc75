// Stand-in for the Unity engine's assets and visual/audio components (Material, Renderer, Sprite, TextAsset, GUIText, ParticleSystem, audio): not the engine, only what src/ calls.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Material : Object
    {
        readonly Dictionary<string, Color> colors = new Dictionary<string, Color>();

        public Vector2 mainTextureScale = new Vector2(1, 1);

        public Material(string name)
        {
            this.name = name;
        }

        public Material(Material source)
        {
            name = source.name;
            colors = new Dictionary<string, Color>(source.colors);
            mainTextureScale = source.mainTextureScale;
        }

        public Color color
        {
            get => colors.TryGetValue("_Color", out Color value) ? value : Color.white;
            set => SetColor("_Color", value);
        }

        public void SetColor(string propertyName, Color value) => colors[propertyName] = value;
    }

    public class Renderer : Component
    {
        Material shared = new Material("Default-Material");
        bool ownsMaterial;

        public bool enabled = true;

        /// The renderer's own instance: the first read after an assignment (or a clone) copies the material.
        public Material material
        {
            get
            {
                if (!ownsMaterial && shared != null)
                {
                    // The copy keeps the source's name, unlike Unity, which gives the instance it
                    // makes the name of the source with " (Instance)" added.
                    shared = new Material(shared);
                    ownsMaterial = true;
                }
                return shared;
            }
            set
            {
                shared = value;
                ownsMaterial = false;
            }
        }

        internal override void OnCloned() => ownsMaterial = false;
    }

    public class MeshRenderer : Renderer
    {
    }

    public class SpriteRenderer : Renderer
    {
        public Sprite sprite;
    }

    public class Sprite : Object
    {
        public Sprite(string name)
        {
            this.name = name;
        }
    }

    public class TextAsset : Object
    {
        public TextAsset(string name, string text)
        {
            this.name = name;
            this.text = text;
        }

        public string text { get; }
    }

    public class GUIText : Behaviour
    {
        Material fontMaterial;

        public string text = "";

        public Material material
        {
            get => fontMaterial = fontMaterial ?? new Material("Font Material");
            set => fontMaterial = value;
        }
    }

    public class ParticleSystem : Component
    {
        public bool isPlaying { get; private set; }
        public void Play() => isPlaying = true;
        public void Stop() => isPlaying = false;
    }

    public class AudioClip : Object
    {
        public AudioClip(string name)
        {
            this.name = name;
        }
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public float volume = 1;

        public bool isPlaying { get; private set; }
        /// <summary>
        /// isPlaying stays true until Stop is called, even with no clip, unlike Unity, where it
        /// goes false when a non-looping clip ends and Play does nothing without a clip.
        /// </summary>
        public void Play() => isPlaying = true;
        public void Stop() => isPlaying = false;
    }

    public static class AudioListener
    {
        public static float volume = 1;
    }
}
