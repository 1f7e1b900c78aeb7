// Stand-in for the Unity engine: assets, rendering, audio and physics, with the members the scripts call.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Texture : Object { }
    public class Sprite : Object { }
    public class AudioClip : Object { }

    public class Material : Object
    {
        internal readonly Dictionary<string, Color> colors = new Dictionary<string, Color>();
        public Texture mainTexture;

        public Material(string name) { this.name = name; }

        public Material(Material source)
        {
            name = source.name + " (Instance)";
            mainTexture = source.mainTexture;
            colors = new Dictionary<string, Color>(source.colors);
        }

        public void SetColor(string propertyName, Color color) => colors[propertyName] = color;
        public Color GetColor(string propertyName) => colors.TryGetValue(propertyName, out var c) ? c : default;
        public IReadOnlyDictionary<string, Color> Colors => colors;
    }

    public class Renderer : Component
    {
        bool instanced;
        public Material sharedMaterial;

        /// <summary>The renderer's own copy of its material on first use, the same copy after.</summary>
        public Material material
        {
            get
            {
                if (!instanced) { sharedMaterial = new Material(sharedMaterial ?? new Material("Default")); instanced = true; }
                return sharedMaterial;
            }
        }
    }

    public class AudioSource : Behaviour
    {
        public float volume = 1f;
        public void PlayOneShot(AudioClip clip) => Debug.Log("[sound] " + clip + " on " + name);
    }

    public static class AudioListener
    {
        public static float volume = 1f;
    }

    public class ParticleSystem : Component { }
    public class Animator : Behaviour { }

    public class Rigidbody : Component
    {
        Vector3 force;
        public Vector3 velocity;
        public float mass = 1f;

        public void Sleep() => velocity = Vector3.zero;

        /// <summary>Resolved at the next physics step, with the mass the body has then; a body of mass 0 takes none.</summary>
        public void AddForce(Vector3 f) => force += f;

        internal void Simulate()
        {
            if (mass > 0f) velocity += force * (Time.fixedDeltaTime / mass);
            force = Vector3.zero;
            transform.position += velocity * (Time.fixedDeltaTime * Time.timeScale);
        }
    }

    public class Collider : Component
    {
        public bool enabled = true;
        public bool isTrigger;
    }

    public class BoxCollider : Collider { }
    public class SphereCollider : Collider { }

    public class Collision
    {
        public Collision(GameObject other) { gameObject = other; }
        public GameObject gameObject { get; }
    }
}
