/*
 * When OnClick is invoked, the application quits and the quit is logged.
 */
using UnityEngine;

public class QuiteApp : MonoBehaviour
{
    void OnClick()
    {
        Application.Quit();
        Debug.Log("Quite App");
    }
}
