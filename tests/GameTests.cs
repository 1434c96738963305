/*
 * Plays the example host from ';'-separated command scripts and checks the printed lines, saved
 * values and scene objects that follow. Run points the console at a new writer and calls
 * Host.Start, which resets saved values, time scale and volume and loads the splash; More carries
 * on in the same run and returns only what its own commands printed. StaticVariables and
 * RCC_Settings are not touched by Host.Start, so values a test sets on them before Run are still
 * there afterwards.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The engine's state is static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameTests
{
    /// <summary>
    /// The splash needs three seconds, Level_1 is open even with nothing saved, and the loading bar
    /// finishes within two seconds, so this ends in the game scene for level 1.
    /// </summary>
    const string To_Level_1 = "wait 3; click Play; click Level_1; wait 2";

    static StringWriter output;

    /// <summary>
    /// Starts a new run of the example and plays the commands, separated by ';'.
    /// </summary>
    static string[] Run(string commands)
    {
        Console.SetOut(output = new StringWriter());
        Host.Start();
        return More(commands);
    }

    /// <summary>
    /// Plays more commands in the same run and returns the lines that they printed.
    /// </summary>
    static string[] More(string commands)
    {
        // Clearing first makes each call return only its own commands' lines; in Run this drops
        // the splash's scene line printed by Host.Start.
        output.GetStringBuilder().Clear();
        foreach (string command in commands.Split(';'))
        {
            Host.Command(command);
        }
        return output.ToString().Split(Environment.NewLine);
    }

    [Fact]
    public void Splash_opens_the_main_menu_after_three_seconds()
    {
        // After Start's frame, "wait 2.9" brings the total to 176 frames, about 2.93 seconds;
        // "wait 0.1" adds 7 more, reaching 183 frames or 3.05 seconds.
        Assert.DoesNotContain("scene: Main_Menu_Scene", Run("wait 2.9"));
        Assert.Contains("scene: Main_Menu_Scene", More("wait 0.1"));
    }

    [Fact]
    public void Main_menu_starts_music_and_banner_and_opens_its_links_and_level_selection()
    {
        string[] lines = Run("wait 3; click Rate_Us; click More_Games; click Privacy_Policy; click Play");
        Assert.Contains("audio: Menu_Music (loop)", lines);
        Assert.Contains("ad: BannerTL", lines);
        Assert.Contains("open: " + StaticVariables.rateurls, lines);
        Assert.Contains("open: " + StaticVariables.moregames_url, lines);
        Assert.Contains("open: http://www.game-studio.example/privacy-policy/", lines);
        Assert.Equal("scene: Level_Selection_Scene", lines.Last(line => line.StartsWith("scene:")));
    }

    [Theory]
    [InlineData(3, 3)]
    [InlineData(0, 1)]
    [InlineData(11, 10)]
    public void Level_selection_unlocks_the_levels_up_to_the_saved_one(int saved, int unlocked)
    {
        // The pref is written after Host.Start clears saved values and before the menu opens. A
        // saved 0 still unlocks level 1 and 11 is held to 10; look prints a lock's bare name only
        // while it is active, so an exact line match tests it.
        string[] lines = Run("pref Level_To_Load " + saved + "; wait 3; click Play; look");
        for (int level = 1; level <= 10; level++)
        {
            Assert.Contains("Level_" + level + (level <= unlocked ? "" : " (disabled)"), lines);
            Assert.Equal(level > unlocked, lines.Contains("Lock_" + level));
        }
        Assert.Equal(unlocked, PlayerPrefs.GetInt("Level_To_Load"));
        Assert.Contains("scene: Main_Menu_Scene", More("click Back"));
    }

    [Fact]
    public void A_locked_level_takes_no_click()
    {
        // With nothing saved, Level_2's Button is disabled, so Command refuses the click and the
        // wait loads nothing.
        string[] lines = Run("wait 3; click Play; click Level_2; wait 2");
        Assert.Contains("no button Level_2", lines);
        Assert.DoesNotContain("scene: Game_Play_Scene", lines);
    }

    [Fact]
    public void An_unlocked_level_fills_the_loading_bar_then_opens_the_game()
    {
        string[] lines = Run("wait 3; click Play; click Level_1; wait 1");
        Assert.Contains("audio: Loading_Sound", lines);
        float fill = GameObject.Find("Loading_Bar").GetComponent<Image>().fillAmount;
        // One second into the load the bar stands between half and nine tenths full; the next
        // second opens the game.
        Assert.InRange(fill, 0.5f, 0.9f);
        Assert.Contains("scene: Game_Play_Scene", More("wait 1"));
        Assert.Equal(1, StaticVariables.MaxLevels);
    }

    [Fact]
    public void Game_play_switches_on_only_the_levels_mission_coins_and_opponents()
    {
        Run("pref Level_To_Load 2; wait 3; click Play; click Level_2; wait 2");
        foreach (string name in new[] { "Mission_2", "Coin_1", "Coin_4", "Coin_8", "Coin_10", "Bike_One" })
        {
            Assert.NotNull(GameObject.Find(name));
        }
        foreach (string name in new[] { "Mission_1", "Coin_2", "Coin_3", "Bike_Two", "Car_One" })
        {
            Assert.Null(GameObject.Find(name));
        }
        Assert.Contains("Total Score To Meet 40 ", GameObject.Find("Objective_Text").GetComponent<Text>().text);
    }

    [Theory]
    [InlineData(1, true, false)]
    [InlineData(2, false, true)]
    [InlineData(3, false, false)]
    [InlineData(0, true, false)]
    public void The_saved_steering_choice_sets_the_car_controller(int chooser, bool accelerometer, bool steering_Wheel)
    {
        // Both flags start opposite to the expected values, so the test passes only if the scene
        // writes each one; an unset chooser, 0, acts like 1.
        RCC_Settings.Instance.useAccelerometerForSteering = !accelerometer;
        RCC_Settings.Instance.useSteeringWheelForSteering = !steering_Wheel;
        Run("pref chooser " + chooser + "; " + To_Level_1);
        Assert.Equal(accelerometer, RCC_Settings.Instance.useAccelerometerForSteering);
        Assert.Equal(steering_Wheel, RCC_Settings.Instance.useSteeringWheelForSteering);
    }

    [Fact]
    public void Pause_freezes_and_silences_the_game_and_resume_undoes_it()
    {
        Run(To_Level_1 + "; click Pause");
        Assert.Equal(0, Time.timeScale);
        Assert.Equal(0, AudioListener.volume);
        // Find returns null for inactive objects; hiding SmallCanvas also hides the Pause button
        // under it, which Resume must show again.
        Assert.Null(GameObject.Find("SmallCanvas"));
        Assert.NotNull(GameObject.Find("Pause_Panel"));
        More("click Resume");
        Assert.Equal(1, Time.timeScale);
        Assert.Equal(1, AudioListener.volume);
        Assert.NotNull(GameObject.Find("Pause"));
        Assert.Null(GameObject.Find("Pause_Panel"));
    }

    [Fact]
    public void The_pause_menu_buttons_reload_leave_unfreeze_and_quit()
    {
        Assert.Contains("scene: Game_Play_Scene", Run(To_Level_1 + "; click Pause; click Reload"));
        Assert.Equal(1, Time.timeScale);
        // Each More continues from where the last left off: OK unfreezes, Next_Level goes to level
        // selection, Home from a paused level 1 reaches the main menu, and Quit sets the flag that
        // ends Host.Main's loop.
        More("click Pause; click OK");
        Assert.Equal(1, Time.timeScale);
        Assert.Contains("open: " + StaticVariables.moregames_url, More("click More_Games"));
        Assert.Contains("scene: Level_Selection_Scene", More("click Next_Level"));
        Assert.Contains("scene: Main_Menu_Scene", More("click Level_1; wait 2; click Pause; click Home"));
        Assert.Contains("quit", More("click Play; click Level_1; wait 2; click Pause; click Quit"));
        Assert.True(Engine.Quitting);
    }

    [Fact]
    public void Each_key_press_moves_the_player_one_unit()
    {
        // Each key is its own command, and Keys_Down is cleared every frame, so each press moves
        // once: W, D, D, A, S, S nets one step right and one back.
        Run(To_Level_1 + "; key W; key D; key D; key A; key S; key S");
        Vector3 position = GameObject.Find("Player").transform.position;
        Assert.Equal((1f, 0f, -1f), (position.x, position.y, position.z));
    }

    [Fact]
    public void Reaching_the_capsule_unlocks_the_next_level_and_opens_level_selection_four_seconds_later()
    {
        // Three W steps bring the player to z 3, onto the capsule, and the overlap starts the
        // completion; level selection then opens four seconds later, not at 3.9.
        Assert.Contains("audio: Complete_Sound", Run(To_Level_1 + "; key W; key W; key W"));
        Assert.Equal(2, PlayerPrefs.GetInt("Level_To_Load"));
        Assert.DoesNotContain("scene: Level_Selection_Scene", More("wait 3.9"));
        Assert.Contains("scene: Level_Selection_Scene", More("wait 0.1"));
        Assert.True(GameObject.Find("Level_2").GetComponent<Button>().enabled);
    }

    [Fact]
    public void Load_next_level_adds_two_to_the_level_number_and_opens_level_selection()
    {
        Run(To_Level_1 + "; pref LevelNumber 3");
        Assert.Contains("scene: Level_Selection_Scene", More("click Load_Next_Level"));
        Assert.Equal(5, PlayerPrefs.GetInt("LevelNumber"));
    }

    [Fact]
    public void Replaying_a_lower_level_unlocks_nothing()
    {
        Run("pref Level_To_Load 3; wait 3; click Play; click Level_2; wait 2; key W; key W; key W");
        Assert.Equal(3, PlayerPrefs.GetInt("Level_To_Load"));
    }

    [Fact]
    public void Level_selection_waits_while_the_game_is_paused()
    {
        Run(To_Level_1 + "; key W; key W; key W");
        // Pause sets timeScale to 0, so frames stop adding to the engine's scaled time and the
        // four-second wait does not elapse during "wait 5"; after Resume, "wait 4" is enough.
        Assert.DoesNotContain("scene: Level_Selection_Scene", More("click Pause; wait 5"));
        Assert.Contains("scene: Level_Selection_Scene", More("click Resume; wait 4"));
    }

    [Fact]
    public void Reset_clears_the_per_run_values_and_keeps_the_rest()
    {
        StaticVariables.CarrotCount = 4;
        StaticVariables.total_int_Destroyed = 2;
        StaticVariables.CheckPointNow = true;
        StaticVariables.CheckConditionLevel7 = false;
        StaticVariables.MaxLevels = 5;
        StaticVariables.LevelCounter = 3;
        StaticVariables.reset();
        Assert.Equal(0, StaticVariables.CarrotCount);
        Assert.Equal(0, StaticVariables.total_int_Destroyed);
        Assert.False(StaticVariables.CheckPointNow);
        Assert.True(StaticVariables.CheckConditionLevel7);
        Assert.Equal(5, StaticVariables.MaxLevels);
        Assert.Equal(3, StaticVariables.LevelCounter);
    }
}
