// The host's part: the start and the typed commands, each run as frames of the stand-in engine.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Host
{
    public static void Start(string scene)
    {
        Scenes.Register();
        Time.timeScale = 1;
        Input.Clear();
        Engine.Load(scene);
    }

    public static void Run(string line)
    {
        var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        string arg = string.Join(' ', words.Skip(1));
        switch (words.FirstOrDefault())
        {
            case null:
                break;
            case "click":
                Input.Click();
                Engine.Frame();
                break;
            case "press":
                for (int n = words.Length > 2 ? int.Parse(words[2]) : 1; n > 0; n--)
                {
                    Input.SetKey(Key(words[1]), true);
                    Engine.Frame();
                    Input.SetKey(Key(words[1]), false);
                    Engine.Frame();
                }
                break;
            case "hold":
            case "release":
                Input.SetKey(Key(arg), words[0] == "hold");
                break;
            case "button":
                var button = Engine.Shown().Select(o => o.GetComponent<Button>()).FirstOrDefault(b => b != null && b.gameObject.name == arg && b.interactable);
                if (button == null)
                    Console.WriteLine($"no button '{arg}' is shown");
                else
                    Engine.Frame(button.onClick.Invoke);
                break;
            case "wait":
                for (int n = (int)Math.Round(float.Parse(arg) / Engine.Step); n > 0; n--)
                    Engine.Frame();
                break;
            case "show":
                foreach (var o in Engine.Shown())
                    Console.WriteLine(string.Join(" ", o.GetComponents().Select(Describe).Where(d => d != null).Prepend(o.name)));
                break;
            default:
                Console.WriteLine($"unknown command '{line}'");
                break;
        }
    }

    static KeyCode Key(string name) => Enum.Parse<KeyCode>(name, true);

    static string Describe(Component c) => c switch
    {
        Text t => $"text \"{t.text}\"",
        Image i => $"image {i.sprite?.name ?? "none"} {i.color}",
        SpriteRenderer s => $"sprite {s.sprite?.name ?? "none"} {s.color}",
        Slider s => $"slider {s.value:0.###}",
        Button b => b.interactable ? "button" : "button (locked)",
        Collider2D => $"at {(Vector2)c.transform.position}",
        Renderer r => $"offset {r.materials[0].GetTextureOffset("_MainTex")}",
        Animator a => string.Join(" ", a.integers.Select(p => $"{p.Key}={p.Value}")),
        _ => null,
    };
}
