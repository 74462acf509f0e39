// The start: does the host's part that Unity plays. It builds the menu and a level as their scenes
// would (objects, tags, wired fields), then plays level 1 as a user would and prints each step,
// read from the scripts' own objects.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

static class Program
{
    /// <summary>
    /// Hold the scripts of the scene built last, so Main can read them once the engine has built
    /// it; each level build replaces hud, player, clear, door and basement, and each menu build
    /// replaces menu.
    /// </summary>
    static GUIScript menu;
    static GamePlay_Controls hud;
    static PlayerControls player;
    static ClearLevel clear;
    static Collider door, basement;

    /// <summary>
    /// The tag is set before the active flag; objects made inactive are passed over by the engine's
    /// Update loop and by tag lookups, so the panels made that way start hidden.
    /// </summary>
    static GameObject Make(string name, string tag = "Untagged", bool active = true)
    {
        var o = new GameObject(name) { tag = tag };
        o.SetActive(active);
        return o;
    }

    // Scene 0 is the menu; every other scene is a level.
    static void Build(int index)
    {
        if (index == 0)
        {
            menu = Make("Menu").AddComponent<GUIScript>();
            // Range(1, 15) makes fifteen buttons named Level 1 to Level 15, so level n's button
            // sits at index n − 1; Main reads indexes 0 and 1 for levels 1 and 2.
            menu.Levels = Enumerable.Range(1, 15).Select(n => Make("Level " + n + " button").AddComponent<Button>()).ToArray();
            menu.Play_Level = Make("Play_Level", active: false);
            menu.Exit = Make("Exit", active: false);
            return;
        }
        hud = Make("HUD").AddComponent<GamePlay_Controls>();
        hud.Paused = Make("Paused", active: false);
        hud.Cleared = Make("Cleared", active: false);
        hud.Failed = Make("Failed", active: false);
        hud.QuestBtn = Make("QuestBtn");
        hud.Controls = new[] { Make("Joystick"), Make("Open button") };
        // The player's object carries its collider, audio source, PlayerControls and ClearLevel
        // together, and is tagged Player.
        var body = Make("Player", "Player");
        body.AddComponent<Collider>();
        body.AddComponent<AudioSource>();
        player = body.AddComponent<PlayerControls>();
        door = Make("Door", "Door").AddComponent<Collider>();
        player.AnimDoor = door.gameObject.AddComponent<Animator>();
        // Range(2, 6) yields 2 to 7: six objects tagged Door2 to Door7, whose animators go to
        // AnimD2 to AnimD7 in that order.
        var others = Enumerable.Range(2, 6).Select(n => Make("Door" + n, "Door" + n).AddComponent<Animator>()).ToArray();
        player.AnimD2 = others[0];
        player.AnimD3 = others[1];
        player.AnimD4 = others[2];
        player.AnimD5 = others[3];
        player.AnimD6 = others[4];
        player.AnimD7 = others[5];
        player.Hand = Make("Hand");
        player.Sound = new AudioClip { name = "door creak" };
        clear = body.AddComponent<ClearLevel>();
        clear.Particals = Make("Particles", active: false);
        clear.Cam = Make("Basement camera");
        clear.cam2 = Make("Player camera");
        basement = Make("Basement", "Basement").AddComponent<Collider>();
    }

    static void Main()
    {
        Engine.Scenes = new[] { "menu", "level_1", "level_2" };
        // The engine calls Build with the build index at the end of the step in which a load was
        // asked, after destroying every object of the old scene.
        Engine.OnSceneLoad = Build;
        SceneManager.LoadScene(0);
        // Run rounds seconds / 0.02 to a step count: 0.04 s is two steps, the first of which
        // builds the menu at its end and the second runs its Start.
        Engine.Run(0.04f);
        Console.WriteLine("Menu: level 1's button interactable: " + menu.Levels[0].interactable + "; level 2's: " + menu.Levels[1].interactable);
        menu.LevelsOnClick(0);
        // Loading starts a 5 s wait before level 1 loads; the Run(5) below, 250 steps, covers it,
        // and the level is built at the end of its last step.
        menu.Loading();
        Console.WriteLine("Level 1, Play: Play_Level shown: " + menu.Play_Level.activeSelf + "; ads: " + string.Join(", ", Engine.AdsShown));
        Engine.Run(5);
        Console.WriteLine("5 s later the active scene is " + SceneManager.GetActiveScene().name);
        // One more step runs Start on the level's scripts, built at the end of the previous step,
        // before the quest button is clicked.
        Engine.Step();
        hud.QuestBtnOnClick();
        Console.WriteLine("Quest button: QuestBtn shown: " + hud.QuestBtn.activeSelf + "; controls shown: " + hud.Controls[0].activeSelf);
        // 500 steps: the controls come back 10 s after the HUD's Start hid them.
        Engine.Run(10);
        Console.WriteLine("10 s later the controls shown: " + hud.Controls[0].activeSelf);
        // Nothing in the engine detects overlaps, so a trigger is delivered by calling
        // OnTriggerEnter with the other object's collider.
        player.OnTriggerEnter(door);
        Console.WriteLine("The player enters the door's trigger: hand shown: " + player.Hand.activeSelf);
        player.OpenGateOnClickkk();
        Console.WriteLine("Open: door animator running: " + player.AnimDoor.enabled + "; sound playing: " + player.Source.isPlaying);
        // Both scripts on the player's object get the basement trigger, as Unity sends it to each
        // script on the object.
        player.OnTriggerEnter(basement);
        clear.OnTriggerEnter(basement);
        Console.WriteLine("The player reaches the basement: basement camera on: " + clear.Cam.activeSelf);
        // 150 steps: Cleared shows 3 s after the basement is reached, and the level's progress is
        // saved.
        Engine.Run(3);
        Console.WriteLine("3 s later: Cleared shown: " + hud.Cleared.activeSelf + "; level_1 saved: " + PlayerPrefs.GetInt("level_1") + "; ads: " + string.Join(", ", Engine.AdsShown));
        // Run(0.04f) is two steps: one with the scene load at its end and one for the new scripts'
        // Start, which is when the menu reads the progress saved above.
        hud.Menubutton();
        Engine.Run(0.04f);
        Console.WriteLine("Menu: active scene " + SceneManager.GetActiveScene().name + "; level 2's button interactable: " + menu.Levels[1].interactable);
    }
}
