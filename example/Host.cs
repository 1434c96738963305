// The example host: plays Unity's part for the game's scripts. It builds each scene's objects as the
// editor's scene files would, wires each button to its handler as the inspector would, and plays
// from commands typed one a line.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Host
{
    /// <summary>
    /// Stops when standard input ends or a handler calls Application.Quit; Quitting is tested
    /// before ReadLine, so no line is read after a quit.
    /// </summary>
    public static void Main()
    {
        Start();
        string line;
        while (!Engine.Quitting && (line = Console.ReadLine()) != null)
        {
            Command(line);
        }
    }

    public static void Start()
    {
        Engine.Begin(("Splash_Scene", Splash_Scene), ("Main_Menu_Scene", Main_Menu_Scene),
            ("Level_Selection_Scene", Level_Selection_Scene), ("Game_Play_Scene", Game_Play_Scene));
        Engine.Frame();
    }

    /// <summary>
    /// Carries out one command, then runs one frame.
    /// </summary>
    public static void Command(string line)
    {
        // Empty entries are dropped, so " click Play" from a ';'-joined script still works; an
        // empty line matches no case and only runs the frame.
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        switch (words.FirstOrDefault())
        {
            case "click":
                // Find sees only active objects, so a button under a hidden parent, or one whose
                // Button is disabled, prints "no button"; a click with no name throws.
                GameObject clicked = GameObject.Find(words[1]);
                Button button = clicked == null ? null : clicked.GetComponent<Button>();
                if (button == null || !button.enabled)
                {
                    Console.WriteLine("no button " + words[1]);
                }
                else
                {
                    // A scene load that the handler asks for happens in this command's frame
                    // below.
                    button.onClick();
                }
                break;
            case "key":
                // The name must be a KeyCode member (A, D, S or W) or Enum.Parse throws; the key
                // is down only for this command's frame, which then clears it.
                Engine.Keys_Down.Add(Enum.Parse<KeyCode>(words[1]));
                break;
            case "wait":
                // Rounded at 60 frames a second: "wait 3" runs 180 frames and "wait 0.1" runs 6,
                // then the command's own frame follows; InvariantCulture keeps "2.9" parsing under
                // any locale.
                int frames = (int)Math.Round(double.Parse(words[1], CultureInfo.InvariantCulture) / Engine.Frame_Seconds);
                for (int i = 0; i < frames; i++)
                {
                    Engine.Frame();
                }
                break;
            case "look":
                // Lists active objects in creation order, with any Text's contents and a mark on
                // disabled buttons.
                foreach (GameObject shown in Engine.Objects.Where(shown => shown.activeInHierarchy))
                {
                    Text text = shown.GetComponent<Text>();
                    Button shown_Button = shown.GetComponent<Button>();
                    Console.WriteLine(shown.name + (text == null ? "" : ": " + text.text) + (shown_Button != null && !shown_Button.enabled ? " (disabled)" : ""));
                }
                break;
            case "pref":
                // Start clears saved values, so a pref only lasts if it is given after Start.
                PlayerPrefs.SetInt(words[1], int.Parse(words[2]));
                break;
        }
        Engine.Frame();
    }

    static GameObject Make(string name, GameObject parent = null)
    {
        GameObject made = new GameObject(name);
        if (parent != null)
        {
            // The child's activeInHierarchy then follows the parent's, which is how hiding a panel
            // hides its buttons.
            made.transform.parent = parent.transform;
        }
        return made;
    }

    static GameObject Make_Button(string name, Action handler, GameObject parent = null)
    {
        GameObject made = Make(name, parent);
        made.AddComponent<Button>().onClick = handler;
        return made;
    }

    static void Script_Holder()
    {
        GameObject holder = Make("Script_Holder");
        AudioScript audio = holder.AddComponent<AudioScript>();
        audio.Music_Source = holder.AddComponent<AudioSource>();
        audio.Sound_Source = holder.AddComponent<AudioSource>();
        audio.Menu_Music = new AudioClip { name = "Menu_Music" };
        audio.Button_Click_Sound = new AudioClip { name = "Button_Click_Sound" };
        audio.Loading_Sound = new AudioClip { name = "Loading_Sound" };
        audio.Complete_Sound = new AudioClip { name = "Complete_Sound" };
    }

    static void Splash_Scene()
    {
        Make("Splash").AddComponent<Splash_To_Main_Script>();
    }

    static void Main_Menu_Scene()
    {
        Script_Holder();
        Main_Menu_Script menu = Make("Main_Menu_Script").AddComponent<Main_Menu_Script>();
        Make_Button("Play", menu.Play_Button_Pressed);
        Make_Button("Rate_Us", menu.Rate_Us_Pressed);
        Make_Button("More_Games", menu.More_Games_Pressed);
        Make_Button("Privacy_Policy", menu.Privacy_Policy_Pressed);
    }

    static void Level_Selection_Scene()
    {
        Script_Holder();
        Level_Selection_Script selection = Make("Level_Selection_Script").AddComponent<Level_Selection_Script>();
        selection.Level_Buttons = new GameObject[10];
        selection.Locks = new GameObject[10];
        for (int i = 0; i < 10; i++)
        {
            // A fresh variable on each pass gives every lambda its own number: Level_3 calls
            // LoadLevel(3).
            int level = i + 1;
            selection.Level_Buttons[i] = Make_Button("Level_" + level, () => selection.LoadLevel(level));
            selection.Locks[i] = Make("Lock_" + level, selection.Level_Buttons[i]);
        }
        Make_Button("Back", selection.Back_Button_Pressed);
        selection.Loading_Image = Make("Loading_Image");
        selection.Loading_Bar = Make("Loading_Bar", selection.Loading_Image).AddComponent<Image>();
    }

    static void Game_Play_Scene()
    {
        Script_Holder();
        Game_Play_Script game = Make("Game_Play_Script").AddComponent<Game_Play_Script>();
        GameObject missions = Make("Missions_Holder");
        // The tag lets FindGameObjectWithTag reach the holder; children keep creation order, so
        // GetChild(n) is Mission_(n+1).
        missions.tag = "Missions_Holder";
        for (int level = 1; level <= 10; level++)
        {
            Make("Mission_" + level, missions).SetActive(false);
        }
        // Coins and opponents start inactive, each set into the field of its own name.
        foreach (string name in Enumerable.Range(1, 10).Select(i => "Coin_" + i).Concat(new[] { "Bike_One", "Bike_Two", "Car_One" }))
        {
            GameObject made = Make(name);
            made.SetActive(false);
            // GetField needs a public instance field named exactly like the object, or it returns
            // null and SetValue throws.
            typeof(Game_Play_Script).GetField(name).SetValue(game, made);
        }
        game.Objective_Text = Make("Objective_Text").AddComponent<Text>();

        GameObject player = Make("Player");
        player.AddComponent<Collider>();
        Cube_Movement movement = player.AddComponent<Cube_Movement>();
        GameObject capsule = Make("Capsule");
        capsule.tag = "Capsule";
        capsule.AddComponent<Collider>();
        // Colliders count as unit boxes, so the player, starting at the origin, reaches this
        // capsule once its z passes 2 with x and y within 1.
        capsule.transform.position = new Vector3(0, 0, 3);

        Buttons_Script buttons = Make("Buttons_Script").AddComponent<Buttons_Script>();
        buttons.SmallCanvas = Make("SmallCanvas");
        // Pause lies under SmallCanvas and the pause-menu buttons under Pause_Panel, so each set
        // takes clicks only while its parent is active.
        Make_Button("Pause", buttons.Paused_Pressed, buttons.SmallCanvas);
        buttons.Pause_Panel = Make("Pause_Panel");
        Make_Button("Resume", buttons.Resume_Pressed, buttons.Pause_Panel);
        Make_Button("Reload", buttons.Reload_Pressed, buttons.Pause_Panel);
        Make_Button("Home", buttons.Home_Pressed, buttons.Pause_Panel);
        Make_Button("Quit", buttons.Quit_Pressed, buttons.Pause_Panel);
        Make_Button("OK", buttons.OK_Pressed);
        Make_Button("Next_Level", buttons.Nex_Level_Pressed);
        Make_Button("More_Games", buttons.More_Games_Pressed);
        Make_Button("Load_Next_Level", movement.load_Next_Leve);
    }
}
