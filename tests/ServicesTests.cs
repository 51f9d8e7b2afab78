/*
 * Covers ads, in-app purchase, rewarded videos and Google Play real-time multiplayer through the
 * Appodeal, Unity Purchasing and Play Games APIs. Shown returns only the ad requests made during
 * one action. Pay delivers a purchase event straight to the Purchaser, and Opponent pushes an
 * opponent position through the real-time listener. Ad requests are compared as the numbers
 * recorded in Appodeal.Shown.
 */
using System;
using System.Linq;
using AppodealAds.Unity.Api;
using GooglePlayGames;
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.UI;
using Xunit;

public class ServicesTests : GameTest
{
    /// <summary>
    /// Counting before the action keeps earlier requests out of the result.
    /// </summary>
    static int[] Shown(Action a)
    {
        int n = Appodeal.Shown.Count;
        a();
        return Appodeal.Shown.Skip(n).ToArray();
    }

    static void Pay(string id) => Get<Purchaser>("Purchaser").ProcessPurchase(new PurchaseEventArgs(new Product(new ProductDefinition(id, ProductType.NonConsumable))));

    /// <summary>
    /// The x, y and z floats are packed back to back with BitConverter, and the scene is expected
    /// to place Rakip at that position.
    /// </summary>
    static void Opponent(float x, float y, float z) => PlayGamesPlatform.Instance.RealTime.Listener.OnRealTimeMessageReceived(false, "x",
        BitConverter.GetBytes(x).Concat(BitConverter.GetBytes(y)).Concat(BitConverter.GetBytes(z)).ToArray());

    [Fact]
    public void RemoveAds()
    {
        Load(0);
        // Clicking noAds alone does not set the noAds pref; the purchase callback does.
        Click("noAds");
        Assert.Equal(0, Pref("noAds"));
        Assert.Equal(new[] { 3 }, Shown(Reklam.InsterstitialGoster));
        Pay(Purchaser.ReklamKaldir);
        Assert.Equal(1, Pref("noAds"));
        // After the purchase, loading scene 1 requests no ads.
        Assert.Empty(Shown(() => Load(1)));
    }

    [Fact]
    public void Purchase_NotReadyUnpaidOtherProductKeepAds()
    {
        Host.Load(0);
        Click("noAds"); // before Purchaser.Start
        Assert.Contains("Purchaser: the store is not ready", Debug.logged);
        Host.Frames(1);
        // Once Start has run the click reaches the store, which declines the payment.
        Click("noAds");
        Assert.Contains("Purchaser: noads failed: PaymentDeclined", Debug.logged);
        // An unrelated product id leaves ads on, giving two requests in the first second of scene
        // 1.
        Pay("other");
        PlayerPrefs.SetInt("Tutorial", 2);
        Assert.Equal(new[] { 3, 3 }, Shown(() => { Load(1); Seconds(1); }));
        // Setting the pref directly turns the same load quiet.
        PlayerPrefs.SetInt("noAds", 1);
        Assert.Empty(Shown(() => { Load(1); Seconds(1); }));
    }

    [Fact]
    public void RewardedVideos()
    {
        Load(0);
        // Each video makes request 128 and adds its own reward: 250 money, then 3 drinks, then 3
        // Slow. Prefs persist through the loop, so earlier rewards stay in the later tuples.
        foreach (var (b, m, i, s) in new[] { ("Video250", 250, 0, 0), ("VideoIcecek", 250, 3, 0), ("VideoSlow", 250, 3, 3) })
        {
            Assert.Equal(new[] { 128 }, Shown(() => Click(b)));
            Assert.Equal((m, i, s), (Pref("money"), Pref("icecek"), Pref("Slow")));
        }
    }

    [Fact]
    public void Rewards_LevelButtonsRestart()
    {
        Load(1);
        Transform bike = Obj("Bisiklet").transform;
        GameObject panel = Obj("IcecekPanel"), crash = Obj("ReklamPan");
        panel.SetActive(true);
        bike.position = new Vector3(0, 1, 50);
        // Dene grants 2 drinks, closes the drink panels and sends the bike to z 0. Video2Icecek
        // then grants 2 more, making x4.
        Assert.Equal(new[] { 128 }, Shown(Get<heyzapp>("Dene").Dene));
        Assert.Equal((2, "x2", 0f), (Pref("icecek"), Get<Text>("IcecekSayisi").text, bike.position.z));
        Assert.False(panel.activeSelf || Obj("IcecekKutu").activeSelf);
        bike.position = new Vector3(0, 1, 50);
        Assert.Equal(new[] { 128 }, Shown(Get<heyzapp>("Video2Icecek").OnMouseDown));
        Assert.Equal((4, "x4", 0f), (Pref("icecek"), Get<Text>("IcecekSayisi").text, bike.position.z));
        Trigger("Checkpoint2");
        crash.SetActive(true);
        // After Checkpoint2, ChecktenBasla returns the bike to z 200 and closes ReklamPan. Back
        // clears the checkpoint and returns the bike to z 0.
        Assert.Equal(new[] { 128 }, Shown(Get<heyzapp>("ChecktenBasla").ChecktenBasla));
        Assert.Equal((200f, false), (bike.position.z, crash.activeSelf));
        crash.SetActive(true);
        Get<heyzapp>("Back").Back();
        Assert.Equal((0, 0f, false), (Pref("check"), bike.position.z, crash.activeSelf));
    }

    [Fact]
    public void Rewards_TutorialBonusAndClose()
    {
        PlayerPrefs.SetInt("TutCheck", 10); // resume at step 11, before the bonus panel
        Load(23);
        Trigger("Tetik2");
        Get<heyzapp>("Bonus").Kapat();
        // After Kapat the countdown component comes back on between 2.9 and 3 seconds, and the
        // test switches to step 15.
        Seconds(2.9f);
        Assert.False(Get<gerisay>("Canvas").enabled);
        Seconds(0.1f);
        Assert.True(Get<gerisay>("Canvas").enabled && Obj("Tutorial15").activeSelf && !Obj("Tutorial13").activeSelf);
        Load(23);
        Trigger("Tetik2");
        Click("Bonus");
        Assert.Equal((3, 3, 1, "x3", "x3"), (Pref("Slow"), Pref("icecek"), Pref("Step13"), Get<Text>("SlowSayisi").text, Get<Text>("IcecekSayisi").text));
        Assert.True(Get<gerisay>("Canvas").enabled && Obj("Tutorial15").activeSelf && !Obj("Tutorial13").activeSelf);
    }

    [Fact]
    public void Multiplayer()
    {
        Load(0);
        var room = Get<CokOyuncuBaglanti>("CokOyuncu");
        // quickMatch requests a quick game. The connected room loads scene 22 and keeps the same
        // CokOyuncuBaglanti object.
        Click("quickMatch");
        Assert.Equal("CreateQuickGame", PlayGamesPlatform.Instance.RealTime.LastRequest);
        Host.Frames(1);
        Assert.Equal(22, Application.loadedLevel);
        Assert.Same(room, Get<CokOyuncuBaglanti>("CokOyuncu"));
        Opponent(0, 0.5f, -7.5f);
        Host.Frames(1);
        // An opponent behind the player at z -7.5 ranks the player 1st and shows 7. as the
        // distance; the other test puts one ahead at z 12 and gets 2st.
        Assert.Equal(new Vector3(0, 0.5f, -7.5f), Obj("Rakip").transform.position);
        Assert.Equal("1st :7.m", Get<Text>("Sira").text);
        Seconds(1);
        Assert.Equal("4", Get<Text>("GeriSay").text);
    }

    [Fact]
    public void Multiplayer_EntriesFailedRoomOneCountdownBackToMenu()
    {
        Load(0);
        // A failed room connection keeps the menu loaded.
        Get<CokOyuncuBaglanti>("CokOyuncu").OnRoomConnected(false);
        Host.Frames(1);
        Assert.Equal(0, Application.loadedLevel);
        // Each entry button sends its own request kind.
        foreach (var (b, r) in new[] { ("playWitfFriends", "CreateWithInvitationScreen"), ("invations", "AcceptFromInbox"), ("quickMatch", "CreateQuickGame") })
        {
            Click(b);
            Assert.Equal(r, PlayGamesPlatform.Instance.RealTime.LastRequest);
        }
        var room = Get<CokOyuncuBaglanti>("CokOyuncu");
        Host.Frames(1);
        Opponent(0, 0.5f, 10);
        Host.Frames(1);
        Opponent(0, 0.5f, 12);
        Seconds(2);
        // Two opponent messages still leave a single countdown: after two seconds a is 3.
        Assert.Equal((3, "2st :12.m"), (Get<gerisay>("Canvas").a, Get<Text>("Sira").text));
        Get<resettt>("Pause").MainMenu();
        Host.Frames(1);
        // MainMenu destroys the room object.
        Assert.False(room);
    }
}
