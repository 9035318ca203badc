// The host's part, which the Unity editor and engine would do: builds one board's scene as the
// editor wired it, runs its frames, plays the spinner wheel's physics, turns commands into button
// presses and the Back key, and reads the board out. No game rule lives here.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Board
{
    public const float frame = 1f / 60;
    public static readonly Dictionary<string, Type> kinds = new Dictionary<string, Type>
    {
        { "multi", typeof(dice) }, { "single", typeof(singleplayer) }, { "try", typeof(singleplayertry) }
    };

    /// <summary>
    /// The scene showing now; loading the scene again (backmusic.yes) builds a new one.
    /// </summary>
    public static Board current;

    public readonly MonoBehaviour game;
    public readonly backmusic music;
    public readonly buttonmanager buttons;
    public readonly Admanager ads;
    /// <summary>
    /// One object per public field name, shared by every component that names it.
    /// </summary>
    public readonly Dictionary<string, GameObject> objects = new Dictionary<string, GameObject>();
    public GameObject[] pointpos;
    public Sprite[] image;
    public Sprite mainimage;
    /// <summary>
    /// The spinner wheel's six segments, "1" to "6"; segment i + 1 is under the pointer while the
    /// wheel's z angle is within 60 i .. 60 i + 60.
    /// </summary>
    readonly List<spinner> segments = new List<spinner>();
    int under = -1;

    /// <summary>
    /// Registers the board's scene, loads it and runs its first frame.
    /// </summary>
    public static Board Open(string kind)
    {
        Host.Register(kind, () => current = new Board(kinds[kind]));
        SceneManager.LoadScene(kind);
        current.Frame();
        return current;
    }

    Board(Type kind)
    {
        game = (MonoBehaviour)new GameObject(kind.Name).AddComponent(kind);
        music = new GameObject("backmusic").AddComponent<backmusic>();
        buttons = new GameObject("buttonmanager").AddComponent<buttonmanager>();
        ads = new GameObject("Admanager").AddComponent<Admanager>();
        foreach (Component c in new Component[] { game, music, buttons, ads })
        {
            Wire(c);
        }
        if (objects.ContainsKey("rb"))
        {
            for (int i = 1; i <= 6; i++)
            {
                segments.Add(new GameObject(i.ToString()).AddComponent<spinner>());
            }
        }
    }

    void Wire(Component c)
    {
        foreach (FieldInfo f in c.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
        {
            string name = f.Name == "starm" ? "starmusic" : f.Name;
            object value;
            if (f.FieldType == typeof(GameObject[]))
            {
                value = pointpos = pointpos ?? Enumerable.Range(0, 100).Select(Square).ToArray();
            }
            else if (f.FieldType == typeof(Sprite[]))
            {
                value = image = image ?? Enumerable.Range(0, 7).Select(i => new Sprite { name = "face " + i }).ToArray();
            }
            else if (f.FieldType == typeof(Sprite))
            {
                value = mainimage = mainimage ?? new Sprite { name = name };
            }
            else if (f.FieldType == typeof(string))
            {
                value = name;
            }
            else
            {
                GameObject go = Get(name);
                value = f.FieldType == typeof(GameObject) ? go : go.GetComponent(f.FieldType) ?? go.AddComponent(f.FieldType);
                if (f.FieldType == typeof(Button) && go.GetComponent<Image>() == null) go.AddComponent<Image>();
            }
            f.SetValue(c, value);
        }
    }

    static GameObject Square(int i)
    {
        GameObject square = new GameObject("square " + i);
        square.transform.position = new Vector3(i % 10, i / 10, 0);
        return square;
    }

    /// <summary>
    /// The dice animation is a prefab, out of the scene. Panels, highlights and the snake and
    /// ladder animations start hidden; the idle snakes and ladders show.
    /// </summary>
    GameObject Get(string name)
    {
        GameObject go;
        if (!objects.TryGetValue(name, out go))
        {
            if (name == "diceanim")
            {
                go = Host.Prefab(name);
                go.tag = "dice";
                go.AddComponent<Animator>();
            }
            else
            {
                go = new GameObject(name);
                go.SetActive(!Regex.IsMatch(name, @"^(asnake|al)\d+$|^(snake|l)\d+p[12]$|panel$|shine$"));
            }
            objects[name] = go;
        }
        return go;
    }

    /// <summary>
    /// One frame of 1/60 s, then the wheel's physics of the scene showing after it (backmusic.yes
    /// may have built a new one): the segment under the pointer on the scene's first frame, then
    /// each that comes under it, gets OnCollisionEnter2D.
    /// </summary>
    public void Frame()
    {
        Host.Frame(frame);
        Board b = current;
        if (b.segments.Count == 0) return;
        int now = (int)(b.objects["rb"].transform.rotation.eulerAngles.z / 60) % 6;
        if (now != b.under)
        {
            b.under = now;
            Host.Send(b.segments[now], "OnCollisionEnter2D", new Collision2D());
        }
    }

    /// <summary>
    /// Runs the commands of a line one frame apart, then lets play settle.
    /// </summary>
    public static void Run(string line)
    {
        foreach (string command in line.Split(';').Select(c => c.Trim()).Where(c => c.Length > 0))
        {
            current.Press(command);
            current.Frame();
            Host.Hold(KeyCode.Escape, false);
        }
        Settle();
    }

    /// <summary>
    /// Runs frames until no coroutine has been pending for two frames, for 60 s of frames at most.
    /// </summary>
    public static void Settle()
    {
        for (int i = 0, idle = 0; i < 3600 && idle < 2 && !Host.quit; i++)
        {
            current.Frame();
            idle = Host.pending == 0 ? idle + 1 : 0;
        }
    }

    /// <summary>
    /// back holds the Back key for a frame; show and hide do what the scene's buttons do to a panel;
    /// wait lets seconds of game time pass; anything else is a public handler of a scene component,
    /// with an optional string argument. A command that names none of these is answered on
    /// standard error, and play goes on.
    /// </summary>
    void Press(string command)
    {
        string[] words = command.Split(new[] { ' ' }, 2);
        string argument = words.Length > 1 ? words[1] : null;
        switch (words[0])
        {
            case "back":
                Host.Hold(KeyCode.Escape, true);
                return;
            case "show":
            case "hide":
                GameObject go;
                if (!objects.TryGetValue(argument ?? "", out go)) break;
                go.SetActive(words[0] == "show");
                return;
            case "wait":
                float seconds;
                if (!float.TryParse(argument, NumberStyles.Float, CultureInfo.InvariantCulture, out seconds)) break;
                for (float t = seconds; t > frame / 2; t -= frame) Frame();
                return;
        }
        foreach (Component c in new Component[] { game, music, buttons, ads })
        {
            MethodInfo m = c.GetType().GetMethod(words[0], BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
            if (m != null)
            {
                try
                {
                    m.Invoke(c, m.GetParameters().Select(p => argument ?? p.DefaultValue).ToArray());
                }
                catch (TargetInvocationException e)
                {
                    Debug.Log(e.InnerException);
                }
                return;
            }
        }
        Console.Error.WriteLine("no such command: " + command);
    }

    /// <summary>
    /// The index of the square the token stands on, or -1 off the board.
    /// </summary>
    public int Square(string token)
    {
        return Array.FindIndex(pointpos, p => p.transform.position == objects[token].transform.position);
    }

    string Token(string name)
    {
        int i = Square(name);
        return i < 0 ? "start" : i.ToString();
    }

    string TextOf(string name)
    {
        return objects.ContainsKey(name) ? objects[name].GetComponent<Text>().text : "";
    }

    /// <summary>
    /// Each token's square, whose turn arrow shows, the dice button's face, the win and star texts,
    /// the panels showing, the music and sound volumes, the spinner button and the reward.
    /// </summary>
    public string Status()
    {
        Sprite face = objects["dicebutton"].GetComponent<Image>().sprite;
        int faceno = Array.IndexOf(image, face);
        GameObject spin;
        return string.Format(CultureInfo.InvariantCulture,
            "p1={0} p2={1} turn={2} dice={3} win=\"{4}\" star=\"{5}\" panels=[{6}] music={7} sound={8} spinner={9} reward={10}",
            Token("player1"), Token("player2"),
            objects["p1arrowg"].activeSelf ? "p1" : objects["p2arrowg"].activeSelf ? "p2" : "-",
            faceno < 0 ? "-" : faceno.ToString(), TextOf("textwin"), TextOf("startrext"),
            string.Join(",", objects.Where(o => o.Key.EndsWith("panel") && o.Value.activeSelf).Select(o => o.Key)),
            music.bgmusic.volume, music.stepmusic.volume,
            !objects.TryGetValue("spinnerbtn", out spin) ? "-" : spin.GetComponent<Button>().interactable ? "offered" : "no",
            Admanager.rewardcheck);
    }
}
