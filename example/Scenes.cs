// The example host's scenes: built in code, with the names, tags and links that the scripts look
// up, in place of the scene files of the Unity editor.
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Scenes
{
    /// <summary>
    /// Must run before the first Host.Load: the keys are the names that Load and
    /// SceneManager.LoadScene look up, and a name missing here gives an empty scene.
    /// </summary>
    public static void Register()
    {
        Host.scenes["Menu"] = Menu;
        Host.scenes["HororCXK"] = HororCXK;
    }

    /// <summary>
    /// The start button.
    /// </summary>
    static void Menu()
    {
        new GameObject("StartButton").AddComponent<TurnToGame>();
    }

    static void HororCXK()
    {
        new GameObject("Terrain");
        new GameObject("Grandfather");
        new GameObject("ProjectController").AddComponent<ProjectController>();
        // A Slider starts with value 0, so it is set to the middle of its range.
        new GameObject("Slider").AddComponent<Slider>().value = 0.5f;
        Dropdown dropdown = new GameObject("Dropdown").AddComponent<Dropdown>();

        // The player's sphere rests on (116, 0, 116) with its centre 1.5 above; Show lists the
        // tagged objects within 30 units of this place.
        GameObject player = Body<CharacterController>("Player", "Player", 1.5f, new Vector3(116, 0, 116));
        player.AddComponent<CharTest>().basketball = Ball();
        // Sounds hands back the same HPScript, so the result canvas template goes on the player's
        // script.
        Sounds(player.AddComponent<HPScript>()).win01Canvas = ResultCanvas();
        GameObject shotPosition = new GameObject("ShotPosition");
        shotPosition.transform.position = new Vector3(116, 1, 118);
        // The parent setter keeps the world place, so ShotPosition stays 1 up and 2 along the
        // player's forward axis (z) and then moves and turns with the player.
        shotPosition.transform.parent = player.transform;

        GameObject emmm = new GameObject("emmm");
        DataSaved data = emmm.AddComponent<DataSaved>();
        // All six Texts share one object, so GetComponent<Text> on it returns only the first,
        // CXKText.
        data.CXKText = emmm.AddComponent<Text>();
        data.ItemText = emmm.AddComponent<Text>();
        data.skilText = emmm.AddComponent<Text>();
        data.HP = emmm.AddComponent<Text>();
        data.BossExist = emmm.AddComponent<Text>();
        data.BossDie = emmm.AddComponent<Text>();
        GameObject clock = new GameObject("Clock");
        clock.AddComponent<Clock>().clock = clock.AddComponent<Text>();

        IntantiateCXK spawner = new GameObject("Spawner").AddComponent<IntantiateCXK>();
        spawner.CXK = Enemy("CXK", "cxk", 1.5f);
        spawner.CXKDark = Enemy("CXKDark", "cxk", 1.5f);
        spawner.CXKLargs = Enemy("CXKLargs", "Boss", 3);
        spawner.zhuoPuDang = dropdown;
        // Template takes the buff out of the scene right after Body puts it in, so it never falls
        // or meets anything until it is instantiated.
        GameObject buff = Host.Template(Body<SphereCollider>("Buff", "Buff", 1, Vector3.zero));
        buff.AddComponent<Rigidbody>();
        new GameObject("BuffSpawner").AddComponent<BuffScript>().obj = buff;

        // DataSaved counts five items.
        Vector3[] items = { new Vector3(116, 0, 126), new Vector3(128, 0, 120), new Vector3(104, 0, 122), new Vector3(124, 0, 100), new Vector3(100, 0, 104) };
        for (int i = 0; i < items.Length; i++)
        {
            Sounds(Body<SphereCollider>("Item" + (i + 1), "Item", 1, items[i]).AddComponent<HPScript>());
        }
        // Tagged Untagged, so Show leaves it out even within range.
        Body<CharacterController>("CXKTest", "Untagged", 1.5f, new Vector3(130, 0, 130)).AddComponent<CXKTest>();
    }

    /// <summary>
    /// The sphere rests on the given place, so its centre sits radius above it.
    /// </summary>
    static GameObject Body<T>(string name, string tag, float radius, Vector3 position) where T : Collider, new()
    {
        GameObject body = new GameObject(name);
        body.tag = tag;
        body.AddComponent<T>().radius = radius;
        body.transform.position = position;
        return body;
    }

    static GameObject Enemy(string name, string tag, float radius)
    {
        GameObject enemy = Body<CharacterController>(name, tag, radius, Vector3.zero);
        Sounds(enemy.AddComponent<HPScript>());
        Sounds(enemy.AddComponent<RayScript>());
        // Host's frame calls skip a disabled behaviour, but messages sent with Send still reach
        // it.
        Sounds(enemy.AddComponent<ChaseScript>()).enabled = false;
        // HPScript looks through the first eight children. The head and the arms come first, so
        // each limb is still among them after the limbs before it are gone.
        foreach (string part in new[] { "Head", "RightArm", "LeftArm", "Body", "LeftLeg", "RightLeg", "Hair", "Lamp" })
        {
            new GameObject(part).transform.parent = enemy.transform;
        }
        // Index 7 is Lamp, the eighth child added above.
        enemy.transform.GetChild(7).gameObject.AddComponent<Light>();
        // Template removes the enemy and all of its children from the live objects.
        return Host.Template(enemy);
    }

    static GameObject Ball()
    {
        GameObject ball = Body<SphereCollider>("basketball", "ball", 0.5f, Vector3.zero);
        ball.AddComponent<Rigidbody>();
        Sounds(ball.AddComponent<BallScript>());
        return Host.Template(ball);
    }

    static GameObject ResultCanvas()
    {
        GameObject canvas = new GameObject("Win01Canvas");
        canvas.AddComponent<Text>();
        // As a template, its Text is not live, so Show prints it only once a copy is instantiated.
        canvas.AddComponent<ResultScript>();
        return Host.Template(canvas);
    }

    /// <summary>
    /// Gives each sound of the script a blank placeholder clip, named after its field.
    /// </summary>
    static T Sounds<T>(T script)
    {
        // typeof(T) is the type the caller passes in, and only its public fields are looked at.
        foreach (FieldInfo field in typeof(T).GetFields())
        {
            if (field.FieldType == typeof(AudioClip))
            {
                field.SetValue(script, new AudioClip { name = field.Name });
            }
        }
        return script;
    }
}
