/*
 * The example host: it does the engine's host part and no more. It registers the scenes, starts in
 * TitleScene, reads the player's input as commands (click NAME, tilt X Y, wait SECONDS), steps the
 * frames and, after each command, prints what the screen shows.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Text;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Object = UnityEngine.Object;

public static class Program
{
    public static int Main()
    {
        bool quit = false;
        // Quit only raises this event, so a click on a quit button sets the flag, and the loop
        // stops after that command's output is printed instead of reading another line.
        Application.quitting += () => quit = true;
        // LoadLevel only marks the scene as pending. The Step in Start builds TitleScene at the
        // start of its frame and wakes and starts its scripts, so the first description already
        // sees them.
        Start();
        Console.Write(Describe());
        string line;
        while (!quit && (line = Console.ReadLine()) != null) Console.Write(Execute(line));
        if (quit) Console.WriteLine("The application quit.");
        return 0;
    }

    public static void Start()
    {
        Scenes.Register();
        Application.LoadLevel("TitleScene");
        EngineHost.Step();
    }

    public static string Execute(string line)
    {
        // A null separator array splits on any whitespace. Empty entries are dropped, so a blank
        // line gives no words, FirstOrDefault gives null, and nothing is printed.
        var words = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
        // The invariant culture makes "0.5" read as one half whatever the machine's locale is.
        float Number(int i) => float.Parse(words[i], CultureInfo.InvariantCulture);
        try
        {
            switch (words.FirstOrDefault())
            {
                case null:
                    return "";
                case "click":
                    // Click returns null when it has touched something, and then the screen is
                    // described; otherwise its message is printed instead.
                    return Click(words[1]) ?? Describe();
                case "tilt":
                    // The tilt takes only x and y; z is always 0.
                    Input.acceleration = new Vector3(Number(1), Number(2), 0);
                    return Describe();
                case "wait":
                    // Run turns seconds into whole 0.02 s frames by rounding, so "wait 1" steps 50
                    // frames and "wait 0.005" steps none.
                    EngineHost.Run(Number(1));
                    return Describe();
            }
        }
        catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException)
        {
        }
        // An unknown command lands here, and so does a caught error. A missing word gives
        // IndexOutOfRangeException and a bad number gives FormatException.
        return "Commands: click NAME, tilt X Y, wait SECONDS\n";
    }

    /// <summary>A touch on the active object of that name (or its clone): pointer down, then click.</summary>
    static string Click(string name)
    {
        // Only active objects are searched. Requiring an event handler passes over objects of the
        // same name that have no pointer scripts, and a name also matches its Instantiate copy.
        var target = Object.FindObjectsOfType<GameObject>().FirstOrDefault(o =>
            (o.name == name || o.name == name + "(Clone)") && o.GetComponent<IEventSystemHandler>() != null);
        if (target == null) return $"Nothing named {name} to click.\n";
        // Every pointer-down handler on the object runs before any click handler, and all of them
        // share one event data object.
        var data = new PointerEventData();
        foreach (var handler in target.GetComponents<IPointerDownHandler>()) handler.OnPointerDown(data);
        foreach (var handler in target.GetComponents<IPointerClickHandler>()) handler.OnPointerClick(data);
        return null;
    }

    public static string Describe()
    {
        var screen = new StringBuilder();
        void Show(string text) => screen.AppendLine("  " + text);
        bool Shown(string name) => GameObject.Find(name) != null;
        screen.AppendLine($"[{Application.loadedLevelName}, {Time.time:F1} s]");
        // The title scene has only the loading panel worth showing. The play scene's singletons
        // below would not exist there.
        if (Application.loadedLevelName == "TitleScene")
        {
            Show("Loading screen " + (Shown("Loading") ? "shown" : "hidden"));
            return screen.ToString();
        }
        var sf = BB_SFController._instance;
        Show($"Hint {(Shown("Hint") ? "shown" : "hidden")}, game {BB_GameController._instance.bb_gameType}, time scale {Time.timeScale}");
        Show($"HP {sf.hpSlider.value:F2}");
        // Each slot's first child is the icon placed there, and that icon's child 0 is its
        // cooldown mask, as Scenes.Icon builds it.
        foreach (var slot in new[] { "BombSlot1", "BombSlot2", "GoodsSlot1", "GoodsSlot2" })
        {
            var place = GameObject.Find(slot)?.transform;
            if (place == null || place.childCount == 0) continue;
            var icon = place.GetChild(0);
            Show($"{slot}: {icon.gameObject.name.Replace("(Clone)", "")}, cooldown {icon.GetChild(0).GetComponent<Image>().fillAmount:F2}");
        }
        foreach (var enemy in Object.FindObjectsOfType<BB_EnemyBase>())
            Show($"Enemy {enemy.gameObject.name} hp {enemy.bb_enemyBaseData.bb_hp} at {enemy.transform.position} " +
                 $"[{string.Join(", ", enemy.bb_currentState.Select(s => s.GetType().Name))}]");
        // The filter checks each component, so both bombs and blasts are found. An object with
        // BB_BoomDestroy is labelled a blast.
        foreach (var thing in Object.FindObjectsOfType<MonoBehaviour>().Where(b => b is BB_IBombController || b is BB_BoomDestroy))
            Show($"{(thing is BB_BoomDestroy ? "Blast" : "Bomb")} {thing.gameObject.name} at {thing.transform.position}");
        Show($"Money {sf.getMoney}, experience {sf.getExperience}");
        if (Shown("EndUI")) Show($"End screen at y {sf.EndUI.transform.position.y:F0}, Score {sf.Score.text}");
        return screen.ToString();
    }
}
