/*
 * Drives the scene from typed lines: Main sets a 1080 by 1920 screen, has Scene.Build make the
 * objects, steps one frame and reports, then hands each input line to Run until input ends. After
 * every command Report prints only the texts that differ from the ones stored in texts, plus the
 * drained Engine.Events lines. Find resolves names with GameObject.Find or, for NAME#N, with the
 * Nth match of Named in All's depth-first order. Press turns a click or hold that no usable Button
 * takes into mouse messages or pointer calls.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// The host's frame loop and input: builds the scene, then reads one command a line (click, hold,
/// set, wait, show, quit) and prints what each changed: texts, clips started and the log.
/// </summary>
public static class Program
{
    static readonly Dictionary<Text, string> texts = new Dictionary<Text, string>();

    public static void Main()
    {
        Console.OutputEncoding = System.Text.Encoding.UTF8;
        Screen.width = 1080;
        Screen.height = 1920;
        Scene.Build();
        // With false, every text set by Build is stored without being printed, so the next report
        // shows only what the first frame changed; event lines from Build still print, since
        // Report prints events whatever the flag.
        Report(false);
        Engine.Step();
        Report(true);
        string line;
        // Only a line that is exactly quit once trimmed ends the loop; a line such as "quit now"
        // reaches Run instead and gets the usage line.
        while ((line = Console.ReadLine()) != null && line.Trim() != "quit")
        {
            string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 0)
                continue;
            // Errors such as an inactive name, a missing argument or a number that won't parse
            // print one line and the loop goes on; the report after it still shows what the
            // command changed before it threw.
            try
            {
                Run(words);
            }
            catch (Exception e)
            {
                Console.WriteLine("error: " + e.Message);
            }
            Report(true);
        }
    }

    /// <summary>One typed command; click and hold end with one more frame, as a real tap
    /// takes one.</summary>
    public static void Run(params string[] words)
    {
        switch (words[0])
        {
            case "wait":
                Engine.Step(int.Parse(words[1]));
                break;
            case "click":
                GameObject go = Find(words[1]);
                Button button = go.GetComponent<Button>();
                // If the Button is missing, disabled or not interactable, the object gets a press
                // and a release instead, so a disabled Button on an object with a collider still
                // receives mouse messages.
                if (button != null && button.enabled && button.interactable)
                    Engine.Run(button.onClick.Invoke);
                else
                {
                    Press(go, true);
                    Press(go, false);
                }
                Engine.Step();
                break;
            case "hold":
                GameObject held = Find(words[1]);
                Press(held, true);
                Engine.Step(int.Parse(words[2]));
                Press(held, false);
                Engine.Step();
                break;
            case "set":
                Slider slider = Find(words[1]).GetComponent<Slider>();
                // The invariant culture reads 0.5 the same in any locale; listeners get the value
                // read back from the slider, and unlike click no frame is stepped afterwards.
                slider.value = float.Parse(words[2], CultureInfo.InvariantCulture);
                Engine.Run(() => slider.onValueChanged.Invoke(slider.value));
                break;
            case "show":
                Show(words[1]);
                break;
            default:
                Console.WriteLine("commands: click NAME, hold NAME N, set NAME VALUE, wait N, show NAME, quit");
                break;
        }
    }

    /// <summary>An active object by name or path; NAME#N is the Nth of that name, in show's order.</summary>
    static GameObject Find(string name)
    {
        // The last # splits the name, so a#b#2 asks for the second match of a#b; N counts from 1,
        // and 0 or a count past the matches yields null and so the error below.
        int hash = name.LastIndexOf('#');
        GameObject go = hash < 0 ? GameObject.Find(name) : Named(name.Substring(0, hash)).ElementAtOrDefault(int.Parse(name.Substring(hash + 1)) - 1)?.gameObject;
        return go != null && go.activeInHierarchy ? go : throw new ArgumentException(name + " is not active in the scene");
    }

    /// <summary>Mouse messages to an object with an enabled collider, else the pointer handler;
    /// none while it is inactive, as the engine sends none.</summary>
    static void Press(GameObject go, bool down)
    {
        if (!go.activeInHierarchy)
            return;
        Collider2D collider = go.GetComponent<Collider2D>();
        if (collider != null && collider.enabled)
        {
            // The collider path wins over any pointer handler on the object, and a release always
            // sends both OnMouseUp and OnMouseUpAsButton.
            foreach (string message in down ? new[] { "OnMouseDown" } : new[] { "OnMouseUp", "OnMouseUpAsButton" })
                go.SendMessage(message);
        }
        else if (down && go.GetComponent<IPointerDownHandler>() != null)
            Engine.Run(() => go.GetComponent<IPointerDownHandler>().OnPointerDown(new PointerEventData()));
        else if (!down && go.GetComponent<IPointerUpHandler>() != null)
            Engine.Run(() => go.GetComponent<IPointerUpHandler>().OnPointerUp(new PointerEventData()));
    }

    static IEnumerable<Transform> All()
    {
        // Roots and children are pushed reversed so they pop in sibling order: roots A and B, with
        // A holding A1 and A2, are visited A, A1, A2, B, inactive objects included.
        var stack = new Stack<Transform>(Engine.Roots.Select(r => r.transform).Reverse());
        while (stack.Count > 0)
        {
            Transform t = stack.Pop();
            yield return t;
            foreach (Transform child in t.Cast<Transform>().Reverse())
                stack.Push(child);
        }
    }

    static string PathOf(Transform t) => t.parent == null ? t.name : PathOf(t.parent) + "/" + t.name;

    /// <summary>
    /// Matches a whole path or a tail of one that starts after a slash, so Text matches every
    /// object named Text while store/chuzheng/Text matches only the one under chuzheng.
    /// </summary>
    static IEnumerable<Transform> Named(string name) => All().Where(t => PathOf(t) == name || PathOf(t).EndsWith("/" + name));

    /// <summary>The active state and the values of each object (inactive ones too) with this
    /// name or path.</summary>
    static void Show(string name)
    {
        List<Transform> found = Named(name).ToList();
        Console.WriteLine(found.Count + " object(s) named " + name);
        foreach (Transform t in found.Take(5))
        {
            Console.WriteLine(PathOf(t) + (t.gameObject.activeInHierarchy ? " active" : " inactive") + " at " + t.position + " scale " + t.localScale);
            Text text = t.GetComponent<Text>();
            Image image = t.GetComponent<Image>();
            Slider slider = t.GetComponent<Slider>();
            Animator animator = t.GetComponent<Animator>();
            CanvasGroup group = t.GetComponent<CanvasGroup>();
            upstarMask mask = t.GetComponent<upstarMask>();
            if (text != null)
                Console.WriteLine("  text: " + text.text);
            if (image != null)
                Console.WriteLine("  image: " + image.sprite + " fill " + image.fillAmount);
            if (slider != null)
                Console.WriteLine("  slider: " + slider.value);
            if (animator != null)
                Console.WriteLine("  animator: " + (animator.enabled ? animator.state : "off"));
            if (group != null)
                Console.WriteLine("  alpha: " + group.alpha);
            if (mask != null)
                Console.WriteLine("  mask: " + mask.mat.GetFloat("_LengthRate"));
        }
    }

    /// <summary>Prints each text that changed, each clip started and each log line since the
    /// last report.</summary>
    static void Report(bool print)
    {
        foreach (Transform t in All())
        {
            Text text = t.GetComponent<Text>();
            if (text == null || (texts.TryGetValue(text, out string old) && old == text.text))
                continue;
            texts[text] = text.text;
            if (print)
                Console.WriteLine(PathOf(t) + ": " + text.text);
        }
        foreach (string e in Engine.Events)
            Console.WriteLine(e);
        Engine.Events.Clear();
    }
}
