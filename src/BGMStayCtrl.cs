/*
 * Starts the MasterAudio playlist named by MusicName a tenth of a second after Start, unless that
 * same playlist is already playing.
 */
using UnityEngine;
using UnityEngine.UI;

public class BGMStayCtrl : MonoBehaviour {
    public string MusicName = "Cover";

	void Start () {
        Invoke("PlayBGM", 0.1f);
    }

    void PlayBGM() {
        if (DarkTonic.MasterAudio.MasterAudio.OnlyPlaylistController.PlaylistState !=
                DarkTonic.MasterAudio.PlaylistController.PlaylistStates.Playing) {
            DarkTonic.MasterAudio.MasterAudio.StartPlaylist(MusicName);
        }

        // If another playlist is loaded, it is replaced with MusicName.
        if (DarkTonic.MasterAudio.MasterAudio.OnlyPlaylistController.PlaylistName != MusicName) {
            DarkTonic.MasterAudio.MasterAudio.StartPlaylist(MusicName);
        }
    }
}
