/*
 * The back button hides scenaAchi through a listener that Start registers.
 */
using UnityEngine;
using UnityEngine.UI;

public class Achievements : MonoBehaviour
{
    public Button back;
    public GameObject scenaAchi;
	// Use this for initialization
	void Start ()
    {
        back.onClick.AddListener(goBack);
    }
    void goBack()
    {
        scenaAchi.SetActive(false);
    }
}
