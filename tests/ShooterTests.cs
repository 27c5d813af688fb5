/*
 * Tests for the shooter's main menus, weapon select, panels, level ends, rescue manager, spawner
 * and level pieces, built the same way as the racing tests. These read and write plain
 * PlayerPrefs. Each test creates components with New, runs frames so Start and timed logic run,
 * and uses Enter to fire triggers with a given tag. Assertions cover stored prefs, Time.timeScale
 * and entries in the engine's call log. Engine.Run advances time: a run just short of a deadline
 * is followed by one Frame, which pins a delay to its exact value.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>The shooter's menus and levels, each from its Start.</summary>
public class ShooterTests : Scene
{
    /// <summary>
    /// The menu is created after an object named "MainCamera", so that its Start can set that
    /// camera's aspect.
    /// </summary>
    static MainMeno Menu()
    {
        New<Camera>("MainCamera");
        var menu = New<MainMeno>();
        Engine.Frame();
        return menu;
    }

    /// <summary>
    /// Builds a Toggle on an object named "Zombie", in the state the menu's SetZombie is expected
    /// to read.
    /// </summary>
    static Toggle Toggle(bool on)
    {
        var toggle = new GameObject("Zombie").AddComponent<Toggle>();
        toggle.isOn = on;
        return toggle;
    }

    [Fact]
    public void MainMenuSavesDefaultsAndPicksUnlockedLevels()
    {
        PlayerPrefs.SetInt("Level2", 3);
        PlayerPrefs.SetInt("Level3", 3);
        var menu = Menu();
        // With no saved settings, Start is expected to store these defaults and force a 1280x720
        // fullscreen resolution.
        Assert.Equal(7, PlayerPrefs.GetInt("Raned"));
        Assert.Equal(7, PlayerPrefs.GetInt("Enemy"));
        Assert.Equal(140, PlayerPrefs.GetInt("DrawDistance"));
        Assert.Equal(1, PlayerPrefs.GetInt("Fire"));
        Assert.Equal(3f, PlayerPrefs.GetFloat("AimSe"));
        Saw("Screen: SetResolution 1280x720 fullscreen True", "Camera: aspect " + 1280f / 720f, "locknnn3: SetActive False");
        NotSaw("locknnn2: SetActive False", "lockZombie: SetActive False");

        Click(menu.start);
        Saw("LevelSelect: SetActive True");
        // Level2 is seeded too, yet only locknnn3 is hidden, and the l2 button must not open
        // weapon selection.
        Click(menu.l2);
        NotSaw("WeaponSel: SetActive True");
        Click(menu.l3);
        Assert.Equal("Level3", PlayerPrefs.GetString("AppName"));
        Saw("WeaponSel: SetActive True");

        // With the toggle on, the chosen scene name gets "10" appended, so "Level1" becomes
        // "Level110"; turning it off restores the plain name.
        menu.SetZombie(Toggle(true));
        Click(menu.l1);
        Assert.Equal("Level110", PlayerPrefs.GetString("AppName"));
        menu.SetZombie(Toggle(false));
        Click(menu.l1);
        Assert.Equal("Level1", PlayerPrefs.GetString("AppName"));
    }

    [Fact]
    public void MainMenuEachLevelButtonNamesItsScene()
    {
        for (var i = 2; i <= 5; i++)
            PlayerPrefs.SetInt("Level" + i, i);
        var menu = Menu();
        for (var i = 1; i <= 5; i++)
        {
            Click(Field<Button>(menu, "l" + i));
            Assert.Equal("Level" + i, PlayerPrefs.GetString("AppName"));
            if (i > 1)
                Saw("locknnn" + i + ": SetActive False");
        }
        menu.SetZombie(Toggle(true));
        Click(menu.l5);
        Assert.Equal("Level510", PlayerPrefs.GetString("AppName"));
    }

    [Fact]
    public void MainMenuKeepsSavedSettingsAndOpensItsPages()
    {
        // Saved settings must survive Start rather than be overwritten by the defaults.
        PlayerPrefs.SetInt("Raned", 7);
        PlayerPrefs.SetInt("Enemy", 3);
        PlayerPrefs.SetInt("Raned3", 7);
        PlayerPrefs.SetFloat("AimSe", 5);
        // NoAd set to 3 is expected to disable ads through the Android plugin, and FullGame set to
        // 3 is expected to unlock the zombie mode.
        PlayerPrefs.SetInt("NoAd", 3);
        PlayerPrefs.SetInt("FullGame", 3);
        var menu = Menu();
        Assert.Equal(3, PlayerPrefs.GetInt("Enemy"));
        Assert.Equal(5f, PlayerPrefs.GetFloat("AimSe"));
        Saw("AndroidJavaClass(ir.adad.AdadUnityPlugin): CallStatic setDisabled(true)",
            "lockZombie: SetActive False", "Zombiennn: SetActive True");

        Click(menu.WindowsEDi);
        Saw("mainMeno: SetActive False", "WinWindow: SetActive True");
        // SawStart only matches the start of the entry, so only the prefix of the opened page is
        // pinned.
        Click(menu.NewGame);
        SawStart("Application: OpenURL https://cafebazaar.ir/");
        Click(menu.Like);
        Saw("AndroidJavaObject(currentActivity): Call startActivity(android.content.Intent)");
        // With APP set, both NewGame and Like are expected to open pages under one other prefix;
        // the log is cleared first so that both count.
        menu.APP = true;
        Engine.Log.Clear();
        Click(menu.NewGame);
        Click(menu.Like);
        Assert.Equal(2, Engine.Log.Count(l => l.StartsWith("Application: OpenURL https://iranapps.ir/")));

        Click(menu.Setting);
        Saw("Application: LoadLevelAsync Setting");
        menu.OpenURLGame("http://game.example");
        Saw("Application: OpenURL http://game.example");
        // Escape is expected to close level selection and return to the main menu.
        Engine.Press(KeyCode.Escape);
        Saw("LevelSelect: SetActive False", "mainMeno: SetActive True");
    }

    [Fact]
    public void WeaponSelectLoadsWithUnlockedWeapons()
    {
        // Only weapon 2 is unlocked; the selected weapon loads the scene stored in "AppName".
        PlayerPrefs.SetInt("WW2", 3);
        PlayerPrefs.SetString("AppName", "Level3");
        var weapons = New<WeaponSelectMen>();
        Engine.Frame();
        Saw("lockWW2: SetActive False");
        NotSaw("lockWW1: SetActive False");

        weapons.SelectWeapon(2);
        Assert.Equal(2, PlayerPrefs.GetInt("Player"));
        Saw("Loadinnn: SetActive True", "Application: LoadLevelAsync Level3");
        // Locked weapon 1 is refused and triggers no second load; weapon 0 needs no unlock.
        weapons.SelectWeapon(1);
        Assert.Equal(2, PlayerPrefs.GetInt("Player"));
        Assert.Equal(1, Count("Application: LoadLevelAsync Level3"));
        weapons.SelectWeapon(0);
        Assert.Equal(0, PlayerPrefs.GetInt("Player"));
    }

    [Fact]
    public void PanelsGoBackAndOpenTheDownload()
    {
        var windows = New<WinEDI>();
        var back = New<Back>();
        Engine.Frame();
        Click(windows.back);
        Saw("MainMen: SetActive True", "WinED: SetActive False");
        Click(windows.Bay);
        SawStart("Application: OpenURL http://downloads.example/");
        Click(back.back);
        Saw("L: SetActive False", "M: SetActive True");
    }

    [Fact]
    public void LevelEndFinishesAndUnlocksForAPlayerOnly()
    {
        // After a "Player" enters, the finish menu appears FinishTimecounter (2) seconds later,
        // and level LevelNumotUnlock is stored as 3 under the name LevelNameto.
        var end = New<FinishLevel1>();
        end.FinishTimecounter = 2;
        end.LevelNameto = "Level3";
        end.LevelNumotUnlock = 3;
        Engine.Frame();
        // A non-player entry must start nothing, even after 10 seconds.
        Enter(end, "Enemy");
        Engine.Run(10);
        NotSaw("Finish___Fire: SetActive True", "FMen: SetActive True");

        Enter(end, "Player");
        Saw("Finish___Fire: SetActive True");
        Engine.Run(1.875f);
        NotSaw("FMen: SetActive True");
        Engine.Frame();
        Saw("FMen: SetActive True", "Con: Destroy");
        Assert.Equal(3, PlayerPrefs.GetInt("Level3"));
        // The main menu load follows after a further delay; 6.875 seconds is not enough, but one
        // more frame is.
        Engine.Run(6.875f);
        NotSaw("Application: LoadLevel MainMen");
        Engine.Frame();
        Saw("Application: LoadLevel MainMen");
    }

    [Fact]
    public void RescueLevelCountsAndSucceeds()
    {
        var manager = New<GozarGahMnager>("Manager");
        // Need 2 rescues and NeedAz 2 for SestroyKamn objects to succeed; FailNeed is 1.
        manager.Need = 2;
        manager.NeedAz = 2;
        manager.FailNeed = 1;
        New<SestroyKamn>();
        var place = New<FinishPlaceCollider>();
        Engine.Frame();
        // A "Hostage" entry logs a print and destroys the hostage; the counters update on the next
        // check, 3 seconds later.
        Enter(place, "Hostage");
        Saw("FinishPlaceCollider: print nnn", "Hostage: Destroy");

        Engine.Run(3);
        Saw("ScorePlus: text 1/2", "ScoreEEE: text 1");
        NotSaw("SuccesMenue: SetActive True", "FailMenue: SetActive True");

        // A second SestroyKamn plus a second rescue are expected to meet both goals and show
        // success.
        New<SestroyKamn>();
        Engine.Run(3);
        Saw("SuccesMenue: SetActive True", "Contro: SetActive False", "ScorePlus: text 2/2");
        Engine.Run(1);
        // Only one SestroyKamn is expected to be destroyed, and Kidddd must reach 2.
        Assert.Equal(1, Count("SestroyKamn: Destroy"));
        Assert.Equal(2, manager.Kidddd);
    }

    [Fact]
    public void RescueLevelFailsAndPauseHoldsTheChecks()
    {
        var manager = New<GozarGahMnager>("Manager");
        // Need 5 makes success unreachable, so two rescues against FailNeed 1 are expected to fail
        // the level.
        manager.Need = 5;
        manager.FailNeed = 1;
        var place = New<FinishPlaceCollider>();
        Engine.Frame();
        Enter(place, "Hostage");
        Engine.Run(3);
        NotSaw("FailMenue: SetActive True");
        Enter(place, "Hostage");
        Engine.Run(3);
        Saw("FailMenue: SetActive True", "Contro: SetActive False");

        // Pause stops time, so a rescue during 9 paused seconds is not counted until timeScale is
        // back to 1.
        Engine.Press("Pause");
        Saw("PauseMennn: SetActive True");
        Assert.Equal(0, Time.timeScale);
        Enter(place, "Hostage");
        Engine.Run(9);
        NotSaw("ScoreEEE: text 3");
        Time.timeScale = 1;
        Engine.Run(3);
        Saw("ScoreEEE: text 3");

        // Escape is expected to open the pause menu again, for a total of two openings.
        Engine.Press(KeyCode.Escape);
        Assert.Equal(2, Count("PauseMennn: SetActive True"));
    }

    [Fact]
    public void SpawnerModes()
    {
        // Enemy mode 3 spawns a fixed sequence: a standing enemy at once, a seated one at p1 at 3
        // seconds, and a cover enemy by 6 seconds. The spawner is destroyed at FinishTime; 3
        // instances are spawned in all.
        PlayerPrefs.SetInt("Enemy", 3);
        var spawner = New<Spawner0>();
        spawner.FinishTime = 20;
        spawner.p1.position = new Vector3(1, 2, 3);
        Engine.Frame();
        Saw("enemyStand: Instantiate enemyStand(Clone) at (0, 0, 0)");
        Engine.Run(2.875f);
        NotSaw("enemySeat: Instantiate enemySeat(Clone) at (1, 2, 3)");
        Engine.Frame();
        Saw("enemySeat: Instantiate enemySeat(Clone) at (1, 2, 3)");
        Engine.Run(3);
        Saw("EnemyCover: Instantiate EnemyCover(Clone) at (0, 0, 0)");
        Engine.Run(13.875f);
        NotSaw("Spawner0: Destroy");
        Engine.Frame();
        Saw("Spawner0: Destroy");
        Assert.Equal(3, Engine.Log.Count(l => l.Contains("Instantiate")));

        Engine.Reset();
        // In mode 7 with insTime 1, the templates are tagged and deactivated, and 8 tagged objects
        // are expected after 20 seconds, including terrorists.
        PlayerPrefs.SetInt("Enemy", 7);
        spawner = New<Spawner0>();
        spawner.insTime = 1;
        spawner.FinishTime = 30;
        foreach (var enemy in new[] { spawner.enemyStand, spawner.enemySeat, spawner.EnemyCover, spawner.enemyTerrorism })
        {
            enemy.tag = "Enemy";
            enemy.SetActive(false);
        }
        Engine.Frame();
        Engine.Run(20);
        Assert.Equal(8, GameObject.FindGameObjectsWithTag("Enemy").Length);
        Saw("enemyTerrorism: Instantiate enemyTerrorism(Clone) at (0, 0, 0)");

        // With the Enemy mode unset after Reset, nothing spawns and the spawner is still destroyed
        // at its FinishTime.
        Engine.Reset();
        spawner = New<Spawner0>();
        spawner.FinishTime = 5;
        Engine.Frame();
        Engine.Run(5);
        Assert.DoesNotContain(Engine.Log, l => l.Contains("Instantiate"));
        Saw("Spawner0: Destroy");
    }

    [Fact]
    public void LevelPiecesTriggerOpenAndMove()
    {
        var trigger = New<TriggerSpawner>();
        var door = New<DorrTrigger>();
        door.gameObject.AddComponent<Animator>();
        var heli = New<HelMove>();
        heli.xx = 2;
        heli.zz = -4;
        Engine.Frame();
        // Only a "Player" entry opens the next target and trigger, and the trigger then destroys
        // itself, so a second entry changes nothing.
        Enter(trigger, "Enemy");
        NotSaw("target: SetActive True");
        Enter(trigger, "Player");
        Saw("target: SetActive True", "NextTrigger: SetActive True", "TriggerSpawner: Destroy");
        Enter(trigger, "Player");
        Assert.Equal(1, Count("target: SetActive True"));

        // The door's Open button is expected to cross-fade its Animator to "MainDor".
        Click(door.Open);
        Saw("DorrTrigger: CrossFade MainDor 1");

        // With xx 2 and zz -4, one second of movement is expected to put the helicopter at x 2.25
        // and z -4.5.
        Engine.Run(1);
        Assert.Equal(2.25f, heli.transform.position.x);
        Assert.Equal(-4.5f, heli.transform.position.z);
    }

    [Fact]
    public void RpgMenuLoadsWonLevelsAndUtilityUnlocks()
    {
        // The Level9 key gates the third button, so only locknnn3 is hidden, and l2 stays locked.
        PlayerPrefs.SetInt("Level9", 3);
        var menu = New<MainMenoRPG>();
        var utility = New<Utility>();
        utility.LevelNumToUnlock = 77;
        Engine.Frame();
        Assert.Equal(7, PlayerPrefs.GetInt("Raned"));
        Saw("locknnn3: SetActive False");
        NotSaw("locknnn2: SetActive False");
        Click(menu.l2);
        NotSaw("Application: LoadLevelAsync Level77");
        Click(menu.l3);
        Saw("Application: LoadLevelAsync Level9", "load: SetActive True");

        // Continuing with false returns to the RPG menu without unlocking; with true,
        // LevelNumToUnlock (77) is stored as 3.
        utility.COntinue(false);
        Assert.Equal("MainMeRPG", Application.loadedLevelName);
        Assert.Equal(0, PlayerPrefs.GetInt("Level77"));
        utility.COntinue(true);
        Assert.Equal(3, PlayerPrefs.GetInt("Level77"));
        Application.LoadLevel("Level77");
        // Retry is expected to reload the current scene, which gives two log entries for
        // "Level77".
        utility.Retry();
        Assert.Equal(2, Count("Application: LoadLevel Level77"));

        foreach (var level in new[] { 10, 11, 12 })
            PlayerPrefs.SetInt("Level" + level, 3);
        Engine.Log.Clear();
        menu = New<MainMenoRPG>();
        Engine.Frame();
        // Buttons l1 to l6 open these scenes in order once their keys are owned.
        var scenes = new[] { "Level7", "Level77", "Level9", "Level10", "Level11", "Level12" };
        for (var i = 1; i <= 6; i++)
        {
            Click(Field<Button>(menu, "l" + i));
            Saw("Application: LoadLevelAsync " + scenes[i - 1]);
            if (i > 1)
                Saw("locknnn" + i + ": SetActive False");
        }
        Saw("loadinnnnnnn: SetActive True");
    }

    [Fact]
    public void BarbarMenuLoadsLevelsThroughLevelLoader()
    {
        // In this menu, the Level14 key gates the second button, which stores LevelNum 14 but
        // loads the shared scene "Level13".
        PlayerPrefs.SetInt("Level14", 3);
        var menu = New<MainMenoBarba>();
        var utility = New<UtilityBarbar>();
        Engine.Frame();
        Saw("locknnn2: SetActive False");
        Click(menu.l3);
        NotSaw("Application: LoadLevelAsync Level13");
        Click(menu.l2);
        Assert.Equal(14, PlayerPrefs.GetInt("LevelNum"));
        Saw("loadinnnnnnn: SetActive True", "Application: LoadLevelAsync Level13");

        // LevelLoader is expected to activate only the objects numbered by LevelNum, here Level14
        // and Bar14.
        New<LevelLoader>();
        Engine.Frame();
        Saw("Level14: SetActive True", "Bar14: SetActive True");
        NotSaw("Level13: SetActive True", "Bar15: SetActive True");

        utility.COntinue(false);
        Assert.Equal(0, PlayerPrefs.GetInt("Level15"));
        utility.COntinue(true);
        Assert.Equal(3, PlayerPrefs.GetInt("Level15"));
        Assert.Equal("MainMeBarbar", Application.loadedLevelName);
        // PauseShow stops time and shows the pause menu.
        utility.PauseShow();
        Assert.Equal(0, Time.timeScale);
        Saw("pauseMen: SetActive True");

        foreach (var level in new[] { "Level16", "Level17", "Level177" })
            PlayerPrefs.SetInt(level, 3);
        Engine.Log.Clear();
        menu = New<MainMenoBarba>();
        Engine.Frame();
        for (var i = 1; i <= 6; i++)
        {
            // LevelNum is cleared before each click so that the assertion sees the value this
            // button stored: 13 to 17 for l1 to l5, and 177 for l6.
            PlayerPrefs.SetInt("LevelNum", 0);
            Click(Field<Button>(menu, "l" + i));
            Assert.Equal(i < 6 ? 12 + i : 177, PlayerPrefs.GetInt("LevelNum"));
            if (i > 1)
                Saw("locknnn" + i + ": SetActive False");
        }
        // All six buttons load the same scene, "Level13".
        Assert.Equal(6, Count("Application: LoadLevelAsync Level13"));
    }
}
