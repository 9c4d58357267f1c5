// The start: a console host that does the Unity editor's part, building each scene's objects as
// the scene loads and running its frames, and the player's, taking clicks and hits as commands.
using System.Globalization;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

Host.Start();
string line;
// The loop ends at the end of input, or once Engine.quit is set, which Application.Quit does.
while (!Engine.quit && (line = Console.ReadLine()) != null)
{
    Host.Do(line);
}

public static class Host
{
    /// <summary>
    /// Every play scene gets these scripts after the level script that build puts in front of them.
    /// </summary>
    static readonly string[] play = { "UpdateScore", "CarCollider", "Die", "PlayerHealth", "Complete", "ScoreManager", "Pause", "TimeScript", "Arrow", "Exit", "OnTrigger", "OnTrigger2", "OnTrigger3", "OnTrigger4", "OnTrigger5" };
    /// <summary>
    /// These scripts go on the car object Limo Green2 instead of on objects of their own. A hit or
    /// trigger sent to that object reaches each of them through SendMessage.
    /// </summary>
    static readonly string[] onLimo = { "UpdateScore", "CarCollider", "Die", "PlayerHealth", "Complete" };
    /// <summary>
    /// Once a scene is built these objects are turned off, so they start hidden.
    /// </summary>
    static readonly string[] hidden = { "Loading", "Sound_popup", "pause", "Warning", "timeup" };
    /// <summary>
    /// Entry i is the scene SceneManager loads as index i, because the static constructor hands it
    /// these names in this order.
    /// </summary>
    static readonly (string name, string[] scripts)[] build =
    {
        ("Splash", new[] { "AdmobAddsCalling", "UnityAdsHelper", "Splash" }),
        ("MainMenu", new[] { "Menu", "Load" }),
        ("Mission", new[] { "ModeSelection", "Levels", "LevelsCity", "LevelsHighway", "Level" }),
        ("Scene1", play.Prepend("Ingamelevel1").ToArray()),
        ("Scene2", play.Prepend("Ingamelevel").ToArray()),
        ("Scene3", play.Prepend("Ingamelevel2").ToArray()),
        ("GameOver", new[] { "GameOver" }),
        ("GameComplete", new[] { "GameComplete", "CompleteScore" }),
    };

    static Host()
    {
        SceneManager.scenes = build.Select(s => s.name).ToArray();
        // Subscribed in the static constructor, which runs before Start's first line, so the very
        // first scene loaded is built too.
        SceneManager.sceneLoaded += Build;
    }

    /// <summary>A new run: the first scene loads.</summary>
    public static void Start()
    {
        // Reset comes first, so Splash begins with time 0, timeScale 1, volume 1, empty prefs and
        // Ads not initialised. LoadScene outside a frame loads at once, so Build has run by the
        // time Start returns.
        Engine.Reset();
        SceneManager.LoadScene(0);
    }

    /// <summary>
    /// Puts each script on its object, then fills each unset public field with the scene's object of
    /// the field's name.
    /// </summary>
    static void Build(Scene scene)
    {
        Console.WriteLine("scene " + scene.name);
        var scripts = new List<MonoBehaviour>();
        foreach (string script in build[scene.buildIndex].scripts)
        {
            // Object creates the holder when it is absent. So the five onLimo scripts share one
            // object, and each other script gets an object named after it.
            GameObject holder = Object(onLimo.Contains(script) ? "Limo Green2" : script);
            // The script type is looked up by its plain name in the game's assembly. AddComponent
            // wakes it, so Awake runs here, before any of its fields is filled below.
            scripts.Add((MonoBehaviour)holder.AddComponent(typeof(Splash).Assembly.GetType(script)));
        }
        // Only play scenes have a ScoreManager object. Its Text is added before the fill, and Fill
        // reuses an existing component, so it finds this one.
        GameObject.Find("ScoreManager")?.AddComponent<Text>();
        foreach (MonoBehaviour script in scripts)
        {
            foreach (FieldInfo field in script.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
            {
                // Fields that already hold a value, from an initialiser or from Awake, are left as
                // they are.
                if (field.GetValue(script) == null)
                {
                    field.SetValue(script, Fill(field.Name, field.FieldType));
                }
            }
        }
        // This runs after the fill, which creates these objects when a field names them.
        foreach (GameObject o in Engine.objects.Where(o => hidden.Contains(o.name)))
        {
            o.SetActive(false);
        }
        // Passing false means only Level2 to Level24 buttons the fill made are locked; Level1
        // stays open. Any of them opens later only if a script sets interactable again.
        for (int i = 2; i <= 24; i++)
        {
            Button button = Object("Level" + i, false)?.GetComponent<Button>();
            if (button != null)
            {
                button.interactable = false;
            }
        }
    }

    /// <summary>
    /// Builds a field's value from its name. An array gets eight objects, name0 to name7, so levels
    /// gives levels0 to levels7. A Transform, Text, Button or Image comes from the object of that
    /// name. Any other type stays null.
    /// </summary>
    static object Fill(string name, Type type)
    {
        if (type == typeof(GameObject[]))
            return Enumerable.Range(0, 8).Select(i => Object(name + i)).ToArray();
        if (type == typeof(GameObject))
            return Object(name);
        if (type == typeof(Transform))
            return Object(name).transform;
        // An existing component is reused. The second Object call finds the object the first call
        // made.
        if (type == typeof(Text) || type == typeof(Button) || type == typeof(Image))
            return Object(name).GetComponent(type.Name) ?? Object(name).AddComponent(type);
        return null;
    }

    static GameObject Object(string name, bool make = true)
    {
        // Returns the first object of that name, active or not. With make false, a missing name
        // gives null instead of a new object.
        return Engine.objects.Find(o => o.name == name) ?? (make ? new GameObject(name) : null);
    }

    /// <summary>One command of the player's.</summary>
    public static void Do(string line)
    {
        string[] w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        // n holds each word's number at the same index, or NaN where the word isn't a number. That
        // lets the cases below test words as numbers.
        float[] n = w.Select(s => float.TryParse(s, CultureInfo.InvariantCulture, out float f) ? f : float.NaN).ToArray();
        switch (w.FirstOrDefault())
        {
            case null:
                return;
            // Three words call a method with no arguments. A fourth word must be a whole number:
            // "call Menu Mission 3" passes the int 3. Words like 3.5 or a plain word fail the
            // test, and NaN equals nothing.
            case "call" when w.Length == 3 || w.Length == 4 && n[3] == (int)n[3]:
                Call(w[1], w[2], w.Length == 4 ? new object[] { (int)n[3] } : new object[0]);
                return;
            case "wait" when w.Length == 2 && n[1] >= 0:
                // Runs 0.1-second frames for the given time, so wait 1.6 runs 16 frames. A quit
                // stops it early.
                for (int i = 0; i < Math.Round(n[1] / 0.1f) && !Engine.quit; i++)
                {
                    Engine.Step(0.1f);
                }
                return;
            case "enter" or "leave" or "hit" when w.Length >= 3:
                // The last word is the tag and the words between are the object's name. So "hit
                // Limo Green2 bars" hits Limo Green2 with the tag bars.
                Touch(w[0], string.Join(" ", w[1..^1]), w[^1]);
                return;
            // The last three words must be numbers and give the position; the words before them
            // are the name, as in "move target 3 0 4".
            case "move" when w.Length >= 5 && !n[^3..].Any(float.IsNaN):
                Transform moved = Find(string.Join(" ", w[1..^3]))?.transform;
                if (moved != null)
                {
                    moved.position = new Vector3(n[^3], n[^2], n[^1]);
                }
                return;
            case "show" when w.Length == 1:
                Show();
                return;
        }
        Console.WriteLine("unknown command: " + line);
    }

    // A button press: a public method of the script's own, with the number as its int.
    static void Call(string scriptName, string method, object[] args)
    {
        // Searches every object, hidden ones too, for a component whose type name matches, and
        // takes the first one that is a script.
        Component script = Engine.objects.Select(o => o.GetComponent(scriptName)).FirstOrDefault(c => c is MonoBehaviour);
        // DeclaredOnly leaves out inherited public methods such as Invoke and StartCoroutine. The
        // check below then needs the parameter types to match exactly: none, or one int.
        MethodInfo m = script?.GetType().GetMethod(method, BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
        if (script == null)
        {
            Console.WriteLine("no script " + scriptName);
        }
        else if (m == null || !m.GetParameters().Select(p => p.ParameterType).SequenceEqual(args.Select(a => a.GetType())))
        {
            Console.WriteLine("no method " + scriptName + "." + method + " taking " + args.Length + " number(s)");
        }
        else
        {
            try
            {
                m.Invoke(script, args);
            }
            catch (TargetInvocationException e)
            {
                // An exception inside the method is printed, and the host goes on to the next
                // command.
                Console.WriteLine(e.InnerException.GetType().Name + ": " + e.InnerException.Message);
            }
        }
    }

    // A new collider, tagged tag, enters, leaves or hits the object.
    static void Touch(string how, string name, string tag)
    {
        GameObject target = Find(name);
        if (target == null)
            return;
        // Each command makes a new collider object named after its tag, and it stays in the scene.
        var other = new GameObject(tag) { tag = tag };
        // A hit sends a Collision that holds the object; enter and leave send the Collider itself.
        if (how == "hit")
            target.SendMessage("OnCollisionEnter", new Collision(other));
        else
            target.SendMessage(how == "enter" ? "OnTriggerEnter" : "OnTriggerExit", other.AddComponent<Collider>());
    }

    static GameObject Find(string name)
    {
        // GameObject.Find only sees active objects, so an object that exists but is off is
        // reported as missing.
        GameObject found = GameObject.Find(name);
        if (found == null)
            Console.WriteLine("no active object " + name);
        return found;
    }

    static void Show()
    {
        Console.WriteLine($"scene {SceneManager.GetActiveScene().name}, timeScale {Time.timeScale}, volume {AudioListener.volume}");
        Console.WriteLine("prefs " + string.Join(", ", PlayerPrefs.saved.Select(p => p.Key + " = " + p.Value)));
        foreach (GameObject o in Engine.objects)
        {
            Text text = o.GetComponent<Text>();
            Button button = o.GetComponent<Button>();
            // A Text shows its text, a Button its interactable state, and any other object its
            // scale, which is how the health bar is read.
            string state = text != null ? "text \"" + text.text + "\"" : button != null ? "interactable " + button.interactable : "scale " + o.transform.localScale;
            Console.WriteLine($"  {o.name}: {(o.activeSelf ? "on" : "off")}, at {o.transform.position}, forward {o.transform.forward}, {state}");
        }
    }
}
