// Stand-in for the Unity engine: objects, components and transforms of the running scene.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// Base of every engine object; its statics are the calls that scripts make unqualified.
    /// </summary>
    public class Object
    {
        public string name { get; set; }

        /// <summary>
        /// A copy named "name(Clone)" with the original's components and their public field
        /// values, put into the running scene.
        /// </summary>
        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            GameObject clone = new GameObject(original.name + "(Clone)");
            foreach (Component component in original.components)
            {
                Component copy = clone.AddComponent(component.GetType());
                foreach (FieldInfo field in component.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
                {
                    field.SetValue(copy, field.GetValue(component));
                }
            }
            clone.transform.position = position;
            clone.transform.eulerAngles = rotation.eulerAngles;
            Engine.objects.Add(clone);
            return clone;
        }

        /// <summary>
        /// The object leaves the scene at the end of the first frame that is t seconds on.
        /// </summary>
        public static void Destroy(GameObject obj, float t = 0)
        {
            obj.destroyTime = Time.time + t;
        }

        public static T FindObjectOfType<T>() where T : Object
        {
            return Engine.objects.SelectMany(o => o.components).OfType<T>().FirstOrDefault();
        }
    }

    public class GameObject : Object
    {
        public Transform transform = new Transform();
        internal List<Component> components = new List<Component>();
        internal float destroyTime = float.PositiveInfinity;

        public GameObject(string name)
        {
            this.name = name;
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        public Component AddComponent(Type componentType)
        {
            Component component = (Component)Activator.CreateInstance(componentType);
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() where T : Component
        {
            return components.OfType<T>().FirstOrDefault();
        }

        /// <summary>
        /// Calls the named method, private or not, on each MonoBehaviour of this object.
        /// </summary>
        public void SendMessage(string methodName, object value)
        {
            foreach (MonoBehaviour behaviour in components.OfType<MonoBehaviour>().ToList())
            {
                Engine.Call(behaviour, methodName, value);
            }
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform
        {
            get { return gameObject.transform; }
        }

        public T GetComponent<T>() where T : Component
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class MonoBehaviour : Component
    {
        internal bool started;
    }

    public class Transform
    {
        public Vector3 position;
        public Vector3 eulerAngles;

        /// <summary>
        /// Moves along the object's own axes: the vector is turned about z, then x, then y.
        /// </summary>
        public void Translate(float x, float y, float z)
        {
            float toRadians = MathF.PI / 180;
            float cz = MathF.Cos(eulerAngles.z * toRadians), sz = MathF.Sin(eulerAngles.z * toRadians);
            float cx = MathF.Cos(eulerAngles.x * toRadians), sx = MathF.Sin(eulerAngles.x * toRadians);
            float cy = MathF.Cos(eulerAngles.y * toRadians), sy = MathF.Sin(eulerAngles.y * toRadians);
            // About z, then x (local y turns toward z), then y (local z turns toward x).
            float x1 = x * cz - y * sz, y1 = x * sz + y * cz;
            float y2 = y1 * cx - z * sx, z2 = y1 * sx + z * cx;
            float x3 = x1 * cy + z2 * sy, z3 = z2 * cy - x1 * sy;
            position += new Vector3(x3, y2, z3);
        }
    }
}
