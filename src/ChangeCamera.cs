/*
 * Each press of Change switches between the normal camera and the FPS camera. The static ONFps
 * tells other code which mode is on.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class ChangeCamera : MonoBehaviour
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
        // Setting cliccato to true means the normal view is assumed, so the first press switches
        // to FPS.
        cliccato = true;
        ONFps = false;
    }

    void FPS()
    {
        cliccato = !cliccato;
        if (cliccato )
        {
            CameraNorm.SetActive(true);
            CameraFPS.SetActive(false);
            ONFps = false;
        }
        else
        {
            CameraNorm.SetActive(false);
            CameraFPS.SetActive(true);
            // wall is turned on when entering FPS, and the other branch leaves it as it is.
            wall.SetActive(true);
            ONFps = true;
        }
        
    }
}
