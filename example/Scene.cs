using System;
using System.Linq;
using UnityEngine;

/// <summary>
/// The host's part: the scene that the Unity editor would hold, built in code, and the physics
/// engine's contacts, taken from the words of typed lines, one line a frame.
/// </summary>
public static class Scene
{
    public static GameObject Tiger;
    public static GameObject Charlie;
    public static GameObject Charlie1;
    public static GameObject[] Hearts;
    static Collider floor = new GameObject("Floor").AddComponent<Collider>();

    static void Main()
    {
        Build();
        string line;
        for (int frame = 1; (line = Console.ReadLine()) != null; frame++)
        {
            Step(line);
            Console.WriteLine(Report(frame));
        }
    }

    /// <summary>
    /// Puts the scene's objects, with their prefabs wired in, into an empty running scene.
    /// </summary>
    public static void Build()
    {
        Engine.objects.Clear();
        PlaneController plane = Add("Plane").AddComponent<PlaneController>();
        plane.Steps = Prefab("Steps", typeof(StepsController));
        plane.Wall = Prefab("Wall");
        plane.Jug = Prefab("Jug", typeof(JugController), typeof(Collider));
        plane.Ring = Prefab("Ring", typeof(RingController), typeof(Collider));
        plane.Flash = Prefab("Flash");

        LigthController lights = Add("Lights").AddComponent<LigthController>();
        lights.LightBlue = Prefab("LightBlue", typeof(LightController));
        lights.LightGreen = Prefab("LightGreen", typeof(LightController));
        lights.LightPurple = Prefab("LightPurple", typeof(LightController));
        lights.LightRed = Prefab("LightRed", typeof(LightController));
        lights.LightYellow = Prefab("LightYellow", typeof(LightController));

        HudController hud = Add("Hud").AddComponent<HudController>();
        Hearts = new[] { Add("life1"), Add("life2"), Add("life3"), Add("life4") };
        hud.life1 = Hearts[0];
        hud.life2 = Hearts[1];
        hud.life3 = Hearts[2];
        hud.life4 = Hearts[3];

        Tiger = Add("Tiger");
        Tiger.AddComponent<TigerLogic>().rb = Tiger.AddComponent<Rigidbody>();
        Tiger.AddComponent<Collider>();
        Tiger.transform.position = new Vector3(-33, 1, 0);

        Charlie = Add("Charlie");
        Charlie.AddComponent<CharlieMoved>();
        Charlie.AddComponent<Animator>();
        Charlie1 = Add("Charlie1");
        Charlie1.AddComponent<CharlieMoved1>().rb = Charlie1.AddComponent<Rigidbody>();
        Charlie1.AddComponent<Animator>();
    }

    /// <summary>
    /// Runs one frame: a and d set the Horizontal axis, w presses W, and floor, air, ring and jug
    /// are the physics engine's contacts for this frame.
    /// </summary>
    public static void Step(string line)
    {
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        Input.SetAxis("Horizontal", words.Contains("a") ? -1 : words.Contains("d") ? 1 : 0);
        if (words.Contains("w"))
        {
            Input.Press(KeyCode.W);
        }
        Engine.Frame(() =>
        {
            foreach (string word in words)
            {
                if (word == "floor" || word == "air")
                {
                    string message = word == "floor" ? "OnTriggerStay" : "OnTriggerExit";
                    Tiger.SendMessage(message, floor);
                    Charlie1.SendMessage(message, floor);
                }
                else if ((word == "ring" || word == "jug") && Engine.objects.Contains(Tiger))
                {
                    Nearest(word == "ring" ? "Ring(Clone)" : "Jug(Clone)")?.SendMessage("OnCollisionEnter", new Collision(Tiger.GetComponent<Collider>()));
                }
            }
        });
    }

    /// <summary>
    /// The clone of that name nearest the tiger, or null when there is none.
    /// </summary>
    public static GameObject Nearest(string name)
    {
        Vector3 tiger = Tiger.transform.position;
        return Engine.objects.Where(o => o.name == name).OrderBy(o =>
        {
            Vector3 p = o.transform.position;
            return (p.x - tiger.x) * (p.x - tiger.x) + (p.y - tiger.y) * (p.y - tiger.y) + (p.z - tiger.z) * (p.z - tiger.z);
        }).FirstOrDefault();
    }

    /// <summary>
    /// Hearts that HudController has not moved up out of sight.
    /// </summary>
    public static int HeartsShowing()
    {
        return Hearts.Count(heart => heart.transform.position.y == 0);
    }

    static string Report(int frame)
    {
        Animator charlie = Charlie.GetComponent<Animator>();
        Animator charlie1 = Charlie1.GetComponent<Animator>();
        string clones = string.Join(" ", Engine.objects.Where(o => o.name.EndsWith("(Clone)")).GroupBy(o => o.name).Select(g => g.Key + " " + g.Count()));
        return frame + " tiger " + Tiger.transform.position + " life " + Tiger.GetComponent<TigerLogic>().life
            + " hearts " + HeartsShowing()
            + " vy " + Tiger.GetComponent<Rigidbody>().velocity.y + " inScene " + Engine.objects.Contains(Tiger)
            + " | charlie SpeedY " + charlie.GetFloat("SpeedY") + " Grounded " + charlie.GetBool("Grounded") + " jump " + charlie.GetBool("jump")
            + " | charlie1 " + Charlie1.transform.position + " Grounded " + charlie1.GetBool("Grounded") + " jump " + charlie1.GetBool("jump")
            + " | " + clones
            + " | ring " + Nearest("Ring(Clone)")?.transform.position
            + " light " + Engine.objects.LastOrDefault(o => o.GetComponent<LightController>() != null)?.transform.position;
    }

    static GameObject Add(string name)
    {
        GameObject gameObject = new GameObject(name);
        Engine.objects.Add(gameObject);
        return gameObject;
    }

    /// <summary>
    /// A prefab: kept out of the scene, so it never runs; Instantiate copies it.
    /// </summary>
    static GameObject Prefab(string name, params Type[] components)
    {
        GameObject prefab = new GameObject(name);
        foreach (Type component in components)
        {
            prefab.AddComponent(component);
        }
        return prefab;
    }
}
