/*
 * This has the same toggle logic as ChangeCamera, but it keeps its own static ONFps and its own
 * cliccato state.
 */
using UnityEngine;
using UnityEngine.UI;

public class ChangeCameraInferno : MonoBehaviour
{
    public Button Change;
    public GameObject CameraNorm;
    public GameObject CameraFPS;
    public GameObject wall;
    public static bool ONFps;
    bool cliccato;
    // Use this for initialization
    void Start()
    {
        Change.onClick.AddListener(FPS);
        // Start resets ONFps to false, because a static keeps its value across instances and scene
        // loads.
        cliccato = true;
        ONFps = false;
    }

    void FPS()
    {
        cliccato = !cliccato;
        if (cliccato)
        {
            CameraNorm.SetActive(true);
            CameraFPS.SetActive(false);
            ONFps = false;
        }
        else
        {
            CameraNorm.SetActive(false);
            CameraFPS.SetActive(true);
            wall.SetActive(true);
            ONFps = true;
        }
    }
}
