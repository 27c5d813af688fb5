/*
 * Tests for the racing game's screens, each driving one component through the test scene. Each
 * test seeds SecurePlayerPrefs, creates the component with New, and runs a frame so that its Start
 * runs. It then calls the component's handlers, clicks its buttons or presses keys. Finally it
 * checks the stored ints and the expected entries in the engine's call log, such as "Lock[3]:
 * SetActive False". Balances live under "AllScore", and a bought car or level is stored as 3 under
 * its own key.
 */
using SecPlayerPrefs;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>The racing game's screens, each from its Start.</summary>
public class RacingTests : Scene
{
    /// <summary>
    /// Reads back an int through SecurePlayerPrefs, the same store the tests seed, so assertions
    /// see exactly what the components wrote.
    /// </summary>
    static int Saved(string key)
    {
        return SecurePlayerPrefs.GetInt(key);
    }

    [Fact]
    public void CarPickerBuysRefusesAndSelects()
    {
        // Seeds a balance of 500 with car 3 already owned, so Start should unlock only that car
        // and show the balance.
        SecurePlayerPrefs.SetInt("AllScore", 500);
        SecurePlayerPrefs.SetInt("Car3", 3);
        var car = New<Car>();
        Engine.Frame();
        Saw("Lock[3]: SetActive False", "ScoreTXT: text 500");
        NotSaw("Lock[5]: SetActive False");

        // SetVal(500) makes car 5 cost the whole balance: buying it should leave 0 and mark Car5
        // as 3.
        car.SetVal(500);
        car.CarSelectClick(5);
        Saw("Lock[5]: SetActive False", "ScoreTXT: text 0");
        Assert.Equal(0, Saved("AllScore"));
        Assert.Equal(3, Saved("Car5"));

        // With the balance now 0, a price of 100 is unaffordable: the error clip plays, the money
        // panel opens, and Car6 stays unbought.
        car.SetVal(100);
        car.CarSelectClick(6);
        Saw("source: Play clip", "Mony: SetActive True");
        Assert.Equal(0, Saved("Car6"));

        // Clicking a car already owned selects it instead of buying it: CarID is saved and the
        // picker gives way to the level panel.
        car.CarSelectClick(5);
        Assert.Equal(5, Saved("CarID"));
        Saw("Car: SetActive False", "LevelName: SetActive True");
    }

    [Fact]
    public void CarPickerCarZeroBayEscapeAndErrorSound()
    {
        // The AudioSource on an object named "Error" must exist before the frame, because Start is
        // expected to take its clip.
        var error = New<AudioSource>("Error");
        var car = New<Car>();
        Engine.Frame();
        Assert.Same(car.clip, error.clip);

        car.SetVal(100);
        // No balance is seeded yet, so the bay purchase at price 100 is refused and the picker
        // stays open.
        car.CarSelectClickBay(4);
        Saw("Mony: SetActive True");
        NotSaw("Car: SetActive False");

        // Once car 4 is owned, the bay button selects it without charging, and the balance stays
        // at 100.
        SecurePlayerPrefs.SetInt("AllScore", 100);
        SecurePlayerPrefs.SetInt("Car4", 3);
        car.CarSelectClickBay(4);
        Assert.Equal(4, Saved("CarID"));
        Assert.Equal(100, Saved("AllScore"));
        Saw("Car: SetActive False", "LevelName: SetActive True");

        // Car 0 needs no purchase: selecting it saves CarID 0 and marks Car0 as owned, with no
        // change to the balance.
        car.CarSelectClick(0);
        Assert.Equal(0, Saved("CarID"));
        Assert.Equal(3, Saved("Car0"));
        Assert.Equal(100, Saved("AllScore"));

        // Selection hid the picker, so it is reactivated before Escape is pressed; Escape should
        // then hide it and show the main menu.
        car.gameObject.SetActive(true);
        Engine.Press(KeyCode.Escape);
        Saw("MainMenuOBJ: SetActive True");
        Assert.False(car.gameObject.activeSelf);
    }

    [Fact]
    public void ShopCarPickerLoadsOwnedCarsAndShopsTheRest()
    {
        // The shop reads ownership from "CarPayed" keys, not the "Car" keys the other picker uses.
        SecurePlayerPrefs.SetInt("CarPayed12", 3);
        New<AudioSource>("Error");
        var shop = New<CarBaye>();
        shop.LevelName = "Race";
        Engine.Frame();
        Saw("Lock[12]: SetActive False");
        NotSaw("Lock[9]: SetActive False");

        // An owned car is selected and the race scene named by LevelName is loaded.
        shop.CarSelectClick(12);
        Assert.Equal(12, Saved("CarID"));
        Assert.Equal("Race", Application.loadedLevelName);

        // An unowned car leaves CarID at 12 and sends the player to the "ShopPay" scene.
        shop.CarSelectClick(9);
        Assert.Equal(12, Saved("CarID"));
        Assert.Equal("ShopPay", Application.loadedLevelName);
    }

    [Fact]
    public void CarButtonsEachBuyThenChooseTheirCar()
    {
        SecurePlayerPrefs.SetInt("AllScore", 1000);
        var picker = New<CarSe>();
        picker.gameObject.AddComponent<AudioSource>();
        picker.LevelName = "Race";
        // Reflection sets the price fields v0 to v12 to 1 through 13, so each car has a known,
        // distinct price.
        for (var i = 0; i <= 12; i++)
            typeof(CarSe).GetField("v" + i).SetValue(picker, i + 1);
        Engine.Frame();
        for (var i = 0; i <= 12; i++)
        {
            Click(Field<Button>(picker, "c" + i));
            Assert.Equal(3, Saved("Car" + i));
            Saw("l" + i + ": SetActive False");
        }
        // The thirteen purchases cost 1+2+...+13 = 91, leaving 909 of the 1000.
        Assert.Equal(1000 - 91, Saved("AllScore"));
        for (var i = 0; i <= 12; i++)
        {
            // A different scene is loaded before each click, so the loadedLevelName check proves
            // this click loaded "Race".
            Application.LoadLevel("Menu");
            Click(Field<Button>(picker, "c" + i));
            Assert.Equal(i, Saved("CarID"));
            Assert.Equal("Race", Application.loadedLevelName);
        }
    }

    [Fact]
    public void CarButtonsShortBalanceAndEKey()
    {
        SecurePlayerPrefs.SetInt("AllScore", 5);
        var picker = New<CarSe>();
        // A price of 10 against a balance of 5 must be refused, with nothing stored and the
        // balance untouched.
        picker.v2 = 10;
        Engine.Frame();
        Click(picker.c2);
        Assert.Equal(0, Saved("Car2"));
        Assert.Equal(5, Saved("AllScore"));

        // E is expected to show 305 on the label without changing the stored balance.
        Engine.Press(KeyCode.E);
        Saw("ScoreTXT: text 305");
        Assert.Equal(5, Saved("AllScore"));
    }

    [Fact]
    public void LevelPickerBuysRefusesChoosesAndWipes()
    {
        SecurePlayerPrefs.SetInt("AllScore", 200);
        // Level 4 is pre-owned and 200 points are seeded; level 2 then costs exactly 200.
        SecurePlayerPrefs.SetInt("Level4", 3);
        New<AudioSource>("Error");
        var level = New<Level>();
        Engine.Frame();
        Saw("Lock[4]: SetActive False", "ScoreTXT: text 200");

        level.SetVal(200);
        level.CarSelectClick(2);
        Assert.Equal(0, Saved("AllScore"));
        Assert.Equal(3, Saved("Level2"));
        Saw("Lock[2]: SetActive False");

        // Level 3 is refused with a balance of 0; this picker plays its own AudioSource rather
        // than a named one.
        level.CarSelectClick(3);
        Saw("AudioSource: Play clip", "Mony: SetActive True");
        Assert.Equal(0, Saved("Level3"));

        // The name set here is stored under "LevelTXT" when an owned level is chosen, along with
        // its index under "LevelName".
        level.SetLevelName("Desert");
        level.CarSelectClick(4);
        Assert.Equal(4, Saved("LevelName"));
        Assert.Equal("Desert", SecurePlayerPrefs.GetString("LevelTXT"));
        Saw("UpgradeMen: SetActive True", "Level: SetActive False");

        level.gameObject.SetActive(true);
        // With the picker shown again, E clears Level4 and stores 700, while the label is expected
        // to read 300.
        Engine.Press(KeyCode.E);
        Assert.Equal(0, Saved("Level4"));
        Assert.Equal(700, Saved("AllScore"));
        Saw("ScoreTXT: text 300");

        // Level 0 needs no purchase; it is chosen directly, and LevelTXT keeps the name stored
        // earlier.
        level.CarSelectClick(0);
        Assert.Equal(0, Saved("LevelName"));
        Assert.Equal("Desert", SecurePlayerPrefs.GetString("LevelTXT"));
    }

    [Fact]
    public void LevelSelectButtonsEachBuyThenOpenTheirLevel()
    {
        SecurePlayerPrefs.SetInt("AllScore", 100);
        var select = New<LevelSelect>();
        select.gameObject.AddComponent<AudioSource>();
        // The prices v0 to v7 become 1 through 8, then v7 is raised to 100.
        for (var i = 0; i <= 7; i++)
            typeof(LevelSelect).GetField("v" + i).SetValue(select, i + 1);
        select.v7 = 100;
        Engine.Frame();
        for (var i = 0; i <= 6; i++)
        {
            Click(Field<Button>(select, "c" + i));
            Assert.Equal(3, Saved("Level" + i));
            Saw("l" + i + ": SetActive False");
        }
        // Levels 0 to 6 cost 1+2+...+7 = 28, leaving 72, which is too little for level 7 at 100.
        Assert.Equal(100 - 28, Saved("AllScore"));
        Click(select.c7);
        Assert.Equal(0, Saved("Level7"));
        // Each owned button saves its index as LevelID and loads the "LevelSelect" scene; the
        // reload beforehand keeps each check independent.
        for (var i = 0; i <= 6; i++)
        {
            Application.LoadLevel("Menu");
            Click(Field<Button>(select, "c" + i));
            Assert.Equal(i, Saved("LevelID"));
            Assert.Equal("LevelSelect", Application.loadedLevelName);
        }
    }

    [Fact]
    public void UpgradeBuysEachPartForEachCar()
    {
        // Every car ID from 0 to 7 is run in a fresh engine, because upgrade keys are built as
        // "Car" + id + part name.
        for (var id = 0; id <= 7; id++)
        {
            Engine.Reset();
            SecurePlayerPrefs.SetInt("CarID", id);
            SecurePlayerPrefs.SetInt("AllScore", 400);
            SecurePlayerPrefs.SetInt("Car" + id + "Speed", 7);
            var upgrade = New<Upgrade>();
            // pnnnn = 100 sets the price each part upgrade is expected to cost.
            upgrade.pnnnn = 100;
            Engine.Frame();
            Saw("ScoreTXT: text 400", "tCon: text 7");
            Click(upgrade.bEngine);
            Click(upgrade.bSuspension);
            Click(upgrade.bFual);
            Click(upgrade.bSpeed);
            // Three paid upgrades take 400 down to 100; the speed button is expected to change
            // neither Speed, which stays at 7, nor the balance.
            Assert.Equal(100, Saved("AllScore"));
            Assert.Equal(1, Saved("Car" + id + "Engine"));
            Assert.Equal(1, Saved("Car" + id + "Sus"));
            Assert.Equal(1, Saved("Car" + id + "Fual"));
            Assert.Equal(7, Saved("Car" + id + "Speed"));
            Saw("ScoreTXT: text 100", "tEngine: text 1", "tSuspension: text 1", "tFual: text 1");

            // 100 points are not more than the price.
            Click(upgrade.bEngine);
            Assert.Equal(1, Saved("Car" + id + "Engine"));
            // The caution panel is expected only for cars 0 and 4 to 7.
            Assert.Equal(id == 0 || id >= 4, Engine.Log.Contains("Caution: SetActive True"));
        }
    }

    [Fact]
    public void UpgradeStopsAtSevenAndGResetsEveryCar()
    {
        SecurePlayerPrefs.SetInt("CarID", 5);
        SecurePlayerPrefs.SetInt("AllScore", 1000);
        // Engine starts at 6, so one purchase at price 10 reaches 7, and a second click must be
        // refused: 1000 becomes 990, not 980.
        SecurePlayerPrefs.SetInt("Car5Engine", 6);
        SecurePlayerPrefs.SetInt("Car14Fual", 4);
        var upgrade = New<Upgrade>();
        upgrade.pnnnn = 10;
        Engine.Frame();
        Click(upgrade.bEngine);
        Click(upgrade.bEngine);
        Assert.Equal(7, Saved("Car5Engine"));
        Assert.Equal(990, Saved("AllScore"));

        // G is expected to zero the part levels of every car, including car 14, which is outside
        // the 0 to 7 range tested above, while the balance is left alone.
        Engine.Press(KeyCode.G);
        Assert.Equal(0, Saved("Car5Engine"));
        Assert.Equal(0, Saved("Car14Fual"));
        Assert.Equal(990, Saved("AllScore"));
    }

    [Fact]
    public void SteeringChoiceStartsTheRace()
    {
        // The scene to load asynchronously is read from "LevelTXT".
        SecurePlayerPrefs.SetString("LevelTXT", "Desert");
        var start = New<StartGame>();
        Engine.Frame();
        start.Go();
        Saw("UpgradeMen: SetActive False", "SteerMennn: SetActive True");

        // Steering choices 1, 2 and 3 are stored and start loading; 7 is ignored and the saved
        // choice stays 2.
        start.Startnnn(2);
        Assert.Equal(2, Saved("Steer"));
        Saw("loadinnnn: SetActive True", "Application: LoadLevelAsync Desert");
        start.Startnnn(7);
        Assert.Equal(2, Saved("Steer"));
        start.Startnnn(1);
        Assert.Equal(1, Saved("Steer"));
        start.Startnnn(3);
        Assert.Equal(3, Saved("Steer"));
    }

    [Fact]
    public void ToolbarShowsPointsAndOpensPages()
    {
        SecurePlayerPrefs.SetInt("AllScore", 42);
        // StartGame is expected to load the scene named "Level" plus the saved LevelID, here
        // "Level4".
        SecurePlayerPrefs.SetInt("LevelID", 4);
        var bar = New<ToolmenueItemnnn>();
        Engine.Frame();
        Saw("Scorennnn: text 42");
        bar.Nabard("http://a.example");
        bar.Like("http://b.example");
        bar.Shop("Shop");
        bar.Back("Menu");
        bar.StartGame();
        Saw("Application: OpenURL http://a.example", "Application: OpenURL http://b.example",
            "Application: LoadLevel Shop", "Application: LoadLevel Menu", "Application: LoadLevel Level4");
    }

    [Fact]
    public void FinishShowsPointsAndContinuesOrRetries()
    {
        var manager = New<GameController>();
        // The finish screen is expected to read the score of the GameController linked as
        // ManagerOBJ.
        manager.Score = 250;
        var finish = New<Finish>();
        finish.ManagerOBJ = manager.gameObject;
        Engine.Frame();
        Saw("scoreEarned: text 250");

        // The test loads "Race1" itself, so retry must log a second load of the same scene; both
        // buttons also restore timeScale to 1 after it was set to 0.
        Application.LoadLevel("Race1");
        Time.timeScale = 0;
        Click(finish.retry);
        Assert.Equal(2, Count("Application: LoadLevel Race1"));
        Assert.Equal(1, Time.timeScale);

        Time.timeScale = 0;
        Click(finish.con);
        Assert.Equal("LevelSelect", Application.loadedLevelName);
        Assert.Equal(1, Time.timeScale);
    }

    [Fact]
    public void FuelPickupRefillsAndGoes()
    {
        var manager = New<GameController>();
        var pickup = New<Fual>();
        pickup.ManagerOBJ = manager.gameObject;
        Engine.Frame();
        // A "Car"-tagged entry is expected to leave the controller's fuel at 101 and destroy the
        // pickup; Assert.False relies on Unity's overloaded bool, which is false for a destroyed
        // object.
        Enter(pickup, "Car");
        Assert.Equal(101, manager.Fual);
        Assert.False(pickup);
        Saw("Fual: Destroy");
    }
}
