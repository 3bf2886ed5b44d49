// A stand-in for the Unity engine: sprites, renderers, animator and sound, held as plain values (nothing is drawn or played).
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>A blank placeholder with a name.</summary>
    public class Sprite : Object
    {
        public Sprite(string name) { this.name = name; }
    }

    public class Material : Object
    {
        readonly Dictionary<string, Vector2> offsets = new Dictionary<string, Vector2>();
        public void SetTextureOffset(string propertyName, Vector2 value) => offsets[propertyName] = value;
        public Vector2 GetTextureOffset(string propertyName) => offsets.GetValueOrDefault(propertyName);
    }

    public class Renderer : Component
    {
        public Material[] materials = { new Material() };
    }

    public class SpriteRenderer : Renderer
    {
        public Sprite sprite;
        public Color color = Color.white;
    }

    public class Animator : Behaviour
    {
        public readonly SortedDictionary<string, int> integers = new SortedDictionary<string, int>();
        public void SetInteger(string name, int value) => integers[name] = value;
        public int GetInteger(string name) => integers.GetValueOrDefault(name);
    }

    public class AudioClip : Object
    {
        public float length;
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public bool isPlaying { get; private set; }
        public void Play() => isPlaying = true;
    }
}
