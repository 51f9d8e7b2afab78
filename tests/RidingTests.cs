/*
 * Exercises the riding scenes (scene 1, and scene 22 for the race) through the control script on
 * gameScenario, the bike on Bisiklet, triggers and panel buttons. It asserts the torques, angles,
 * timers, prefs and ad requests that result. Inputs are set on the host's Input before frames are
 * run, and physics results are read back from the colliders and rigidbodies. Appodeal.Shown
 * records the number passed with each ad request, so a test can count requests at scene start and
 * after finishing.
 */
using AppodealAds.Unity.Api;
using VacuumShaders.CurvedWorld.Demo;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class RidingTests : GameTest
{
    static keyboardControls Kc => Get<keyboardControls>("gameScenario");
    static TelviniaTest Bike => Get<TelviniaTest>("Bisiklet");

    [Fact]
    public void Countdown()
    {
        PlayerPrefs.SetInt("Tutorial", 2);
        Load(1);
        var g = Get<gerisay>("Canvas");
        // One request is made on the first frame and another one a second later.
        Assert.Equal(new[] { 3 }, Appodeal.Shown);
        Seconds(1);
        Assert.Equal(new[] { 3, 3 }, Appodeal.Shown);
        // Each further second swaps the countdown clip, in the order uc, iki, bir, go. After the
        // fourth swap the race has begun and the countdown panel is closed.
        foreach (AudioClip c in new[] { g.uc, g.iki, g.bir, g.go })
        {
            Seconds(1);
            Assert.Same(c, g.GetComponent<AudioSource>().clip);
        }
        Assert.True(g.Basladi);
        Assert.False(Obj("GeriSayPanel").activeSelf);
        Seconds(1);
        // A second after the countdown ends the timer reads about 1, so it did not count during
        // the countdown.
        Assert.InRange(Kc.Timer, .9f, 1.1f);
    }

    /// <summary>
    /// The text is minutes:seconds:hundredths, and minutes can run past two digits. 61.25 gives
    /// 01:01:25; 6000.0625 is 100 minutes, and its .0625 becomes 06.
    /// </summary>
    [Theory]
    [InlineData(61.25f, "01:01:25")]
    [InlineData(6000.0625f, "100:00:06")]
    public void TimerFormat(float time, string text)
    {
        Load(1);
        Kc.Timer = time;
        Host.Frames(1);
        Assert.Equal(text, Get<Text>("Zaman").text);
    }

    [Fact]
    public void Race22StartsOnceOnBaslaWithoutAdsPauseOrPay()
    {
        PlayerPrefs.SetInt("Tutorial", 2);
        Load(22);
        var g = Get<gerisay>("Canvas");
        // Two seconds in, a is still 5: on level 22 the countdown waits for Basla.
        Seconds(2);
        Assert.Equal(5, g.a);
        // Setting Basla starts the countdown and the flag is cleared by the next frame.
        g.Basla = true;
        Host.Frames(1);
        Assert.False(g.Basla);
        Seconds(5);
        Assert.Equal(0, g.a); // one tick a second: a single chain
        Assert.True(g.Basladi);
        // Level 22 requests no ads even with Tutorial=2.
        Assert.Empty(Appodeal.Shown);
        var loaded = new GameObject("Sayac").AddComponent<gerisay>(); // Basla left true at load
        loaded.gameObject.AddComponent<AudioSource>();
        loaded.te = g.te;
        Seconds(2.5f);
        Assert.Equal(3, loaded.a); // LateUpdate alone starts it on level 22
        // Pausing opens the panel but leaves timeScale at 1 on this level.
        Kc.Pausee();
        Assert.True(Obj("PausePanel").activeSelf);
        Assert.Equal(1, Time.timeScale);
        // Finishing pays nothing here but still shows the finish panel.
        Trigger("Finish");
        Assert.Equal(0, Pref("money"));
        Assert.True(Obj("BitisPanel").activeSelf);
    }

    [Fact]
    public void Ride()
    {
        Load(1);
        var body = Get<Rigidbody>("Bisiklet");
        // With Alpha2 held and Yukari pressed, the test expects full Vertical and 200 motor torque
        // on the rear wheel.
        Input.SetKey(KeyCode.Alpha2, true);
        Kc.Yukari();
        // 10 m/s forward is read as 36 km/h (10 × 3.6).
        body.velocity = new Vector3(0, 0, 10);
        Bike.coll_frontWheel.rpm = 1;
        Host.Frames(2);
        Assert.Equal(1, Get<controlHub>("gameScenario").Vertical);
        Assert.Equal(200, Bike.coll_rearWheel.motorTorque);
        Assert.Equal(36, Bike.bikeSpeed, 3);
        Assert.Equal(1500, body.addedTorque.x, 3);
        Assert.True(Get<sesControl>("Bisiklet").zincirSesi.isPlaying);
        // The Reset button returns to scene 0 within two frames.
        Input.PressButton("Reset");
        Host.Frames(2);
        Assert.Equal(0, Application.loadedLevel);
    }

    /// <summary>
    /// kontrol 0 ignores both inputs, so Horizontal is 0. Mode 1 takes the x of acceleration (.5)
    /// and mode 2 takes the Horizontal axis (-.7). YukariBut shows for modes 0 and 1.
    /// </summary>
    [Theory]
    [InlineData(0, 0f)]
    [InlineData(1, .5f)]
    [InlineData(2, -.7f)]
    public void ControlModes(int mode, float horizontal)
    {
        PlayerPrefs.SetInt("kontrol", mode);
        Input.acceleration = new Vector3(.5f, 0, 0);
        Input.SetAxis("Horizontal", -.7f);
        Load(1);
        Assert.Equal(horizontal, Get<controlHub>("gameScenario").Horizontal);
        Assert.Equal(mode == 0, Obj("SagBut").activeSelf);
        Assert.Equal(mode < 2, Obj("YukariBut").activeSelf);
        Assert.Equal(mode == 2, Obj("JoyStick").activeSelf);
    }

    [Fact]
    public void ThrottleBrakeAndSteer()
    {
        PlayerPrefs.SetInt("sens", 2);
        Load(1);
        WheelCollider f = Bike.coll_frontWheel, r = Bike.coll_rearWheel;
        Assert.Equal(1e15f, f.brakeTorque); // front held until the first throttle
        Kc.ileri();
        Host.Frames(1);
        // The first throttle drives the rear wheel at 200 and frees the front brake.
        Assert.Equal((200f, 0f), (r.motorTorque, f.brakeTorque));
        Kc.Geri();
        Kc.Sag();
        Seconds(1);
        Assert.Equal(-3, r.motorTorque, 3); // reverse at rest: 1/20 of the throttle
        Assert.Equal(40, f.steerAngle, 3); // curve 20 at rest × sens 2
        // At 10 m/s with the front wheel turning, Geri acts as a brake: no drive, and 1200 on both
        // wheels.
        Get<Rigidbody>("Bisiklet").velocity = new Vector3(0, 0, 10);
        f.rpm = 1;
        Host.Frames(1);
        Assert.Equal((0f, 1200f, 1200f), (r.motorTorque, r.brakeTorque, f.brakeTorque));
        Assert.Equal(26.32f, f.steerAngle, 2); // curve at 36 km/h × sens 2
        Kc.ileri();
        // Space keeps the rear brake on and the drive off even while the throttle is held.
        Input.SetKey(KeyCode.Space, true);
        Host.Frames(1);
        Assert.Equal((0f, 1200f), (r.motorTorque, r.brakeTorque));
        Input.SetKey(KeyCode.Space, false);
        Host.Frames(1);
        Assert.Equal((200f, 0f), (r.motorTorque, r.brakeTorque)); // throttle releases the rear brake
    }

    [Fact]
    public void StaminaAndDrink()
    {
        PlayerPrefs.SetInt("icecek", 2);
        Load(1);
        // Two seconds of throttle leave stamina at 6, and four idle seconds recover 1, which is
        // 0.25 per second. The drink then reads 8 and uses up one of the two drinks.
        Kc.ileri();
        Seconds(2);
        Assert.Equal(6, Kc.Stamia, 2);
        Kc.ileriKalk();
        Seconds(4);
        Assert.Equal(7, Kc.Stamia, 2);
        Kc.icecek();
        Assert.Equal(8, Kc.Stamia);
        Assert.Equal("x1", Get<Text>("IcecekSayisi").text);
    }

    [Fact]
    public void EmptyStaminaCutsThrottleAndNoDrinkLeft()
    {
        Load(1);
        Kc.ileri();
        // After 8.5 s of throttle stamina is empty: the drive is cut and the warning sound plays.
        Seconds(8.5f);
        Assert.Equal(0, Get<controlHub>("gameScenario").Vertical);
        Assert.Equal(0, Bike.coll_rearWheel.motorTorque);
        Assert.True(Get<AudioSource>("UyariSesi").isPlaying);
        float s = Kc.Stamia;
        // With no drinks saved the drink does nothing and the label reads x0.
        Kc.icecek();
        Assert.Equal((s, "x0"), (Kc.Stamia, Get<Text>("IcecekSayisi").text));
    }

    [Fact]
    public void CrashAndContinue()
    {
        Load(1);
        // Checkpoint1 is passed first, so continuing puts the bike at z 100.
        Trigger("Checkpoint1");
        // The crash spawns the rider clone, hides Driver and opens ReklamPan. ChecktenBasla undoes
        // all three after a frame.
        Trigger("CarpmaAliglaayci");
        Host.Frames(1);
        Assert.NotNull(GameObject.Find("adam3-(Clone)"));
        Assert.False(Obj("Driver").activeSelf);
        Assert.True(Obj("ReklamPan").activeSelf);
        Get<heyzapp>("ChecktenBasla").ChecktenBasla();
        Host.Frames(1);
        Assert.Equal(new Vector3(0, .5f, 100), Bike.transform.position);
        Assert.Null(GameObject.Find("adam3-(Clone)"));
        Assert.True(Obj("Driver").activeSelf);
        Assert.False(Obj("ReklamPan").activeSelf);
    }

    [Fact]
    public void CrashByAngleOnGroundThenBackAndL()
    {
        Load(1);
        Transform b = Bike.transform;
        // Tipped 90° with the front wheel off the ground, the bike does not count as crashed.
        b.rotation = Quaternion.Euler(0, 0, 90);
        Host.Frames(1);
        Assert.False(Bike.crashed); // front wheel off the ground
        // Low at y .2 and tipped 70°, it crashes, which disables the controls and the main camera.
        b.position = new Vector3(0, .2f, 0);
        b.rotation = Quaternion.Euler(0, 0, 70);
        Host.Frames(1);
        Assert.True(Bike.crashed);
        Assert.False(Kc.enabled);
        Assert.False(Obj("Main Camera").activeSelf);
        Trigger("Checkpoint2");
        // Back clears the checkpoint, returns the bike to (0, .5, 0) and restores the controls and
        // camera.
        Get<heyzapp>("Back").Back();
        Host.Frames(1);
        Assert.Equal(0, Pref("check"));
        Assert.Equal(new Vector3(0, .5f, 0), b.position);
        Assert.True(Kc.enabled && Obj("Main Camera").activeSelf && !Bike.crashed);
        Trigger("Checkpoint2");
        // Holding L after Checkpoint2 jumps the bike to z 200 and refills stamina from 1 to 8.
        b.position = new Vector3(5, .5f, 50);
        Kc.Stamia = 1;
        Input.SetKey(KeyCode.L, true);
        Host.Frames(2);
        Assert.Equal(new Vector3(0, .5f, 200), b.position);
        Assert.Equal(8, Kc.Stamia);
    }

    [Fact]
    public void Pause()
    {
        Load(1);
        Seconds(6);
        var p = Get<resettt>("Pause");
        Kc.Pausee();
        float time = Kc.Timer;
        // Nine paused frames leave the timer unchanged.
        Host.Frames(9);
        Assert.True(Obj("PausePanel").activeSelf);
        Assert.Equal(time, Kc.Timer);
        p.Play();
        Host.Frames(1);
        Assert.False(Obj("PausePanel").activeSelf);
        Assert.True(Kc.Timer > time);
        Trigger("Checkpoint1");
        Kc.Pausee();
        // PlayerRes clears the checkpoint and the timer and restores timeScale to 1.
        p.PlayerRes();
        Assert.Equal((0, 0f, 1f), (Pref("check"), Kc.Timer, Time.timeScale));
        var bike = Obj("Bisiklet");
        // Reserr destroys the bike by the next frame; a destroyed Unity object compares as false.
        p.Reserr();
        Host.Frames(1);
        Assert.False(bike);
        p = Get<resettt>("Pause");
        p.MainMenu();
        // Zeroing timeScale before the second call lets the assert detect whether that call resets
        // it.
        Time.timeScale = 0;
        p.MainMenu();
        Assert.Equal(0, Time.timeScale); // second call ignored
        Host.Frames(1);
        Assert.Equal(0, Application.loadedLevel);
    }

    [Fact]
    public void Finish()
    {
        Load(1);
        // 59.5 s pays 300, is shown as 00:59:50 and is reported as 59500.
        Kc.Timer = 59.5f;
        Trigger("Finish");
        Assert.Equal(300, Pref("money"));
        Assert.Equal("00:59:50", Get<Text>("BitisZaman").text);
        Assert.False(Kc.Baslaaa);
        Assert.False(Obj("CarpmaAliglaayci").activeSelf);
        Assert.True(Obj("BitisPanel").activeSelf);
        Assert.Contains("Social.ReportScore 59500 to Level1", Debug.logged);
        Seconds(1);
        // A second finish trigger a second later pays nothing more.
        Trigger("Finish");
        Seconds(1);
        Assert.Equal(new[] { 3, 3 }, Appodeal.Shown);
        Assert.Equal(300, Pref("money"));
    }

    [Fact]
    public void FinishBandsAreStrict()
    {
        Load(1);
        // Exactly 60 s falls outside the 300 band and pays 200, so that band ends strictly below
        // 60.
        Kc.Timer = 60;
        Trigger("Finish");
        Assert.Equal(200, Pref("money"));
        // finisSifirla lets Finish trigger again.
        Get<resettt>("Pause").finisSifirla();
        // The second finish at 90.75 s is accepted: the Dollar label reads 300 and the score is
        // reported as 90750.
        Kc.Timer = 90.75f;
        Trigger("Finish");
        Assert.Equal("300", Get<Text>("Dollar").text);
        Assert.Equal("01:30:75", Get<Text>("BitisZaman").text);
        Assert.Contains("Social.ReportScore 90750 to Level1", Debug.logged);
    }

    [Fact]
    public void OtherBikes()
    {
        Load(1);
        Input.SetKey(KeyCode.W, true);
        Input.SetKey(KeyCode.A, true);
        Get<Rigidbody>("JointKadro").velocity = new Vector3(0, 0, 10);
        Input.SetAxis("Horizontal", -1);
        Input.SetAxis("Vertical", .5f);
        Seconds(1);
        // With W, A and both axes set, the joint bike's rear wheel gets about 1000 of torque about
        // y and its steering joint turns positive.
        Assert.Equal(1000, Get<Rigidbody>("JointArkaTeker").addedTorque.y, 0);
        Assert.True(Get<ConfigurableJoint>("JointDireksiyon").targetRotation.z > 0);
        Assert.Equal(15, Get<bike>("JointBike").jointdeger, 2); // eases 30 → 3 at 15/s
        Assert.Equal(100, Get<Rigidbody>("JointOnTeker1").maxAngularVelocity); // the driven front wheel
        // Horizontal -1 steers the axis bike's front wheel to -30, and Vertical .5 gives its rear
        // wheel 50 motor torque.
        Assert.Equal(-30, Get<WheelCollider>("AxisOnTeker").steerAngle);
        Assert.Equal(50, Get<WheelCollider>("AxisArkaTeker").motorTorque);
    }

    [Fact]
    public void SceneryAndHelpers()
    {
        Load(1);
        Transform b = Bike.transform;
        b.position = new Vector3(3, 1, 7);
        Get<ComNoktasi>("Agirlik").Com.localPosition = Vector3.up;
        // Holding the left mouse button with Mouse X at 2 for half a second moves KameraPan to x
        // -50.
        Input.SetMouseButton(0, true);
        Input.SetAxis("Mouse X", 2);
        Seconds(.5f);
        Assert.Equal(b.position, Obj("Main Camera").transform.position);
        Assert.Equal(Vector3.up, Get<Rigidbody>("Agirlik").centerOfMass);
        Assert.Equal(-50, Obj("KameraPan").transform.position.x, 3);
        // Over the same half second Gezegen turns to 5.2°.
        Assert.Equal(5.2f, Obj("Gezegen").transform.localEulerAngles.y, 2);
        var e = Get<ileriGeri>("Engel");
        Assert.Equal(Obj("EngelB").transform.position, e.transform.position);
        Assert.True(e.İleri);
        // Five more frames are enough for the obstacle to reverse direction.
        Host.Frames(5);
        Assert.False(e.İleri);
        Assert.Equal(new Vector3(0, 0, 500), CW_Demo_ClassicRunner_ChunkController.get.GetLastChunkPosition());
        // Restarter ignores a 2D collider other than Oyuncu2D; Oyuncu2D makes it destroy the bike
        // by the next frame.
        Obj("Restarter").SendMessage("OnTriggerEnter2D", Get<Collider2D>("Kutu2D"));
        Host.Frames(1);
        Assert.True(b);
        Obj("Restarter").SendMessage("OnTriggerEnter2D", Get<Collider2D>("Oyuncu2D"));
        Host.Frames(1);
        Assert.False(b);
    }
}
