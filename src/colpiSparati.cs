/*
 * Loads the saved wrong-shot count into colpino, shows it on this object's Text, and saves it back
 * each frame, so outside changes persist.
 */
using UnityEngine;
using UnityEngine.UI;

public class colpiSparati : MonoBehaviour
{
    private Text text;
    public int colpino;

    private void Awake()
    {
        text = GetComponent<Text>();
        colpino = PlayerPrefs.GetInt("colpino");
    }

    private void Update()
    {
        text.text = "Wrong Shots: " + colpino;
        PlayerPrefs.SetInt("colpino", colpino);
    }
}
