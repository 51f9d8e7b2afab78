using System;
using GooglePlayGames;
using GooglePlayGames.BasicApi.Multiplayer;
using UnityEngine;

/// <summary>
/// The two-rider race over Play Games real-time multiplayer: finds a room (at random, with an invited
/// friend or from the invitation inbox), loads the race scene when the room connects, and there sends
/// the rider's position each frame and moves the opponent to each position received.
/// </summary>
public class CokOyuncuBaglanti : MonoBehaviour, RealTimeMultiplayerListener {
    const int YarisSahnesi = 22;
    bool yarista;
    bool basladi;
    bool yeniKonum;
    Vector3 rakipKonum;
    multiMesafe mesafe;

    public void EsBul()
    {
        PlayGamesPlatform.Instance.RealTime.CreateQuickGame(1, 1, 0, this);
    }

    public void PlaywithFriend()
    {
        PlayGamesPlatform.Instance.RealTime.CreateWithInvitationScreen(1, 1, 0, this);
    }

    public void CheckInvitation()
    {
        PlayGamesPlatform.Instance.RealTime.AcceptFromInbox(this);
    }

    public void OnRoomConnected(bool success)
    {
        // A failed room leaves the player in the menu.
        if (success)
        {
            DontDestroyOnLoad(gameObject);
            Application.LoadLevel(YarisSahnesi);
        }
    }

    // The race has no use for the room's progress or its comings and goings.
    public void OnRoomSetupProgress(float percent) { }
    public void OnLeftRoom() { }
    public void OnParticipantLeft(Participant participant) { }
    public void OnPeersConnected(string[] participantIds) { }
    public void OnPeersDisconnected(string[] participantIds) { }

    /// <summary>A message is the opponent's position: x, y and z as 4-byte floats.</summary>
    public void OnRealTimeMessageReceived(bool isReliable, string senderId, byte[] data)
    {
        rakipKonum = new Vector3(BitConverter.ToSingle(data, 0), BitConverter.ToSingle(data, 4), BitConverter.ToSingle(data, 8));
        yeniKonum = true;
    }

    void Update()
    {
        if (Application.loadedLevel != YarisSahnesi)
        {
            // Back from the race: this room is over.
            if (yarista)
            {
                Destroy(gameObject);
            }
            return;
        }
        yarista = true;
        if (!mesafe)
        {
            // The rider carries multiMesafe, which knows the opponent's bike.
            mesafe = FindObjectOfType<multiMesafe>();
            basladi = false;
        }
        Vector3 p = mesafe.transform.position;
        byte[] data = new byte[12];
        BitConverter.GetBytes(p.x).CopyTo(data, 0);
        BitConverter.GetBytes(p.y).CopyTo(data, 4);
        BitConverter.GetBytes(p.z).CopyTo(data, 8);
        PlayGamesPlatform.Instance.RealTime.SendMessageToAll(false, data);
        if (yeniKonum)
        {
            yeniKonum = false;
            mesafe.OtherPlayer.position = rakipKonum;
            // The first position received starts the countdown, which gerisay runs once.
            if (!basladi)
            {
                basladi = true;
                FindObjectOfType<gerisay>().Basla = true;
            }
        }
    }
}
