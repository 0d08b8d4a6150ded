/*
 * Start loads the login scene as soon as it runs. The static bPlay flag lets the intro movie play
 * at most once, because PlayMoive clears it after every call, whether or not the movie played.
 */
using UnityEngine;

public class InitGameManager : MonoBehaviour {

    public static bool bPlay = true;
	// Use this for initialization
	void Start ()
	{
        Application.LoadLevel("LoginScene");
	}

    public static void PlayMoive()
    {
        if(bPlay)
        {
            Handheld.PlayFullScreenMovie("movie.mp4", Color.black, FullScreenMovieControlMode.CancelOnInput);
        }

        bPlay = false;
    }

    public static void LoadLoginScene()
    {
        Application.LoadLevel("LoginScene");
    }

    public static bool GetPlayed()
    {
        return bPlay;
    }
}
