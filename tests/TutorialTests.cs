/*
 * Walks the riding tutorial in scene 23 step by step and checks which TutorialN panel is showing
 * after each input. Step checks panels 1 to 15 and expects exactly the named one, or none for 0.
 * Tests set TutCheck before Load to resume mid-way: a saved value n resumes at step n+1 (4 gives
 * 5, 10 gives 11). AtCheckpoint1 confirms that the bike was moved to Checkpoint1, and Exit sends
 * the leave message for the YavasBolge zone.
 */
using UnityEngine;
using Xunit;

public class TutorialTests : GameTest
{
    static void Step(int n)
    {
        string shown = "";
        // Active names are concatenated, so two active panels can never match one expected name.
        // Objects that are not found fail the pattern and are skipped.
        for (int i = 1; i < 16; i++)
            if (Obj("Tutorial" + i) is GameObject g && g.activeSelf)
                shown += g.name;
        Assert.Equal(n > 0 ? "Tutorial" + n : "", shown);
    }

    static void AtCheckpoint1() => Assert.Equal(Obj("Checkpoint1").transform.position, Obj("Bisiklet").transform.position);

    static void Exit() => Obj("YavasBolge").SendMessage("OnTriggerExit");

    [Fact]
    public void RidingTutorial()
    {
        Load(23);
        // Step 1 appears after 145 frames and step 2 five frames later.
        Host.Frames(145);
        Step(1);
        Host.Frames(5);
        Step(2);
        Tutorial2Gas gas = Get<Tutorial2Gas>("Gaz");
        // The first press and release still leave step 2; pressing again for 1.1 s moves on to
        // step 3.
        gas.Bas(); Seconds(2); gas.Cek(); Seconds(2);
        Step(2);
        gas.Bas(); Seconds(1.1f);
        Step(3);
        keyboardControls c = Get<keyboardControls>("gameScenario");
        c.Geri(); Host.Frames(1);
        Step(4);
        c.ileri(); Seconds(3.1f);
        Step(5);
        Seconds(0.3f);
        Step(6);
        Trigger("Tetik1");
        Step(7);
        Get<Tutorial6Drink>("Icecek").Drink();
        Step(8);
        Trigger("YavasBolge");
        Step(9);
        Get<Tutorail8Drink>("YavasBolge").Ac(); Exit();
        Step(10);
        Seconds(0.3f);
        Step(11);
        Host.Frames(1);
        // At step 11 the saved TutCheck is 10, one behind the step number.
        Assert.Equal(10, Pref("TutCheck"));
        Trigger("Tetik2");
        Step(13);
        Assert.Equal(1, Pref("Tutorial"));
        Click("Bonus");
        Step(15);
        Assert.True(Get<gerisay>("Canvas").enabled);
        // The bonus grants 3 Slow and 3 drinks and marks Step13.
        Assert.Equal((3, 3, 1), (Pref("Slow"), Pref("icecek"), Pref("Step13")));
        Seconds(0.3f);
        Step(14);
        Trigger("TutorialBitis"); Host.Frames(1);
        // Finishing returns to scene 0 with Tutorial=2, where the menu tutorial opens at step 16.
        Assert.Equal((0, 2), (Application.loadedLevel, Pref("Tutorial")));
        Assert.True(Obj("Tutorial16").activeSelf);
    }

    [Fact]
    public void Tetik2_KapatClosesBonus()
    {
        PlayerPrefs.SetInt("TutCheck", 10);
        Load(23);
        Step(11);
        Trigger("Tetik2");
        Step(13);
        // Closing with Kapa hides every panel and re-enables the countdown, and it leaves Step13
        // at 0.
        Get<kapat>("BonusKapat").Kapa();
        Step(0);
        Assert.True(Get<gerisay>("Canvas").enabled);
        Assert.Equal((1, 0), (Pref("Tutorial"), Pref("Step13")));
    }

    [Fact]
    public void TutCntrl_ResumesSavedStep()
    {
        PlayerPrefs.SetInt("TutCheck", 4);
        Load(23);
        Step(5);
        Assert.Equal(0, Pref("check"));
        PlayerPrefs.SetInt("TutCheck", 5);
        Load(23);
        Step(6);
        // Resuming at step 6 sets check to 1 and places the bike at Checkpoint1; at step 5 check
        // stays 0.
        Assert.Equal(1, Pref("check"));
        AtCheckpoint1();
    }

    [Fact]
    public void Tutorail8Trigger_Zone()
    {
        PlayerPrefs.SetInt("TutCheck", 6);
        Load(23);
        Transform bike = Obj("Bisiklet").transform;
        bike.position = Vector3.zero;
        // Entering the zone before drinking keeps step 7, shows IcecekIpucu and sends the bike
        // back to Checkpoint1.
        Trigger("YavasBolge");
        Step(7);
        Assert.True(Obj("IcecekIpucu").activeSelf);
        AtCheckpoint1();
        Get<Tutorial6Drink>("Icecek").Drink(); Host.Frames(1);
        Trigger("YavasBolge"); Host.Frames(1);
        Step(9);
        Tutorail8Drink d8 = Get<Tutorail8Drink>("YavasBolge");
        // once becomes true only on leaving the zone. A leave without Ac keeps step 9, shows
        // YavasIpucu and sends the bike back.
        Assert.False(d8.once);
        bike.position = Vector3.zero;
        Exit();
        Step(9);
        Assert.True(d8.once);
        Assert.True(Obj("YavasIpucu").activeSelf);
        AtCheckpoint1();
        d8.Ac(); Exit();
        Step(10);
    }

    [Fact]
    public void Tutorial5Trigger_OutOfOrder()
    {
        Load(23);
        GameObject t = Obj("Tetik1");
        // With check at 2 out of order, Tetik1 resets check to 0, a different Tetik1 object is
        // found afterwards and step 1 shows. From step 7 the same trigger leaves the object in
        // place.
        PlayerPrefs.SetInt("check", 2);
        Trigger("Tetik1"); Host.Frames(1);
        Assert.Equal(0, Pref("check"));
        Assert.NotSame(t, Obj("Tetik1"));
        Step(1);
        PlayerPrefs.SetInt("TutCheck", 6);
        Load(23);
        t = Obj("Tetik1");
        Trigger("Tetik1"); Host.Frames(1);
        Assert.Same(t, Obj("Tetik1"));
        Step(7);
    }

    [Fact]
    public void Tutorail15_Start()
    {
        PlayerPrefs.SetInt("TutCheck", 10);
        PlayerPrefs.SetInt("Tutorial", 2);
        Load(23);
        // With Tutorial=2 the tutorial root is hidden and the countdown runs at normal speed. With
        // Tutorial=1 and Step13=1 the tutorial opens at step 14.
        Assert.False(Obj("Tutorial").activeSelf);
        Assert.True(Get<gerisay>("Canvas").enabled);
        Assert.Equal(1f, Time.timeScale);
        PlayerPrefs.SetInt("Tutorial", 1);
        PlayerPrefs.SetInt("Step13", 1);
        Load(23);
        Assert.True(Obj("Tutorial14").activeInHierarchy);
        Assert.True(Get<gerisay>("Canvas").enabled);
    }
}
