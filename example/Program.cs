// Plays Unity's part for one script of src/ on the engine stand-in.
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Program
{
    /// <summary>
    /// Each Run step advances Time.time by this amount, so time values step through 0, 0.5, 1 and
    /// so on. Because these are exact in binary floating point, the == tests in Run hit exactly.
    /// </summary>
    public const float FrameTime = 0.5f;

    /// <summary>
    /// The script under test is the first component on its holder; Build sets it and Call reflects
    /// on it.
    /// </summary>
    public MonoBehaviour script;
    /// <summary>
    /// Other components in the scene, listed by Shown in the order they were added. Their order is
    /// fixed by Build, and the tests match it.
    /// </summary>
    public List<Component> parts = new List<Component>();
    /// <summary>
    /// Only set for TalkToKing2. When set, Run feeds it to the trigger messages.
    /// </summary>
    public Collider walker;
    /// <summary>
    /// The last text printed, so Run prints only frames whose text changed.
    /// </summary>
    string shown;

    public static void Main(string[] args)
    {
        Program program = Build(args);
        if (args[0].StartsWith("TitleMenu"))
            Console.WriteLine("cursor locked: " + Screen.lockCursor + ", shown: " + Screen.showCursor);
        program.Run(40);
        // Run adds FrameTime after the last frame it runs, so subtracting it gives that frame's
        // time. For example, a level loaded in the frame at 3 leaves Time.time at 3.5, and this
        // prints 3.
        Console.WriteLine(Time.time - FrameTime + " s: loads " + (Application.loadedLevel ?? "nothing"));
    }

    public static Program Build(params string[] args)
    {
        Time.time = 0;
        Application.loadedLevel = null;
        // Only a third argument makes a click. With one or two arguments the point stays at (-1,
        // -1), which is outside any button whose rect starts at 0 or beyond. This leaves args[1]
        // free for the walker name or "taunt".
        GUI.clickX = args.Length > 2 ? float.Parse(args[1]) : -1;
        GUI.clickY = args.Length > 2 ? float.Parse(args[2]) : -1;
        // As a game scene leaves the cursor.
        Screen.lockCursor = true;
        Screen.showCursor = false;
        Program program = new Program();
        GameObject holder = new GameObject(args[0]);
        if (args[0].StartsWith("TitleMenu"))
        {
            // TitleMenu and TitleMenubroke are separate types. dynamic lets their newSkin and Logo
            // fields be set by name at run time.
            dynamic menu = args[0] == "TitleMenu" ? holder.AddComponent<TitleMenu>() : holder.AddComponent<TitleMenubroke>();
            menu.newSkin = new GUISkin();
            menu.Logo = new Texture2D { name = "Logo", width = 512, height = 512 };
        }
        if (args[0] == "woodland1camera")
        {
            woodland1camera woodland = holder.AddComponent<woodland1camera>();
            woodland.newSkin = new GUISkin();
            woodland.playercam = program.Add<Camera>("player camera");
            woodland.playercam.enabled = false;
            woodland.thiscam = program.Add<Camera>("woodland camera");
            woodland.showgui = args.Length > 1 && args[1] == "taunt";
        }
        if (args[0] == "TalkToKing2")
        {
            TalkToKing2 king = holder.AddComponent<TalkToKing2>();
            program.parts.Add(holder.AddComponent<BoxCollider>());
            program.parts.Add(holder.AddComponent<AudioSource>());
            king.newSkin = new GUISkin();
            king.aTexture = new Texture2D { name = "horror image" };
            king.playercam = program.Add<Camera>("player camera");
            king.kingcam = program.Add<Camera>("King camera");
            king.kingcam.enabled = false;
            king.henchman1 = program.Add<Transform>("Henchman 1");
            king.henchman2 = program.Add<Transform>("Henchman 2");
            king.jack = program.Add<Transform>("Jack");
            program.walker = new GameObject(args.Length > 1 ? args[1] : "Player").AddComponent<BoxCollider>();
        }
        // The script must be the first component added to the holder, so the collider and audio
        // source come after it. A name matching none of the cases leaves the list empty, and this
        // index throws.
        program.script = (MonoBehaviour)holder.components[0];
        // A void Start gives null, which fails the pattern. Only an IEnumerator Start is begun as
        // a coroutine, and that happens before the first frame.
        if (program.Call("Start") is IEnumerator start)
            program.script.StartCoroutine(start);
        return program;
    }

    T Add<T>(string name) where T : Component, new()
    {
        T part = new GameObject(name).AddComponent<T>();
        parts.Add(part);
        return part;
    }

    /// <summary>
    /// GetMethod finds only public methods. A script without a public method of this name makes
    /// Invoke throw, so every script needs public Start, Update and OnGUI.
    /// </summary>
    object Call(string message, params object[] arguments)
    {
        return script.GetType().GetMethod(message).Invoke(script, arguments);
    }

    /// <summary>
    /// Until is inclusive, and Time.time is static. A later call continues from where the last
    /// stopped, and a loaded level ends every later call at once.
    /// </summary>
    public void Run(float until)
    {
        while (Time.time <= until && Application.loadedLevel == null)
        {
            if (walker != null)
            {
                // The trigger enters only in the frame at 1 and exits in the frame at 2, each
                // before Update.
                if (Time.time == 1)
                    Call("OnTriggerEnter", walker);
                if (Time.time == 2)
                    Call("OnTriggerExit", walker);
            }
            Call("Update");
            script.RunCoroutines();
            // Cleared just before OnGUI, so Shown holds only this frame's drawing.
            GUI.drawn.Clear();
            Call("OnGUI");
            string now = Shown();
            if (now != shown)
                Console.WriteLine(Time.time + " s:\n" + now);
            shown = now;
            Time.time += FrameTime;
        }
    }

    public string Shown()
    {
        List<string> lines = new List<string>(GUI.drawn);
        foreach (Component part in parts)
            lines.Add(part.GetType().Name + " " + part.name + (part.gameObject.destroyed ? " destroyed" : part is AudioSource { isPlaying: true } ? " playing" : part is Behaviour { enabled: false } ? " off" : " on"));
        return "  " + string.Join("\n  ", lines);
    }
}
