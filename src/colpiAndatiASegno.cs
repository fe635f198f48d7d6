/*
 * Loads the saved hit count into colpiok, shows it on this object's Text, and saves it back each
 * frame, so outside changes persist.
 */
using UnityEngine;
using UnityEngine.UI;

public class colpiAndatiASegno : MonoBehaviour
{
    private Text text;
    public int colpiok;

    private void Awake()
    {
        text = GetComponent<Text>();
        colpiok = PlayerPrefs.GetInt("colpiok");
    }

    private void Update()
    {
        text.text = "Hit: " + colpiok;
        PlayerPrefs.SetInt("colpiok", colpiok);
    }
}
