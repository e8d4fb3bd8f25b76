/*
 * Stand-in for the Unity engine's built-in components and assets (not Unity itself). Nothing is
 * drawn, animated, simulated or heard: each keeps the values it is given, and what a player would
 * see or hear (a renderer shown or hidden, a material, a sprite, an Animator parameter or state,
 * a sound) is printed. Assets are blank placeholders that carry only a name.
 */
using System.Collections.Generic;

namespace UnityEngine
{
    public class Material : Object { }
    public class Mesh : Object { }
    public class Sprite : Object { }
    public class Texture2D : Object { }
    public class AudioClip : Object { }

    public class Animator : Behaviour
    {
        readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();
        readonly Dictionary<string, float> floats = new Dictionary<string, float>();
        string state;

        public void SetBool(string name, bool value)
        {
            bools[name] = value;
            Engine.Show(this.name + " animator " + name + " " + (value ? "true" : "false"));
        }

        /// <summary>Nothing consumes a trigger here, so it stays set and GetBool reads it.</summary>
        public void SetTrigger(string name)
        {
            bools[name] = true;
            Engine.Show(this.name + " animator trigger " + name);
        }

        public void SetFloat(string name, float value)
        {
            floats[name] = value;
            Engine.Show(this.name + " animator " + name + " " + value);
        }

        public bool GetBool(string name) { return bools.TryGetValue(name, out var v) && v; }
        public float GetFloat(string name) { return floats.TryGetValue(name, out var v) ? v : 0f; }

        public void Play(string stateName)
        {
            state = stateName;
            Engine.Show(name + " animator plays " + stateName);
        }

        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex) { return new AnimatorStateInfo(state); }
    }

    public struct AnimatorStateInfo
    {
        readonly string state;
        internal AnimatorStateInfo(string state) { this.state = state; }
        public bool IsName(string name) { return state == name; }
    }

    public class Renderer : Behaviour
    {
        [SerializeField] Material _material;

        internal override string Shows { get { return "renderer"; } }

        public Material material
        {
            get { return _material; }
            set
            {
                _material = value;
                Engine.Show(name + " material " + value);
            }
        }
    }

    public class SpriteRenderer : Renderer
    {
        [SerializeField] Sprite _sprite;

        public Sprite sprite
        {
            get { return _sprite; }
            set
            {
                _sprite = value;
                Engine.Show(name + " sprite " + value);
            }
        }
    }

    public class MeshFilter : Component
    {
        public Mesh mesh { get; set; }
    }

    public class TextMesh : Component
    {
        public string text { get; set; }
    }

    public class CanvasGroup : Behaviour
    {
        public float alpha { get; set; } = 1f;
    }

    public enum ForceMode { Force, Impulse }

    /// <summary>Nothing is simulated: a force only changes the velocity it keeps, as an impulse
    /// on a body of mass 1.</summary>
    public class Rigidbody : Component
    {
        public Vector3 velocity { get; set; }

        public void AddForce(Vector3 force, ForceMode mode)
        {
            velocity = velocity + force;
        }
    }

    public class AudioSource : Behaviour
    {
        public void PlayOneShot(AudioClip clip)
        {
            Engine.Show(name + " sound " + clip);
        }
    }
}
