/*
 * Update checks saved statistics in PlayerPrefs on every frame. Each of its 16 checks pays coins
 * into CoinManager.coin once and turns on the matching marker in ok. The active marker then stops
 * that check from paying again. After the checks, every active marker is saved as an "achi" flag,
 * and Start reads those flags back. The Share and Commenta buttons only store flags; checks 12 and
 * 3 pay for them on the next frame.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Grants coins once per achievement when saved statistics reach a goal. ok needs at least 16
/// markers, indices 0 to 15. A grant is saved under "achi" and the marker's index, and Start turns
/// the saved markers on again, so a new scene load does not pay it twice.
/// </summary>
public class AchiManage : MonoBehaviour
{
    /// <summary>
    /// A marker's active state is the grant record itself: Update reads it before paying and saves
    /// it afterwards.
    /// </summary>
    public GameObject[] ok;
    public Button Share;
    public Button Commenta;
	// Use this for initialization
	void Start ()
    {
        // These listeners only set flags to 1; the coins come from the matching checks in Update.
        Share.onClick.AddListener(Condividi);
        Commenta.onClick.AddListener(CommentaGame);
        for (int i = 0; i < 16; i++)
        {
            // GetInt returns 0 for a key that was never saved, so a marker that was never earned
            // keeps the state the scene gave it.
            if (PlayerPrefs.GetInt("achi" + i) == 1)
            {
                ok[i].gameObject.SetActive(true);
            }
        }
    }

    void Condividi()
    {
        PlayerPrefs.SetInt("share", 1);
    }

    void CommentaGame()
    {
        PlayerPrefs.SetInt("commentato", 1);
    }
	// Update is called once per frame
	void Update ()
    {
        // The guard reads activeInHierarchy, so a marker blocks a repeat payment only while its
        // parents are active too. Reaching 1000 matches have already met this goal of 10, so both
        // checks 0 and 10 pay.
        if (PlayerPrefs.GetInt("npartite") >= 10 && (!ok[0].gameObject.activeInHierarchy))
        {
            CoinManager.coin += 100;
            ok[0].gameObject.SetActive(true);
        }
        if (PlayerPrefs.GetInt("nzombie") >= 1000 && (!ok[1].gameObject.activeInHierarchy))
        {
            CoinManager.coin += 100;
            ok[1].gameObject.SetActive(true);
        }
        if (PlayerPrefs.GetInt("ngranate") >= 10 && (!ok[2].gameObject.activeInHierarchy))
        {
            CoinManager.coin += 100;
            ok[2].gameObject.SetActive(true);
        }
        if (PlayerPrefs.GetInt("commentato") == 1 && (!ok[3].gameObject.activeInHierarchy))
        {
            CoinManager.coin += 100;
            ok[3].gameObject.SetActive(true);
        }
        if (PlayerPrefs.GetInt("zombunny") >= 1000 && (!ok[4].gameObject.activeInHierarchy))
        {
            CoinManager.coin += 200;
            ok[4].gameObject.SetActive(true);
        }
        if (PlayerPrefs.GetInt("zombear") >= 1000 && (!ok[5].gameObject.activeInHierarchy))
        {
            CoinManager.coin += 300;
            ok[5].gameObject.SetActive(true);
        }
        if (PlayerPrefs.GetInt("elefanti") >= 1000 && (!ok[6].gameObject.activeInHierarchy))
        {
            CoinManager.coin += 500;
            ok[6].gameObject.SetActive(true);
        }
        if (PlayerPrefs.GetInt("round") >= 10 && (!ok[7].gameObject.activeInHierarchy))
        {
            CoinManager.coin += 100;
            ok[7].gameObject.SetActive(true);
        }
        if (PlayerPrefs.GetInt("nzombievet") >= 1000 && (!ok[8].gameObject.activeInHierarchy))
        {
            CoinManager.coin += 200;
            ok[8].gameObject.SetActive(true);
        }
        // Hits and misses are summed, so 60000 hits and 40000 misses give 100000 and meet the
        // goal.
        if (PlayerPrefs.GetInt("colpiok")+ PlayerPrefs.GetInt("colpino") >= 100000 && (!ok[9].gameObject.activeInHierarchy))
        {
            CoinManager.coin += 200;
            ok[9].gameObject.SetActive(true);
        }
        if (PlayerPrefs.GetInt("npartite") >= 1000 && (!ok[10].gameObject.activeInHierarchy))
        {
            CoinManager.coin += 1000;
            ok[10].gameObject.SetActive(true);
        }
        if (PlayerPrefs.GetInt("nmedikit") >= 100 && (!ok[11].gameObject.activeInHierarchy))
        {
            CoinManager.coin += 300;
            ok[11].gameObject.SetActive(true);
        }
        if (PlayerPrefs.GetInt("share") == 1 && (!ok[12].gameObject.activeInHierarchy))
        {
            CoinManager.coin += 100;
            ok[12].gameObject.SetActive(true);
        }
        if (PlayerPrefs.GetInt("round") >= 50 && (!ok[13].gameObject.activeInHierarchy))
        {
            CoinManager.coin += 2000;
            ok[13].gameObject.SetActive(true);
        }
        if (PlayerPrefs.GetInt("ads") == 1 && (!ok[14].gameObject.activeInHierarchy))
        {
            CoinManager.coin += 300;
            ok[14].gameObject.SetActive(true);
        }
        // All three flags must equal exactly 1; a flag that was never saved reads as 0 and blocks
        // the grant.
        if (PlayerPrefs.GetInt("survival") == 1 && PlayerPrefs.GetInt("newmap") == 1 && PlayerPrefs.GetInt("upgrade") == 1 && (!ok[15].gameObject.activeInHierarchy))
        {
            CoinManager.coin += 2000;
            ok[15].gameObject.SetActive(true);
        }
        // This runs after the checks, so a marker turned on in this frame is saved in the same
        // frame. It rewrites the flag on every frame for each active marker.
        for (int i = 0; i < 16; i++)
        {
            if (ok[i].gameObject.activeSelf)
            {
                PlayerPrefs.SetInt("achi" + i, 1);
            }
        }
    }
}
