/*
 * Drives each game script through the engine in this project: the constructor clears the engine's
 * static state and makes scene 0 build the menu, Level() loads scene 1 and adds a wired HUD, and
 * each test then adds the objects a scene would hold and advances time. Time passes only through
 * Engine.Step, one 0.02 s frame, and Engine.Run, which rounds seconds / 0.02 to a step count, so
 * each timing assert counts frames. Triggers and clicks are delivered by calling the script's
 * handler directly with a tagged collider. Objects made after a load belong to that scene and go
 * at the next load.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

// The engine stand-in's state is static.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// One test for each job of the scripts, with the branches that it rests on; each builds the
/// objects that a scene would, steps the engine stand-in and delivers the trigger or the click.
/// </summary>
public class JobTests
{
    static GUIScript menu;

    /// <summary>
    /// xUnit builds a fresh instance for each test, so this reset runs before every one; scene 1
    /// builds nothing, which leaves Level() to make the level's objects.
    /// </summary>
    public JobTests()
    {
        Engine.Reset();
        Engine.Scenes = new[] { "menu", "level_1", "level_2" };
        Engine.OnSceneLoad = i =>
        {
            if (i == 0)
            {
                menu = Make().AddComponent<GUIScript>();
                // Fifteen buttons: index n is level n + 1.
                menu.Levels = Enumerable.Range(0, 15).Select(n => Make().AddComponent<Button>()).ToArray();
                menu.Play_Level = Make();
                menu.Exit = Make(active: false);
            }
        };
    }

    /// <summary>
    /// The name is the tag too, so each object is named by its tag.
    /// </summary>
    static GameObject Make(string tag = "Untagged", bool active = true)
    {
        var o = new GameObject(tag) { tag = tag };
        o.SetActive(active);
        return o;
    }

    /// <summary>
    /// A collider on a new tagged object at the origin: what a handler is told has entered its
    /// trigger.
    /// </summary>
    static Collider Touch(string tag)
    {
        return Make(tag).AddComponent<Collider>();
    }

    /// <summary>
    /// The engine loads at the end of a step, so one Step is enough to swap scenes; the new scene's
    /// scripts get Start on the step after.
    /// </summary>
    static void Load(int index)
    {
        SceneManager.LoadScene(index);
        Engine.Step();
    }

    // Level 1, with its HUD wired; the test's own objects start at its next step.
    static GamePlay_Controls Level()
    {
        Load(1);
        var hud = Make().AddComponent<GamePlay_Controls>();
        hud.Paused = Make(active: false);
        hud.Cleared = Make(active: false);
        hud.Failed = Make(active: false);
        hud.QuestBtn = Make();
        hud.Controls = new[] { Make() };
        return hud;
    }

    [Fact]
    public void Menu_unlocks_saved_levels_and_loads_the_chosen_one_after_Loading()
    {
        // Load builds the menu and the next Step runs its Start: with nothing saved, only level
        // 1's button is interactable.
        Load(0);
        Engine.Step();
        Assert.True(menu.Levels[0].interactable);
        Assert.False(menu.Levels[1].interactable);
        // Saving level_1 unlocks level 2 by the next Step, so the menu checks progress again after
        // Start as well.
        PlayerPrefs.SetInt("level_1", 1);
        Engine.Step();
        Assert.True(menu.Levels[1].interactable);
        Assert.False(menu.Levels[2].interactable);
        // Index 1 chooses level 2, which the wait below ends in as the scene named level_2.
        menu.LevelsOnClick(1);
        Assert.True(menu.Play_Level.activeSelf);
        // The second Loading adds no ad: the list holds a single load.
        menu.Loading();
        menu.Loading();
        Assert.Equal(new[] { "load" }, Engine.AdsShown);
        // 4.9 s is 245 steps and the menu is still active; 5 more steps make 5 s, and the load
        // happens at the end of the last.
        Engine.Run(4.9f);
        Assert.Equal(0, SceneManager.GetActiveScene().buildIndex);
        Engine.Run(0.1f);
        Assert.Equal("level_2", SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void Exit_shows_its_panel_and_an_ad_each_click_and_Yes_quits()
    {
        Load(0);
        // Each Exit click shows the level_complete placement again; the panel stays shown.
        menu.Exit_OnClick();
        menu.Exit_OnClick();
        Assert.True(menu.Exit.activeSelf);
        Assert.Equal(new[] { "level_complete", "level_complete" }, Engine.AdsShown);
        menu.Yes_Exit();
        Assert.True(Engine.QuitAsked);
    }

    [Fact]
    public void RateUS_opens_the_store_page()
    {
        Load(0);
        menu.RateUS();
        // Only the scheme of the opened address is checked.
        Assert.StartsWith("https://", Engine.OpenedURL);
    }

    [Fact]
    public void Level_start_hides_controls_for_10s_and_the_quest_button_toggles()
    {
        var hud = Level();
        // The HUD's Start hides the controls; 500 steps later they are shown again.
        Engine.Step();
        Assert.False(hud.Controls[0].activeSelf);
        Engine.Run(10);
        Assert.True(hud.Controls[0].activeSelf);
        // With time stopped, the quest button still hides itself and sets timeScale back to 1; the
        // second click shows it again.
        Time.timeScale = 0;
        hud.QuestBtnOnClick();
        Assert.False(hud.QuestBtn.activeSelf);
        Assert.Equal(1, Time.timeScale);
        hud.QuestBtnOnClick();
        Assert.True(hud.QuestBtn.activeSelf);
    }

    [Fact]
    public void Pause_shows_the_Paused_panel_and_the_pause_ad_on_every_click()
    {
        var hud = Level();
        Engine.Step();
        // Two clicks give two pause ads, the panel and stopped time.
        hud.Pause_OnClick();
        hud.Pause_OnClick();
        Assert.True(hud.Paused.activeSelf);
        Assert.Equal(0, Time.timeScale);
        Assert.Equal(new[] { "pause", "pause" }, Engine.AdsShown);
    }

    [Fact]
    public void Clear_saves_progress_with_one_ad_and_Menu_lets_a_level_load_again()
    {
        var hud = Level();
        Engine.Step();
        // Clearing twice and then failing leave one level_complete ad, the Cleared panel and
        // progress 1 under level_1; the later calls add no ad.
        hud.Cleared_Level();
        hud.Cleared_Level();
        hud.Failed_Level();
        Assert.Equal(0, Time.timeScale);
        Assert.True(hud.Cleared.activeSelf);
        Assert.Equal(1, PlayerPrefs.GetInt("level_1"));
        Assert.Equal(new[] { "level_complete" }, Engine.AdsShown);
        // Time is stopped after the clear, and each Step adds deltaTime × timeScale to the clock;
        // the 5 s load in Run(5) can happen only because timeScale is 1 again by then.
        hud.Menubutton();
        Load(0);
        // Level 2's button is open now that level_1 is saved.
        Assert.True(menu.Levels[1].interactable);
        menu.LevelsOnClick(0);
        menu.Loading();
        Engine.Run(5);
        Assert.Equal(1, SceneManager.GetActiveScene().buildIndex);
    }

    [Fact]
    public void Next_loads_the_next_scene_and_Restart_reloads_this_one()
    {
        var hud = Level();
        Engine.Step();
        // Restart reloads scene 1: after the loading Step the old HUD is destroyed, so it converts
        // to false, and time runs at 1 again.
        hud.Failed_Level();
        hud.Restart();
        Engine.Step();
        Assert.False(hud);
        Assert.Equal(1, SceneManager.GetActiveScene().buildIndex);
        Assert.Equal(1, Time.timeScale);
        hud = Level();
        Engine.Step();
        hud.Cleared_Level();
        // Next after a clear moves to build index 2, also with time restarted.
        hud.Next();
        Engine.Step();
        Assert.Equal(2, SceneManager.GetActiveScene().buildIndex);
        Assert.Equal(1, Time.timeScale);
    }

    [Fact]
    public void Fail_stops_time_and_audio_with_one_ad()
    {
        var hud = Level();
        // The music source is playing before the fail; Failed_Level stops it, and a second fail
        // and a clear add no ad after level_failed.
        var music = Make().AddComponent<AudioSource>();
        music.Play();
        Engine.Step();
        hud.Failed_Level();
        hud.Failed_Level();
        hud.Cleared_Level();
        Assert.Equal(0, Time.timeScale);
        Assert.True(hud.Failed.activeSelf);
        Assert.False(music.isPlaying);
        Assert.Equal(new[] { "level_failed" }, Engine.AdsShown);
    }

    /// <summary>
    /// A chaser at (0, 0, z) that measures and casts from its own transform; its model's Animation
    /// plays clips named walk, attack and idle.
    /// </summary>
    static Animal_attack Chaser(float z)
    {
        var animal = Make();
        animal.transform.position = new Vector3(0, 0, z);
        animal.AddComponent<Rigidbody>();
        var chaser = animal.AddComponent<Animal_attack>();
        chaser.animalForDist = chaser.RayCube = animal.transform;
        chaser.model = Make().AddComponent<Animation>().transform;
        chaser.moveAnim = new AnimationClip { name = "walk" };
        chaser.attackAnim = new AnimationClip { name = "attack" };
        chaser.idleAnim = new AnimationClip { name = "idle" };
        chaser.health = Make().AddComponent<Image>();
        chaser.Circle = Make();
        return chaser;
    }

    [Fact]
    public void Chaser_walks_to_the_player_and_drains_health_until_the_level_fails()
    {
        var hud = Level();
        // The player's collider sits at the origin, so the chaser at z 10 is 10 units away, along
        // −z.
        Touch("Player");
        var chaser = Chaser(10);
        var animation = chaser.model.GetComponent<Animation>();
        // The flag is static and outlives a test, so it is set here before the first step.
        Animal_attack.isEnemyHitDown = false;
        Engine.Step();
        // One step moves it 0.1, from 10 to 9.9, while the walk clip plays and the circle stays
        // hidden.
        Assert.Equal(9.9f, chaser.transform.position.z, 3);
        Assert.True(animation.IsPlaying("walk"));
        Assert.False(chaser.Circle.activeSelf);
        // At 0.1 a step it covers the 4.9 to z 5 and holds at about 5, where it shows the circle,
        // plays the attack, sets the blood flag and starts draining health.
        Engine.Run(1);
        Assert.Equal(5, chaser.transform.position.z, 1);
        Assert.True(chaser.Circle.activeSelf);
        Assert.True(animation.IsPlaying("attack"));
        Assert.True(chaser.health.fillAmount < 1);
        Assert.True(Animal_attack.isDrawBloodTexture);
        // A nearly empty bar runs out on the next step and shows the Failed panel.
        chaser.health.fillAmount = 0.0015f;
        Engine.Step();
        Assert.True(hud.Failed.activeSelf);
    }

    [Fact]
    public void Chaser_holds_still_out_of_range_and_while_hit_down()
    {
        Level();
        Touch("Player");
        // At 40 units nothing moves; after a jump to 10 the hit-down flag still holds it for a
        // step, and the flag is cleared again so no later test sees it.
        var far = Chaser(40);
        Engine.Step();
        Assert.Equal(40, far.transform.position.z);
        far.transform.position = new Vector3(0, 0, 10);
        Animal_attack.isEnemyHitDown = true;
        Engine.Step();
        Animal_attack.isEnemyHitDown = false;
        Assert.Equal(10, far.transform.position.z);
    }

    [Fact]
    public void Close_chaser_turns_follows_and_attacks_then_calms_and_fails_the_level()
    {
        var hud = Level();
        var player = Touch("Player");
        var enemy = Make();
        enemy.transform.position = new Vector3(0, 0, 4.5f);
        enemy.AddComponent<Animation>();
        // The agent stops 1.5 units short and moves at its default speed, 3.5 a second, which is
        // 0.07 a step.
        enemy.AddComponent<NavMeshAgent>().stoppingDistance = 1.5f;
        var look = enemy.AddComponent<LookAtScript>();
        look.Player = player.transform;
        look.RayCube = enemy.transform;
        look.RotaionDump = 100;
        look.moveSpeed = 1;
        look.Attak = new AnimationClip { name = "attack" };
        look.health = Make().AddComponent<Image>();
        look.HitTextureee = Make();
        look.Source = Make().AddComponent<AudioSource>();
        look.CamShake = Make().AddComponent<Animator>();
        // After one step it faces the player, yaw 180°, looking down −z; at 4.5 units it stays
        // put.
        Engine.Step();
        Assert.Equal(180, enemy.transform.eulerAngles.y, 1);
        Assert.Equal(4.5f, enemy.transform.position.z);
        // From 3.5 one step covers 0.09.
        enemy.transform.position = new Vector3(0, 0, 3.5f);
        Engine.Step();
        Assert.Equal(3.41f, enemy.transform.position.z, 3);
        // From 2.5 one step covers 0.07, the agent's pace, and no hit shows yet.
        enemy.transform.position = new Vector3(0, 0, 2.5f);
        Engine.Step();
        Assert.Equal(2.43f, enemy.transform.position.z, 3);
        Assert.False(look.HitTextureee.activeSelf);
        // At 1.8 a step attacks: hit overlay, camera shake, sound, the attack clip and 0.01 off
        // the health.
        enemy.transform.position = new Vector3(0, 0, 1.8f);
        Engine.Step();
        Assert.True(look.HitTextureee.activeSelf && look.CamShake.enabled && look.Source.isPlaying);
        Assert.True(enemy.GetComponent<Animation>().IsPlaying("attack"));
        Assert.Equal(0.99f, look.health.fillAmount, 3);
        // Raycast skips a disabled collider; even so the hit effects still show 3.1 s later.
        player.enabled = false;
        Engine.Run(3.1f);
        Assert.True(look.HitTextureee.activeSelf && look.CamShake.enabled);
        // With the player 100 units away the effects last past 2.9 s and are gone by 3.1 s.
        player.enabled = true;
        player.transform.position = new Vector3(0, 0, 100);
        Engine.Run(2.9f);
        Assert.True(look.HitTextureee.activeSelf);
        Engine.Run(0.2f);
        Assert.False(look.HitTextureee.activeSelf || look.CamShake.enabled);
        player.transform.position = new Vector3(0, 0, 0);
        enemy.transform.position = new Vector3(0, 0, 1.8f);
        // One hit takes 0.01, leaving 0.005, and that already fails the level.
        look.health.fillAmount = 0.015f;
        Engine.Step();
        Assert.True(hud.Failed.activeSelf);
    }

    [Fact]
    public void Door_trigger_shows_the_hand_and_the_open_button_opens_that_door()
    {
        var player = Make("Player");
        var source = player.AddComponent<AudioSource>();
        var controls = player.AddComponent<PlayerControls>();
        // The animators start enabled; after the Step and a click with no door in reach, no sound
        // plays and all seven are off.
        var doors = Enumerable.Range(0, 7).Select(i => Make().AddComponent<Animator>()).ToArray();
        controls.AnimDoor = doors[0];
        controls.AnimD2 = doors[1];
        controls.AnimD3 = doors[2];
        controls.AnimD4 = doors[3];
        controls.AnimD5 = doors[4];
        controls.AnimD6 = doors[5];
        controls.AnimD7 = doors[6];
        controls.Hand = Make();
        Engine.Step();
        Assert.False(controls.Hand.activeSelf);
        controls.OpenGateOnClickkk();
        Assert.False(source.isPlaying);
        Assert.All(doors, d => Assert.False(d.enabled));
        // A Door3 tag maps to AnimD3, doors[2]: entering shows the hand, Open plays the sound and
        // runs that animator, and leaving hides the hand and stops the animator.
        var door3 = Touch("Door3");
        controls.OnTriggerEnter(door3);
        Assert.True(controls.Hand.activeSelf);
        controls.OpenGateOnClickkk();
        Assert.True(source.isPlaying && doors[2].enabled);
        controls.OnTriggerExit(door3);
        Assert.False(controls.Hand.activeSelf || doors[2].enabled);
        // Entering any other tag after a door hides the hand again.
        controls.OnTriggerEnter(door3);
        controls.OnTriggerEnter(Touch("Wall"));
        Assert.False(controls.Hand.activeSelf);
    }

    [Fact]
    public void Basement_swaps_cameras_and_clears_the_level_3s_later_in_silence()
    {
        var hud = Level();
        var music = Make().AddComponent<AudioSource>();
        music.Play();
        var clear = Make().AddComponent<ClearLevel>();
        clear.Particals = Make(active: false);
        clear.Cam = Make();
        clear.cam2 = Make(active: false);
        // Start turns the basement camera off and the player camera on; a Wall tag changes
        // nothing.
        Engine.Step();
        Assert.False(clear.Cam.activeSelf);
        Assert.True(clear.cam2.activeSelf);
        clear.OnTriggerEnter(Touch("Wall"));
        Assert.False(clear.Particals.activeSelf);
        // The Basement tag shows the particles and swaps cameras; Cleared shows between 2.9 and 3
        // s later, with the music stopped.
        clear.OnTriggerEnter(Touch("Basement"));
        Assert.True(clear.Particals.activeSelf && clear.Cam.activeSelf);
        Assert.False(clear.cam2.activeSelf);
        Engine.Run(2.9f);
        Assert.False(hud.Cleared.activeSelf);
        Engine.Run(0.1f);
        Assert.True(hud.Cleared.activeSelf);
        Assert.False(music.isPlaying);
    }

    [Fact]
    public void Text_clue_shows_the_box_and_clears_4s_later()
    {
        var hud = Level();
        var box = Make().AddComponent<TextBox>();
        box.TextBoxx = Make();
        Engine.Step();
        // Only the Text tag shows the box; Cleared follows 4 s later, not at 3.9 s.
        box.OnTriggerEnter(Touch("Wall"));
        Assert.False(box.TextBoxx.activeSelf);
        box.OnTriggerEnter(Touch("Text"));
        Assert.True(box.TextBoxx.activeSelf);
        Engine.Run(3.9f);
        Assert.False(hud.Cleared.activeSelf);
        Engine.Run(0.1f);
        Assert.True(hud.Cleared.activeSelf);
    }

    [Fact]
    public void Knife_opens_the_box_and_clears_3s_later()
    {
        var hud = Level();
        var knife = Make().AddComponent<KnifeCol>();
        knife.Knife2 = Make();
        knife.particals = Make();
        knife.cam = Make();
        knife.BoxOpen = Make().AddComponent<Animator>();
        Engine.Step();
        // Only the Knife tag acts; its camera goes off by 2 s and Cleared shows by 3 s.
        knife.OnTriggerEnter(Touch("Wall"));
        Assert.False(knife.Knife2.activeSelf || knife.BoxOpen.enabled);
        knife.OnTriggerEnter(Touch("Knife"));
        Assert.True(knife.Knife2.activeSelf && knife.cam.activeSelf && knife.particals.activeSelf && knife.BoxOpen.enabled);
        Engine.Run(2);
        Assert.False(knife.cam.activeSelf);
        Assert.False(hud.Cleared.activeSelf);
        Engine.Run(1);
        Assert.True(hud.Cleared.activeSelf);
    }

    [Fact]
    public void Health_box_fills_health_in_steps_and_clears_4s_later()
    {
        var hud = Level();
        var fill = Make().AddComponent<HealthFill>();
        fill.Health = Make().AddComponent<Image>();
        fill.Kit = Make();
        fill.Cam = Make();
        fill.Particals = Make();
        fill.BoxAnim = Make().AddComponent<Animator>();
        // Start sets the bar to 0.5 from Image's default of 1; a Wall touch leaves it there.
        Engine.Step();
        fill.OnTriggerEnter(Touch("Wall"));
        Assert.Equal(0.5f, fill.Health.fillAmount);
        Assert.False(fill.Kit.activeSelf);
        // The Box tag adds 0.2 at once, to 0.7; by 2 s it reads 0.95 and by 3 s 1, the cap of
        // fillAmount, and Cleared shows by 4 s.
        fill.OnTriggerEnter(Touch("Box"));
        Assert.True(fill.Particals.activeSelf && fill.Cam.activeSelf && fill.Kit.activeSelf && fill.BoxAnim.enabled);
        Assert.Equal(0.7f, fill.Health.fillAmount);
        Engine.Run(2);
        Assert.Equal(0.95f, fill.Health.fillAmount);
        Engine.Run(1);
        Assert.Equal(1f, fill.Health.fillAmount);
        Assert.False(hud.Cleared.activeSelf);
        Engine.Run(1);
        Assert.True(hud.Cleared.activeSelf);
    }

    [Fact]
    public void Final_level_doll_scene_runs_its_timed_steps_and_Clear_ends_the_level()
    {
        var hud = Level();
        var final = Make().AddComponent<FinalLevel>();
        final.Particals = Make();
        final.Knife2 = Make();
        final.Camera_B = Make();
        final.Ide = Make();
        var idle = final.Ide.AddComponent<Animation>();
        final.doll = Make();
        final.Danda = Make();
        final.P2 = Make();
        final.Nx_Partical = Make(active: false);
        final.Granny = Make();
        final.Text_Show = Make();
        final.clear_CAm = Make();
        final.Attack = new AnimationClip { name = "attack" };
        Engine.Step();
        var doll = Touch("Doll");
        // The Doll touch swaps to camera B and plays the attack clip on Ide; the touching object
        // is destroyed at the end of the next step.
        final.OnTriggerEnter(doll);
        Assert.True(final.Camera_B.activeSelf && final.P2.activeSelf && idle.IsPlaying("attack"));
        Assert.False(final.Knife2.activeSelf || final.Danda.activeSelf || final.Particals.activeSelf);
        Engine.Step();
        Assert.False(doll);
        // At 2 s the particles and text show, the doll goes by 3 s, and by 4 s Granny, camera B
        // and the text are off and Danda is shown.
        Engine.Run(2);
        Assert.True(final.Particals.activeSelf && final.Nx_Partical.activeSelf && final.Text_Show.activeSelf);
        Assert.True(final.doll.activeSelf);
        Engine.Run(1);
        Assert.False(final.doll.activeSelf);
        Engine.Run(1);
        Assert.False(final.Granny.activeSelf || final.Camera_B.activeSelf || final.Text_Show.activeSelf);
        Assert.True(final.Danda.activeSelf);
        // The Clear tag shows the clearing camera and hides Danda, and Cleared shows 2 s later.
        final.OnTriggerEnter(Touch("Clear"));
        Assert.True(final.clear_CAm.activeSelf);
        Assert.False(final.Danda.activeSelf);
        Engine.Run(2);
        Assert.True(hud.Cleared.activeSelf);
    }

    [Fact]
    public void Key_opens_the_box_and_the_door_without_clearing()
    {
        var hud = Level();
        var key = Make().AddComponent<Level3S>();
        key.BoxKey = Make();
        key.level_C = Make();
        key.particals = Make();
        key.cam = Make();
        key.doorcol = Touch("Door");
        key.BoxOpen = Make().AddComponent<Animator>();
        Engine.Step();
        // After Start and a Wall touch the door collider is off; the Key tag enables it, opens the
        // box and shows the camera for 2 s, and no Cleared follows even after 5 s.
        key.OnTriggerEnter(Touch("Wall"));
        Assert.False(key.doorcol.enabled || key.level_C.activeSelf);
        key.OnTriggerEnter(Touch("Key"));
        Assert.True(key.level_C.activeSelf && key.particals.activeSelf && key.BoxKey.activeSelf && key.cam.activeSelf);
        Assert.True(key.doorcol.enabled && key.BoxOpen.enabled);
        Engine.Run(2);
        Assert.False(key.cam.activeSelf);
        Engine.Run(3);
        Assert.False(hud.Cleared.activeSelf);
    }

    [Fact]
    public void Granny_appears_after_the_particles_and_loses_her_collider()
    {
        var sim = Make().AddComponent<GrannySim>();
        sim.Gran = Make(active: false);
        sim.Particals = Make(active: false);
        Engine.Step();
        // Only the Granny tag shows the particles; that collider is removed by the end of the next
        // step, and within 2.5 s Granny shows and the particles go.
        sim.OnTriggerEnter(Touch("Wall"));
        Assert.False(sim.Particals.activeSelf);
        var granny = Touch("Granny");
        sim.OnTriggerEnter(granny);
        Assert.True(sim.Particals.activeSelf);
        Engine.Step();
        Assert.Null(granny.gameObject.GetComponent<Collider>());
        Engine.Run(2.5f);
        Assert.True(sim.Gran.activeSelf);
        Assert.False(sim.Particals.activeSelf);
    }

    [Fact]
    public void Player_contact_destroys_the_assigned_object()
    {
        var destroy = Make().AddComponent<DestroyCol>();
        destroy.Destroyy = Make();
        // Destroy takes effect at the end of a step, hence the Step before each check; only the
        // Player tag destroys the object.
        destroy.OnTriggerEnter(Touch("Wall"));
        Engine.Step();
        Assert.True(destroy.Destroyy);
        destroy.OnTriggerEnter(Touch("Player"));
        Engine.Step();
        Assert.False(destroy.Destroyy);
    }

    [Fact]
    public void Trigger_sound_plays_from_the_objects_own_source_for_the_player()
    {
        var sound = Make().AddComponent<SoundScript>();
        var own = sound.gameObject.AddComponent<AudioSource>();
        sound.Source = Make().AddComponent<AudioSource>();
        Engine.Step();
        // The sound comes from the AudioSource on the script's own object, not from the Source
        // field.
        sound.OnTriggerEnter(Touch("Wall"));
        Assert.False(own.isPlaying);
        sound.OnTriggerEnter(Touch("Player"));
        Assert.True(own.isPlaying);
    }

    [Fact]
    public void Granny_sound_plays_from_the_objects_own_source()
    {
        var sound = Make().AddComponent<GrannySound>();
        var own = sound.gameObject.AddComponent<AudioSource>();
        Engine.Step();
        // SSound_AD plays the source on the script's own object.
        sound.SSound_AD();
        Assert.True(own.isPlaying);
    }

    [Fact]
    public void Intro_text_types_into_its_child_and_goes_10s_after_the_first_letter()
    {
        var typer = Make().AddComponent<Typer>();
        var text = Make().AddComponent<Text>();
        // The Text sits on a child, reached through the typer's transform.
        text.transform.SetParent(typer.transform);
        typer.myString = "Run";
        typer.startSound = Make(active: false);
        // One letter a step here; the start sound object is shown by the second.
        Engine.Step();
        Assert.Equal("R", text.text);
        Engine.Step();
        Assert.Equal("Ru", text.text);
        Assert.True(typer.startSound.activeSelf);
        // The first letter comes at 0.02 s: after 497 steps, 9.94 s, the typer lives; after 507,
        // 10.14 s, it is destroyed and the sound object hidden.
        Engine.Run(9.9f);
        Assert.Equal("Run", text.text);
        Assert.True(typer);
        Engine.Run(0.2f);
        Assert.False(typer);
        Assert.False(typer.startSound.activeSelf);
    }

    [Fact]
    public void Level_text_types_with_the_letter_sound_and_goes_7s_after_the_first_letter()
    {
        var typer = Make().AddComponent<Typer_Level2>();
        var text = typer.gameObject.AddComponent<Text>();
        var source = typer.gameObject.AddComponent<AudioSource>();
        typer.myString = "Hide";
        // The first letter comes with the source playing; the typer is destroyed between 6.92 and
        // 7.12 s.
        Engine.Step();
        Assert.Equal("H", text.text);
        Assert.True(source.isPlaying);
        Engine.Run(6.9f);
        Assert.Equal("Hide", text.text);
        Assert.True(typer);
        Engine.Run(0.2f);
        Assert.False(typer);
    }

    [Fact]
    public void Message_types_with_one_sound_and_the_source_goes_off_2s_after_it_is_complete()
    {
        var typer = Make().AddComponent<Typerrrrrr>();
        var source = typer.gameObject.AddComponent<AudioSource>();
        // The source starts disabled; 5 steps in, the first letter is shown and the source is
        // enabled and playing.
        source.enabled = false;
        typer.msg01 = "";
        typer.output = new[] { "Find the key" };
        typer.typer = Make().AddComponent<Text>();
        Engine.Run(0.1f);
        Assert.Equal("F", typer.typer.text);
        Assert.True(source.enabled && source.isPlaying);
        // All 12 letters are out by 1.1 s; 2 s later the source is disabled.
        Engine.Run(1);
        Assert.Equal("Find the key", typer.typer.text);
        Assert.True(source.enabled);
        Engine.Run(2);
        Assert.False(source.enabled);
    }

    [Fact]
    public void Fade_overlay_alpha_falls_from_1_and_stays_at_0()
    {
        // GUI.color is shared and Reset leaves it; the overlay's alpha falls 0.1 a second, to 0.9
        // after 1 s, and stops at 0.
        Make().AddComponent<fadescript>().myGUITexture = new Texture2D();
        Engine.Run(1);
        Assert.Equal(0.9f, GUI.color.a, 2);
        Engine.Run(10);
        Assert.Equal(0f, GUI.color.a);
    }

    [Fact]
    public void Lights_turn_light_0_off_and_light_1_on_and_back_after_2s()
    {
        var lights = Make().AddComponent<Lights>();
        // Light 0 goes off and light 1 on within 1 s, and they swap back by 3 s.
        lights.myLight = new[] { Make(), Make(active: false) };
        Engine.Run(1);
        Assert.False(lights.myLight[0].activeSelf);
        Assert.True(lights.myLight[1].activeSelf);
        Engine.Run(2);
        Assert.True(lights.myLight[0].activeSelf);
        Assert.False(lights.myLight[1].activeSelf);
    }

    [Fact]
    public void Orbit_circles_the_object_at_speed_degrees_a_second()
    {
        var orbit = Make().AddComponent<Rotate>();
        orbit.Object = Make();
        // Starting at (2, 0, 0) about the object at the origin, 90° a second over 50 steps, 1.8°
        // each, carries it to (0, 0, −2).
        orbit.transform.position = new Vector3(2, 0, 0);
        orbit.offset = new Vector3(0, 1, 0);
        orbit.speed = 90;
        Engine.Run(1);
        Assert.Equal(0, orbit.transform.position.x, 3);
        Assert.Equal(-2, orbit.transform.position.z, 3);
    }

    [Fact]
    public void Intro_scene_hides_its_controls_and_loads_scene_2_after_10s()
    {
        // With no controls the scene is still 0 after 11 s; with one, it is hidden at the first
        // Step and scene 2 loads about 10 s later.
        Make().AddComponent<Controlshide>().Controls = new GameObject[0];
        Engine.Run(11);
        Assert.Equal(0, SceneManager.GetActiveScene().buildIndex);
        var hide = Make().AddComponent<Controlshide>();
        hide.Controls = new[] { Make() };
        Engine.Step();
        Assert.False(hide.Controls[0].activeSelf);
        Engine.Run(10);
        Assert.Equal(2, SceneManager.GetActiveScene().buildIndex);
    }
}
