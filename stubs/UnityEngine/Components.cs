// Stand-in for the Unity engine: the physics and animation components the scripts use.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Collider : Component
    {
    }

    public class Collision
    {
        public Collider collider { get; }

        public Collision(Collider collider)
        {
            this.collider = collider;
        }
    }

    public enum ForceMode
    {
        Impulse
    }

    /// <summary>
    /// Holds a velocity only; no gravity and no motion, as the physics engine is not rebuilt.
    /// </summary>
    public class Rigidbody : Component
    {
        public Vector3 velocity;

        public void AddForce(Vector3 force, ForceMode mode)
        {
            // An impulse on a mass of 1 adds the force itself to the velocity.
            velocity += force;
        }
    }

    /// <summary>
    /// Keeps the parameters that scripts set, so the host and the tests can read them.
    /// </summary>
    public class Animator : Component
    {
        Dictionary<string, float> floats = new Dictionary<string, float>();
        Dictionary<string, bool> bools = new Dictionary<string, bool>();

        public void SetFloat(string name, float value)
        {
            floats[name] = value;
        }

        public float GetFloat(string name)
        {
            return floats.GetValueOrDefault(name);
        }

        public void SetBool(string name, bool value)
        {
            bools[name] = value;
        }

        public bool GetBool(string name)
        {
            return bools.GetValueOrDefault(name);
        }
    }
}
