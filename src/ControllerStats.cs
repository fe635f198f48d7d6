/*
 * Counts games played: each time gameOver becomes active, npartite rises once and is saved, while
 * cont blocks repeats until gameOver hides again.
 */
using UnityEngine;

public class ControllerStats : MonoBehaviour
{
    public GameObject gameOver;
    public static int npartite;
    int cont = 1;

    void Start()
    {
        npartite = PlayerPrefs.GetInt("npartite");
    }

    void Update()
    {
        if (gameOver.gameObject.activeInHierarchy && cont == 1)
        {
            npartite++;

            PlayerPrefs.SetInt("npartite", npartite);

            cont = 0;
        }
        if (!gameOver.gameObject.activeInHierarchy)
        {
            cont = 1;
        }
    }
}
