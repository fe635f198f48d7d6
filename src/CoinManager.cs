/*
 * Loads the saved coin total into the static coin, shows it on this object's Text, and saves it
 * back every frame, so changes made elsewhere persist.
 */
using UnityEngine;
using UnityEngine.UI;

public class CoinManager : MonoBehaviour
{
    public static int coin;

    private Text text;

    public bool Upgrade;

    private void Awake()
    {
        text = GetComponent<Text>();
        coin = PlayerPrefs.GetInt("currencyPref");
    }

    private void Update()
    {
        Upgrade = ShopManagerSurv.upgrade;
        text.text = "coin: " + coin;
        PlayerPrefs.SetInt("currencyPref", coin);
    }

}
