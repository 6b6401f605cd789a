// Plays the engine host's part: builds the scene, runs its frames and reads the player's commands, one a line.
using System;
using System.IO;
using UnityEngine;

public static class Program
{
    public static void Main()
    {
        Run(Console.In);
    }

    public static void Run(TextReader input)
    {
        // Load calls build, so the builder must be set before it; Application.LoadLevel(0) later
        // rebuilds through the same delegate.
        Engine.build = BuildScene;
        Engine.Load();
        // Stops at end of input or once a frame has set Engine.quit. The flag is never cleared
        // here, so it must be reset before another Run.
        for (string line; !Engine.quit && (line = input.ReadLine()) != null;)
        {
            // Splits into at most three words, and the third keeps its spaces: "type 2 a b" types
            // "a b" into field 2.
            var words = line.Trim().Split(' ', 3, StringSplitOptions.RemoveEmptyEntries);
            // Blank lines and lines starting with # run no frame.
            if (words.Length == 0 || words[0].StartsWith("#"))
                continue;
            var argument = words.Length > 1 ? words[1] : "";
            switch (words[0])
            {
                // The frame runs first, so GUI.pass holds a current OnGUI pass when Show prints
                // it.
                case "show": Engine.Frame(); Show(); break;
                case "button":
                    // GUI.Button clears press when it draws a button with this label. So a press
                    // still set after the frame means no such button was drawn, and clearing it
                    // keeps later frames from pressing.
                    GUI.press = argument;
                    Engine.Frame();
                    if (GUI.press != null)
                        Console.WriteLine("no button " + argument + " on screen");
                    GUI.press = null;
                    break;
                case "type":
                    // typeInto counts text fields from 1 in drawing order; setting it back to 0
                    // stops later passes from typing again. int.Parse throws on a non-number.
                    GUI.typeInto = int.Parse(argument);
                    GUI.typed = words.Length > 2 ? words[2] : "";
                    Engine.Frame();
                    GUI.typeInto = 0;
                    break;
                case "move": Input.mousePosition = new Vector3(float.Parse(argument), float.Parse(words[2]), 0); Engine.Frame(); break;
                // Find gives null for an unknown name, which acts like exit.
                case "enter": Engine.hover = GameObject.Find(argument); Engine.Frame(); break;
                case "exit": Engine.hover = null; Engine.Frame(); break;
                // A dx of 0 skips the move loop in Press, so a click is one pressed frame and one
                // released frame.
                case "click": Press(argument, 0); break;
                case "drag": Press(argument, float.Parse(words[2])); break;
                case "quit": return;
                default: Console.WriteLine("unknown command: " + line); break;
            }
        }
    }

    // Presses on the object, moves the mouse dx pixels sideways over four frames, and releases.
    static void Press(string name, float dx)
    {
        // The first frame with the button held is the press, and Engine sends OnMouseDown to the
        // hovered object then.
        Engine.hover = GameObject.Find(name);
        Input.button = true;
        Engine.Frame();
        var start = Input.mousePosition;
        // Moves in quarters from the starting x: a dx of 140 from x 0 gives 35, 70, 105 and 140,
        // one frame each.
        for (var step = 1; dx != 0 && step <= 4; step++)
        {
            Input.mousePosition = new Vector3(start.x + dx * step / 4, start.y, 0);
            Engine.Frame();
        }
        // This frame sends OnMouseUp to the object pressed on; hover stays set afterwards.
        Input.button = false;
        Engine.Frame();
    }

    // The scene of DESIGN.md: every object the scripts look up, blank placeholders for the art.
    static void BuildScene()
    {
        var cube = new GameObject("Cube");
        Engine.scene.Remove(cube); // a prefab, not an object of the scene
        cube.transform.localScale = new Vector3(18, 3, 12);
        // Instantiate copies this grey into each copy's own material.
        cube.AddComponent<Renderer>().material = new Material { color = new Color(0.5f, 0.5f, 0.5f, 1) };
        var builder = new GameObject("Empty").AddComponent<JianZao>();
        builder.CubePrefabs = cube;
        builder.MySkin = builder.customSkin = new GUISkin { name = "blank skin" };
        foreach (var name in new[] { "sity", "date", "timers", "Tishi", "npcName", "duiHua" })
            new GameObject(name).AddComponent<GUIText>();
        var dialogueBox = new GameObject("duihuaKuang");
        // Starts hidden; Engine counts a GUITexture object as under the mouse only while the
        // texture is enabled.
        dialogueBox.AddComponent<GUITexture>().enabled = false;
        dialogueBox.AddComponent<dianJi>();
        new GameObject("duiTouX").AddComponent<GUITexture>().enabled = false;
        new GameObject("Timer1").AddComponent<GUITexture>();
        var knob = new GameObject("timer2");
        knob.AddComponent<GUITexture>();
        knob.AddComponent<TuoDong>();
        var cursor = new GameObject("ZY").AddComponent<mouse>();
        // While disabled, Engine runs none of its Start, Update or OnGUI; its Awake already ran in
        // AddComponent.
        cursor.enabled = false;
        cursor.ac = new Texture2D();
        new GameObject("lighter");
        var character = new GameObject("NPC");
        // The collider makes the character count as under the mouse and lets Physics.Raycast hit
        // it.
        character.AddComponent<Collider>();
        character.AddComponent<duiHua>();
        var camera = new GameObject("Main Camera");
        camera.AddComponent<Camera>();
        camera.AddComponent<ZLdji>();
        camera.AddComponent<shuiXiaXiaoGuo>();
    }

    // The screen as text.
    static void Show()
    {
        foreach (var o in Engine.scene)
        {
            if (o.guiText != null)
                Console.WriteLine($"{o.name}: \"{o.guiText.text}\" at {o.guiText.pixelOffset}");
            if (o.guiTexture != null)
                Console.WriteLine($"{o.name}: {(o.guiTexture.enabled ? "shown" : "hidden")} at {o.guiTexture.pixelInset}");
        }
        Console.WriteLine("cursor: " + (Screen.showCursor ? "shown" : "hidden"));
        Console.WriteLine("quality: " + QualitySettings.GetQualityLevel());
        Console.WriteLine("skin: " + (GUI.skin == null ? "default" : GUI.skin.name));
        // Holds the buttons, labels, fields and textures recorded by the last OnGUI pass.
        foreach (var drawn in GUI.pass)
            Console.WriteLine(drawn);
        Console.WriteLine("sun: " + GameObject.Find("lighter").transform.rotation.eulerAngles);
        foreach (var o in Engine.scene)
            if (o.renderer != null)
                Console.WriteLine($"cube at {o.transform.position} {o.renderer.material.color}");
    }
}
