// The engine's part: builds the menu scene, then runs one frame per line of standard input.
using System;
using System.IO;
using System.Linq;
using UnityEngine;

// Each input line becomes one Run call; the loop ends when ReadLine returns null at end of input.
Host.Build();
for (var line = Console.ReadLine(); line != null; line = Console.ReadLine())
{
    Host.Run(line);
}

public static class Host
{
    /// <summary>
    /// Cleared by Build so a rebuilt scene gets Start again on its first frame command.
    /// </summary>
    private static bool started;

    public static void Build()
    {
        // Loading the scene is no effect that a player sees: it prints nothing.
        var output = Console.Out;
        // The active and texture setters print on every change, so without this, building would
        // print lines like "help_panel hidden".
        Console.SetOut(TextWriter.Null);
        // Both are static and each test rebuilds, so stale objects would otherwise stay in all,
        // where Find could return them.
        GameObject.all.Clear();
        PlayerPrefs.DeleteAll();
        Application.platform = RuntimePlatform.LinuxPlayer;
        started = false;
        var music = new GameObject("Music");
        music.AddComponent<AudioSource>();
        music.AddComponent<music>();
        var panel = new GameObject("help_panel") { active = false };
        panel.AddComponent<deactivate>();
        var help = new GameObject("abtn_hellp");
        var helpPicture = help.AddComponent<GUITexture>();
        var button = help.AddComponent<help_button>();
        button.normal_texture = new Texture2D { name = "help" };
        button.selected_texture = new Texture2D { name = "help_selected" };
        button.help_panel = panel;
        helpPicture.texture = button.normal_texture;
        var loading = new GameObject("Loading_window") { active = false };
        foreach (var status in Enum.GetValues<Statuss>())
        {
            var play = new GameObject(status.ToString());
            var picture = play.AddComponent<GUITexture>();
            var match = play.AddComponent<play_Match>();
            match.btn = status;
            match.normal_texture = new Texture2D { name = "normal" };
            match.selectr_texture = new Texture2D { name = "selected" };
            match.btn_sound = play.AddComponent<AudioSource>();
            match.Loaing_window = loading;
            // Buttons stack by Statuss value: value 2 gives a 200 by 50 box from x 0, y 120 up to
            // x 200, y 170.
            picture.pixelInset = new Rect(0, 60 * (int)status, 200, 50);
            picture.texture = match.normal_texture;
        }

        Console.SetOut(output);
    }

    // One command, then one frame: Start on the first, the command's mouse event, then Update.
    // set and platform only change the state that the first frame starts from.
    public static void Run(string line)
    {
        var word = line.Split(' ');
        switch (word[0])
        {
            // Returns before any frame, so neither Start nor Update runs and "set sound 1" prints
            // only "saved sound=1".
            case "set":
                PlayerPrefs.SetInt(word[1], int.Parse(word[2]));
                return;
            case "platform":
                Application.platform = Enum.Parse<RuntimePlatform>(word[1]);
                return;
        }

        if (!started) Send("Start");
        started = true;
        // Input lasts one frame: any other command resets keyDown to null and touches to empty,
        // and the touch phase is parsed ignoring case, so "began" gives Began.
        Input.keyDown = word[0] == "key" ? Enum.Parse<KeyCode>(word[1]) : null;
        Input.touches = word[0] == "touch"
            ? new[] { new Touch { phase = Enum.Parse<TouchPhase>(word[1], true), position = new Vector2(float.Parse(word[2]), float.Parse(word[3])) } }
            : new Touch[0];
        var mouse = word[0] switch { "enter" => "OnMouseEnter", "exit" => "OnMouseExit", "up" => "OnMouseUp", _ => null };
        // Find skips inactive objects, so a hidden or unknown name gets no event.
        if (mouse != null) GameObject.Find(word[1])?.SendMessage(mouse, SendMessageOptions.DontRequireReceiver);
        Send("Update");
    }

    private static void Send(string message)
    {
        // ToList fixes the active set before sending, so objects a handler makes or shows miss
        // this message, and adding to all can't break the loop.
        foreach (var o in GameObject.all.Where(o => o.active).ToList()) o.SendMessage(message, SendMessageOptions.DontRequireReceiver);
    }
}
