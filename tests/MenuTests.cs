/*
 * Drives the main menu (scene 0) through clicks and direct handler calls, then checks the
 * PlayerPrefs keys, labels, active objects and engine settings the inputs leave behind. Each test
 * inherits a freshly reset host from GameTest. Prefs set before Load are there for the scene's
 * first frame, and prefs set after Load are read by later clicks or frames. Some tests configure
 * the menu and then load scene 1 to show that the riding scene honours the saved setting. A click
 * that changes scene is followed by one more frame before Application.loadedLevel is read.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests : GameTest
{
    /// <summary>
    /// The menu has both TextMesh labels and UI Text labels, for example LevelNo for the clickable
    /// picker and LevelSayisi for the levelSon picker, so each kind gets its own reader.
    /// </summary>
    static string Text(string name) => Get<TextMesh>(name).text;
    static string UiText(string name) => Get<Text>(name).text;
    /// <summary>
    /// activeSelf ignores parent objects, so a child of a hidden panel can still read as on.
    /// </summary>
    static bool On(string name) => Obj(name).activeSelf;
    /// <summary>
    /// levelSon is taken from LevelKilit, the same object whose active state the UI tests read as
    /// locked or unlocked.
    /// </summary>
    static levelSon Picker => Get<levelSon>("LevelKilit");

    [Fact]
    public void MenuCamera()
    {
        Load(0);
        CameraMenu m = Get<CameraMenu>("Main Camera");
        string[] buttons = { "singleplayerr", "multiplayerr", "settingss", "shopp" };
        Vector3[] spots = { new Vector3(0, 2, 10), new Vector3(10, 2, 0), new Vector3(-10, 2, 0), new Vector3(0, 2, -10) };
        // Five clicks cycle through all four buttons and then repeat the first (j=4 gives i=0), so
        // the test also covers moving away from a spot and coming back to it.
        for (int j = 0; j < 5; j++)
        {
            int i = j % 4;
            Click(buttons[i]);
            // Five seconds is expected to let the camera settle within 0.01 of its target spot.
            Seconds(5);
            // Exactly one flag should be set: the one for the last button clicked.
            Assert.Equal(new[] { i == 0, i == 1, i == 2, i == 3 }, new[] { m.singleplayer, m.multiplayer, m.settings, m.shop });
            Assert.True(Vector3.Distance(m.transform.position, spots[i]) < 0.01f);
        }
    }

    [Fact]
    public void LevelPickerArrows()
    {
        Load(0);
        // Level3 is marked as owned before stepping, so the lock row is expected to differ only at
        // index 2, which is shown as 3/21.
        PlayerPrefs.SetInt("Level3", 1);
        string[] weather = { "Gunesli", "Gace", "Yagmurlu", "Karli" };
        // Each right arrow advances the index by one. Index i is shown as i+1 of 21 and priced at
        // i*500 (index 3 gives 1500), and it shows weather[i-1] (i=2 gives Gace).
        for (int i = 1; i <= 4; i++)
        {
            Click("LevelSag");
            Assert.Equal(i + 1 + "/21", Text("LevelNo"));
            Assert.Equal(i, Get<Basla>("Basla").Level);
            Assert.Equal("Level" + (i + 1), Get<MeshRenderer>("Basla").material.name);
            Assert.Equal(i * 500 + "", Text("LevelFiyat"));
            // For the owned index 2, at least one of Lock and LevelPara is off; for every other
            // index both are on.
            Assert.Equal(i != 2, On("Lock") && On("LevelPara"));
            // Where(On) collects every active weather object, so the assert also proves that the
            // other three are off.
            Assert.Equal(new[] { weather[i - 1] }, weather.Where(On));
        }
        // After four steps the satinAl on Lock holds index 4 and that index's price, 4*500=2000.
        Assert.Equal(4, Get<satinAl>("Lock").a);
        Assert.Equal(2000, Get<satinAl>("Lock").money);
    }

    [Fact]
    public void BuyLevel()
    {
        Load(0);
        // 800 covers the 500 for index 1 and leaves 300. That is short of the 1000 for index 2, so
        // the second purchase is refused and money stays at 300.
        PlayerPrefs.SetInt("money", 800);
        Click("LevelSag");
        Click("Lock");
        Assert.Equal(1, Pref("Level2"));
        Assert.Equal(300, Pref("money"));
        Assert.False(On("Lock"));
        Click("LevelSag");
        Click("Lock");
        Assert.Equal(0, Pref("Level3"));
        Assert.Equal(300, Pref("money"));
        Assert.True(On("Lock"));
    }

    [Fact]
    public void StartLevel()
    {
        Load(0);
        Click("LevelSag");
        // Level2 is not owned yet, so the frame after the click still shows scene 0.
        Click("Basla");
        Host.Frames(1);
        Assert.Equal(0, Application.loadedLevel);
        PlayerPrefs.SetInt("Level2", 1);
        Click("Basla");
        Host.Frames(1);
        // Index 1 loads build scene 2, and Pickers_WrapBothWays shows index 0 loading scene 1: the
        // scene is the index plus one.
        Assert.Equal(2, Application.loadedLevel);
    }

    [Fact]
    public void UiLevelPicker()
    {
        Load(0);
        Picker.Sag();
        Assert.Equal("2/21", UiText("LevelSayisi"));
        Assert.Equal("500", UiText("LevelDolar"));
        Assert.Equal("Level2", Get<RawImage>("LevelResim").texture.name);
        Assert.True(On("LevelKilit"));
        Picker.Yukle();
        Host.Frames(1);
        Assert.Equal(0, Application.loadedLevel);
        // 501 is one more than the 500 price and leaves 1 after the unlock; PriceEqualToMoney
        // shows that this picker refuses when money exactly equals the price.
        PlayerPrefs.SetInt("money", 501);
        Picker.KilitAc();
        Assert.False(On("LevelKilit"));
        Assert.Equal(1, Pref("Level2"));
        Assert.Equal(1, Pref("money"));
        Picker.Yukle();
        Host.Frames(1);
        Assert.Equal(2, Application.loadedLevel);
    }

    [Fact]
    public void RiderShop()
    {
        Load(0);
        // Adam2 costs 2000 here: buying it takes money from 5000 to 3000 and hides its price tag.
        PlayerPrefs.SetInt("money", 5000);
        Click("Adam2");
        Assert.Equal(1, Pref("adam2"));
        Assert.Equal(3000, Pref("money"));
        Assert.False(On("Adam2Dolar"));
        // Clicking an owned or free rider selects it through acilanAdam. Money is checked again
        // only after the second Adam2 click, by which point it has dropped from 3000 to 2000.
        Click("Adam1");
        Assert.Equal(1, Pref("acilanAdam"));
        Click("Adam2");
        Assert.Equal(2, Pref("acilanAdam"));
        Assert.Equal(2000, Pref("money"));
    }

    [Fact]
    public void BikeColour()
    {
        Load(0);
        // The material is read once, so every later colour change made by the buttons shows on
        // this same reference.
        Material paint = Get<PisikletSec>("RenkSag").mat;
        Assert.Equal(Color.white, paint.color);
        Click("RenkSag");
        Assert.Equal(Color.red, paint.color);
        Assert.Equal("500", Text("RenkFiyatYazi"));
        Assert.True(On("RenkFiyat"));
        PlayerPrefs.SetInt("money", 600);
        Click("RenkAl");
        Assert.Equal(1, Pref("bisikletRenk1"));
        Assert.Equal(1, Pref("secilenRenk"));
        Assert.Equal(100, Pref("money"));
        Assert.False(On("RenkFiyat"));
        // Two left clicks go from index 1 to 0 and then wrap to 4, which is yellow and priced at
        // 1500, as deger confirms.
        Click("RenkSol");
        Click("RenkSol");
        Assert.Equal(new Color(1, 1, 0), paint.color);
        Assert.Equal("1500", Text("RenkFiyatYazi"));
        Assert.True(On("RenkFiyat"));
        Assert.Equal(4, Get<AdamAl>("RenkAl").deger);
    }

    [Fact]
    public void Sound()
    {
        Load(0);
        // One click mutes the listener, saves sound=1 and greys the opposite label.
        Click("soundoff");
        Assert.Equal(0, AudioListener.volume);
        Assert.Equal(1, Pref("sound"));
        Assert.Equal(Color.gray, Get<TextMesh>("soundon").color);
        // Volume is forced back to 1 before reloading, so a 0 after the reload can only come from
        // the saved pref.
        AudioListener.volume = 1;
        Load(0);
        Assert.Equal(0, AudioListener.volume);
        Click("soundon");
        Assert.Equal(1, AudioListener.volume);
        Assert.Equal(0, Pref("sound"));
        Assert.Equal(Color.gray, Get<TextMesh>("soundoff").color);
    }

    [Fact]
    public void Music()
    {
        Load(0);
        Click("musicOff");
        Assert.False(Get<AudioSource>("Main Camera").enabled);
        Assert.Equal(1, Pref("music"));
        // The reload shows that the disabled music source follows the saved music pref rather than
        // state left over from the click.
        Load(0);
        Assert.False(Get<AudioSource>("Main Camera").enabled);
        Click("musicOn");
        Assert.True(Get<AudioSource>("Main Camera").enabled);
        Assert.Equal(0, Pref("music"));
    }

    [Fact]
    public void Quality()
    {
        Load(0);
        // With no quality pref saved the terrain starts at 20, the same value that level 0 sets.
        Assert.Equal(20, Get<Terrain>("Terrain").detailObjectDistance);
        // Each button sets the engine quality level and saves it in quality, and sets the terrain
        // detail distance: 80 for level 2, 50 for level 1, 20 for level 0.
        foreach (var (name, level, distance) in new[] { ("highh", 2, 80f), ("golgeli", 1, 50f), ("loww", 0, 20f) })
        {
            Click(name);
            Assert.Equal(level, QualitySettings.GetQualityLevel());
            Assert.Equal(level, Pref("quality"));
            Assert.Equal(distance, Get<Terrain>("Terrain").detailObjectDistance);
        }
    }

    [Fact]
    public void SteeringSensitivity()
    {
        Load(0);
        // The buttons map to sens values out of order (sensitivity is 0). The last click leaves
        // sens=2 for the riding scene.
        foreach (var (name, sens) in new[] { ("sens1", 1), ("sensitivity", 0), ("sens2", 2) })
        {
            Click(name);
            Assert.Equal(sens, Pref("sens"));
        }
        Load(1);
        Get<keyboardControls>("gameScenario").Sag();
        Seconds(1);
        // One second of right steering at rest reaches 40, which is the 20 at rest times sens 2
        // that ThrottleBrakeAndSteer also expects.
        Assert.Equal(40, Get<WheelCollider>("coll_front_wheel").steerAngle);
    }

    /// <summary>
    /// Each handler saves its kontrol value. Scene 1 then shows the right button only for 0 and the
    /// joystick only for 2, and YukariBut is hidden exactly when the joystick shows.
    /// </summary>
    [Theory, InlineData("button", 0, true, false), InlineData("accelo", 1, false, false), InlineData("joy", 2, false, true)]
    public void ControlType(string handler, int kontrol, bool buttons, bool joystick)
    {
        Load(0);
        Obj("Kontrol").SendMessage(handler);
        Assert.Equal(kontrol, Pref("kontrol"));
        // Choosing any control type also closes the panel.
        Assert.False(On("KontrolPanel"));
        Load(1);
        Assert.Equal(buttons, On("SagBut"));
        Assert.Equal(joystick, On("JoyStick"));
        Assert.Equal(!joystick, On("YukariBut"));
    }

    [Fact]
    public void Language()
    {
        Load(0);
        // Each TestGUI click moves on one language. The two French readings come nine clicks
        // apart, so the cycle length divides nine, and English sits just before French.
        Click("TestGUI");
        Assert.Equal("Un Joueur", Text("SinglePlayerYazi"));
        Click("TestGUI");
        Assert.Equal("Einzelspieler", Text("SinglePlayerYazi"));
        for (int i = 0; i < 7; i++)
            Click("TestGUI");
        Assert.Equal("Single Player", Text("SinglePlayerYazi"));
        Click("TestGUI");
        Assert.Equal("Un Joueur", Text("SinglePlayerYazi"));
    }

    [Fact]
    public void Reset()
    {
        Load(0);
        PlayerPrefs.SetInt("money", 500);
        PlayerPrefs.SetInt("Level2", 1);
        Click("LevelSag");
        // onmouse wipes money and level ownership. After the next frame the picker reads 1/21
        // again, even though LevelSag had moved it to 2/21.
        Click("onmouse");
        Assert.Equal(0, Pref("money"));
        Assert.Equal(0, Pref("Level2"));
        Host.Frames(1);
        Assert.Equal(0, Application.loadedLevel);
        Assert.Equal("1/21", Text("LevelNo"));
    }

    [Fact]
    public void Exit()
    {
        Load(0);
        // The same click both starts the exit sound and requests the quit.
        Click("exitt");
        Assert.True(Get<AudioSource>("exitt").isPlaying);
        Assert.True(Application.quitRequested);
    }

    [Fact]
    public void MoneyLabels()
    {
        // Both prefs are set before Load so that the first frame's labels read them; the drink
        // count is shown with an x prefix.
        PlayerPrefs.SetInt("money", 1234);
        PlayerPrefs.SetInt("icecek", 3);
        Load(0);
        Assert.Equal("1234", UiText("Para"));
        Assert.Equal("x3", UiText("Icecek"));
        Assert.Equal("1234", UiText("monney"));
        // Money changes here without any click and appears in both labels after one frame, so the
        // labels read money again on later frames, not only at start.
        PlayerPrefs.SetInt("money", 7);
        Host.Frames(1);
        Assert.Equal("7", UiText("Para"));
        Assert.Equal("7", UiText("monney"));
    }

    [Fact]
    public void MenuTutorial()
    {
        // Tutorial=2 starts the menu tutorial at step 16 with timeScale slowed to 0.1.
        PlayerPrefs.SetInt("Tutorial", 2);
        Load(0);
        Assert.True(On("Tutorial16"));
        Assert.Equal(0.1f, Time.timeScale);
        // Seconds divides by the current timeScale, so at 0.1 it runs ten times as many frames.
        // Step 16 still shows after 0.28 and is gone after 0.02 more, at which point time is back
        // to 1.
        Seconds(0.28f);
        Assert.True(On("Tutorial16"));
        Seconds(0.02f);
        Assert.False(On("Tutorial16"));
        Assert.True(On("Tutorial16Isaret"));
        Assert.Equal(1, Time.timeScale);
        // Each click advances Tutorial by one only from its own step: singleplayerr 2→3, LevelSag
        // 3→4, Lock 4→5. Each advance also swaps the visible panel.
        Click("singleplayerr");
        Assert.Equal(3, Pref("Tutorial"));
        Host.Frames(1);
        Assert.True(On("Tutorial17"));
        Click("LevelSag");
        Assert.Equal(4, Pref("Tutorial"));
        Assert.False(On("Tutorial17"));
        Assert.True(On("Tutorial18") && On("Lock"));
        PlayerPrefs.SetInt("money", 500);
        Click("Lock");
        Assert.Equal(5, Pref("Tutorial"));
        Assert.False(On("Tutorial18"));
        Assert.True(On("Tutorial19"));
    }

    [Fact]
    public void Pickers_WrapBothWays()
    {
        Load(0);
        // Left from index 0 wraps to index 20, which is shown as 21/21, priced at 10000 and
        // locked.
        Click("LevelSol");
        Assert.Equal("21/21", Text("LevelNo"));
        Assert.Equal(20, Get<singleSagsol>("LevelSag").sayi);
        Assert.Equal("10000", Text("LevelFiyat"));
        Assert.True(On("Lock"));
        // Right from index 20 wraps back to index 0, which shows neither a lock nor a price.
        Click("LevelSag");
        Assert.Equal("1/21", Text("LevelNo"));
        Assert.Equal(0, Get<Basla>("Basla").Level);
        Assert.False(On("Lock") || On("LevelPara"));
        // The UI picker wraps the same way in both directions and shows the Level1 image for index
        // 0.
        Picker.Sol();
        Assert.Equal("21/21", UiText("LevelSayisi"));
        Assert.Equal("10000", UiText("LevelDolar"));
        Picker.Sag();
        Assert.Equal("1/21", UiText("LevelSayisi"));
        Assert.Equal("Level1", Get<RawImage>("LevelResim").texture.name);
        // Index 0 is always open for Basla.
        Click("Basla");
        Host.Frames(1);
        Assert.Equal(1, Application.loadedLevel);
    }

    [Fact]
    public void PriceEqualToMoney_OnlySatinAlBuys()
    {
        Load(0);
        PlayerPrefs.SetInt("money", 1000);
        // Adam1 is not bought when money exactly equals its price, and money is left at 1000.
        Click("Adam1");
        Assert.Equal(0, Pref("adam1"));
        Assert.Equal(1000, Pref("money"));
        Picker.Sag();
        Picker.Sag();
        // levelSon's KilitAc also refuses index 2 when its 1000 price equals the money held.
        Picker.KilitAc();
        Assert.Equal(0, Pref("Level3"));
        Assert.True(On("LevelKilit"));
        Click("LevelSag");
        Click("LevelSag");
        // satinAl does accept 1000 for a 1000 price, which leaves 0.
        Click("Lock");
        Assert.Equal(1, Pref("Level3"));
        Assert.Equal(0, Pref("money"));
    }

    [Fact]
    public void MenuTutorial_StepsOnlyFromTheirOwnStep()
    {
        // At Tutorial=3, clicking LevelSag before singleplayerr leaves the step at 3. In
        // MenuTutorial, LevelSag advanced the step only after singleplayerr had shown step 17, and
        // LevelSol never advances it.
        PlayerPrefs.SetInt("Tutorial", 3);
        Load(0);
        Assert.False(On("Tutorial16"));
        Click("LevelSag");
        Assert.Equal(3, Pref("Tutorial"));
        Click("singleplayerr");
        Host.Frames(1);
        Assert.Equal(3, Pref("Tutorial"));
        Assert.True(On("Tutorial17"));
        Click("LevelSol");
        Assert.Equal(3, Pref("Tutorial"));
        // At Tutorial=4, singleplayerr does not show step 18; LevelSag does, one frame later.
        PlayerPrefs.SetInt("Tutorial", 4);
        Load(0);
        Click("singleplayerr");
        Host.Frames(1);
        Assert.Equal(4, Pref("Tutorial"));
        Assert.False(On("Tutorial18"));
        Click("LevelSag");
        Host.Frames(1);
        Assert.True(On("Tutorial18"));
        // With no money saved, the Lock purchase fails, so the step stays at 4 and step 19 stays
        // hidden.
        Click("Lock");
        Assert.Equal(4, Pref("Tutorial"));
        Assert.False(On("Tutorial19"));
    }
}
