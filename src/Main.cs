using UnityEngine;

// The game's start: brings up the platform SDK, and quits when the platform says so.
public class Main : MonoBehaviour
{
    void Awake()
    {
        PlatformManger.instance.Init();
    }

    void OnQuitGameNow(string msg)
    {
        Application.Quit();
    }
}
