// Stand-in for the Google Play Games plug-in's real-time multiplayer (a game server and sign-in
// service, not rebuilt): each matchmaking call tells its listener that the room is connected; sent
// messages go nowhere. The host (the example, a test) plays the opponent through Listener.
using GooglePlayGames.BasicApi.Multiplayer;
using UnityEngine;

namespace GooglePlayGames
{
    public class PlayGamesPlatform
    {
        public static PlayGamesPlatform Instance { get; } = new PlayGamesPlatform();
        public RealTimeMultiplayerClient RealTime { get; } = new RealTimeMultiplayerClient();
    }
}

namespace GooglePlayGames.BasicApi.Multiplayer
{
    /// <summary>A player in the room; the game reads nothing of it.</summary>
    public class Participant { }

    public interface RealTimeMultiplayerListener
    {
        void OnRoomSetupProgress(float percent);
        void OnRoomConnected(bool success);
        void OnLeftRoom();
        void OnParticipantLeft(Participant participant);
        void OnPeersConnected(string[] participantIds);
        void OnPeersDisconnected(string[] participantIds);
        void OnRealTimeMessageReceived(bool isReliable, string senderId, byte[] data);
    }

    public class RealTimeMultiplayerClient
    {
        /// <summary>For the host: the last room's listener and the matchmaking call that made the room.</summary>
        public RealTimeMultiplayerListener Listener { get; private set; }
        public string LastRequest { get; private set; }

        public void CreateQuickGame(uint minOpponents, uint maxOpponents, uint variant, RealTimeMultiplayerListener listener)
            => Connect("CreateQuickGame", listener);

        public void CreateWithInvitationScreen(uint minOpponents, uint maxOpponents, uint variant, RealTimeMultiplayerListener listener)
            => Connect("CreateWithInvitationScreen", listener);

        public void AcceptFromInbox(RealTimeMultiplayerListener listener) => Connect("AcceptFromInbox", listener);

        public void SendMessageToAll(bool reliable, byte[] data) { }

        void Connect(string request, RealTimeMultiplayerListener listener)
        {
            LastRequest = request;
            Listener = listener;
            Debug.Log("PlayGames." + request);
            listener.OnRoomConnected(true);
        }
    }
}
