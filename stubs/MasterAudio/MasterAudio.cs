// Stand-in for MasterAudio (DarkTonic.MasterAudio): no sound device; keeps the playlist state and names what would play on standard error.
using System;

namespace DarkTonic.MasterAudio
{
    public class MasterAudio
    {
        static readonly PlaylistController playlist = new PlaylistController();

        public static PlaylistController OnlyPlaylistController
        {
            get { return playlist; }
        }

        public static void PlaySound(string sType)
        {
            Console.Error.WriteLine("[MasterAudio] play " + sType);
        }

        public static void StartPlaylist(string playlistName)
        {
            playlist.PlaylistName = playlistName;
            playlist.PlaylistState = PlaylistController.PlaylistStates.Playing;
            Console.Error.WriteLine("[MasterAudio] playlist " + playlistName);
        }

        /// <summary>Stops the playlist (one-shot sounds are not kept, so nothing else plays).</summary>
        public static void StopEverything()
        {
            playlist.PlaylistState = PlaylistController.PlaylistStates.Stopped;
        }
    }

    public class PlaylistController
    {
        public enum PlaylistStates { Stopped, Playing }

        public PlaylistStates PlaylistState { get; internal set; }
        public string PlaylistName { get; internal set; }
    }
}
