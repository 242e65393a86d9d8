// Stand-in for Unity's built-in components: sphere colliders and the CharacterController, audio, sprites,
// the camera and mesh renderers. Nothing is drawn; a sound prints a line instead of playing.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>Every collider is a sphere of its radius around its object's position.</summary>
    public class Collider : Behaviour
    {
        public bool isTrigger;
        public float radius = 0.5f;
    }

    public class SphereCollider : Collider
    {
    }

    public class CharacterController : Collider
    {
        public bool isGrounded { get; private set; }

        /// <summary>Flat ground at y = 0 stops a fall.</summary>
        public void Move(Vector3 motion)
        {
            Vector3 next = transform.position + motion;
            isGrounded = next.y <= 0;
            if (isGrounded)
                next.y = 0;
            transform.position = next;
        }
    }

    public class AudioClip : Object
    {
        public float length;

        public AudioClip(string name, float length)
        {
            this.name = name;
            this.length = length;
        }
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public float volume = 1, pitch = 1;
        float startedAt = float.NegativeInfinity;

        public bool isPlaying => Time.time < startedAt + clip.length;

        public void Play()
        {
            startedAt = Time.time;
            Console.WriteLine(FormattableString.Invariant($"sound {clip.name}, volume {volume:0.00}"));
        }
    }

    public class Sprite : Object
    {
        public Sprite(string name) => this.name = name;
    }

    public class Camera : Behaviour
    {
    }

    public class Material
    {
        readonly Dictionary<string, Color> colors;

        public Material() => colors = new Dictionary<string, Color>();

        public Material(Material source) => colors = new Dictionary<string, Color>(source.colors);

        public void SetColor(string name, Color value) => colors[name] = value;

        public Color GetColor(string name) => colors.GetValueOrDefault(name);
    }

    public class MeshRenderer : Behaviour
    {
        public Material sharedMaterial;
        bool copied;

        /// <summary>The first use gives this renderer its own copy of the shared material.</summary>
        public Material material
        {
            get
            {
                if (!copied)
                    sharedMaterial = new Material(sharedMaterial);
                copied = true;
                return sharedMaterial;
            }
        }
    }
}

namespace UnityEngine.Audio
{
    /// <summary>Unity's mixer; only here so that the namespace the scripts name exists.</summary>
    public class AudioMixer
    {
    }
}
