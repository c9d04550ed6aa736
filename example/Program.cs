// The example host: starts the game on the engine stand-in, takes the player's input as typed
// commands, runs the frames and prints what the scene shows.
using System;
using System.Globalization;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
    const string Usage = "commands: click, move H V N, wait N, shoot, difficulty K, slider X";

    /// <summary>
    /// An optional argument seeds Random.
    /// </summary>
    public static void Main(string[] args)
    {
        CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        if (args.Length > 0)
        {
            UnityEngine.Random.InitState(int.Parse(args[0]));
        }
        Scenes.Register();
        Host.Load("Menu");
        Console.WriteLine(Usage);
        Show();
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            string[] word = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            try
            {
                if (word.Length > 0 && !Run(word))
                {
                    Console.WriteLine("unknown command: " + line + "; " + Usage);
                }
            }
            catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException || e is NullReferenceException)
            {
                Console.WriteLine("cannot do \"" + line + "\" here; " + Usage);
            }
            Show();
        }
    }

    static bool Run(string[] word)
    {
        switch (word[0])
        {
            case "click":
                // The menu's frame ends, and the game's first frame shows.
                GameObject.Find("StartButton").GetComponent<TurnToGame>().OnClick();
                Host.Step(2);
                return true;
            case "move":
                Input.axes["Horizontal"] = float.Parse(word[1]);
                Input.axes["Vertical"] = float.Parse(word[2]);
                Host.Step(int.Parse(word[3]));
                Input.axes.Clear();
                return true;
            case "wait":
                Host.Step(int.Parse(word[1]));
                return true;
            case "shoot":
                GameObject.Find("Player").GetComponent<CharTest>().basketball.GetComponent<BallScript>().Shot();
                Host.Step();
                return true;
            case "difficulty":
                GameObject.Find("Dropdown").GetComponent<Dropdown>().value = int.Parse(word[1]);
                return true;
            case "slider":
                GameObject.Find("Slider").GetComponent<Slider>().value = float.Parse(word[1]);
                return true;
        }
        return false;
    }

    /// <summary>
    /// The scene's name, every Text in it and, in place of the renderer, each tagged object within
    /// 30 units of the player: how far, how many degrees off its facing (right is positive), its HP.
    /// </summary>
    static void Show()
    {
        Console.WriteLine("[" + Host.sceneName + "]");
        foreach (Text text in UnityEngine.Object.FindObjectsOfType<Text>())
        {
            Console.WriteLine("  " + text.text);
        }
        GameObject player = GameObject.Find("Player");
        if (player == null)
        {
            return;
        }
        Transform eye = player.transform;
        foreach (GameObject obj in Host.objects)
        {
            Vector3 to = obj.transform.position - eye.position;
            if (obj.tag == "Untagged" || obj == player || to.magnitude > 30)
            {
                continue;
            }
            double angle = Math.Atan2(Vector3.Dot(to, eye.right), Vector3.Dot(to, eye.forward)) * 180 / Math.PI;
            HPScript hp = obj.GetComponent<HPScript>();
            Console.WriteLine("  sees " + obj.tag + " " + obj.name + ": " + to.magnitude.ToString("0.0") + " away, " + angle.ToString("0;-0;0") + " deg" + (hp == null ? "" : ", HP " + hp.HP));
        }
    }
}
