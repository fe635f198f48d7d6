/*
 * A survival-mode shop spends CoinManager.coin on one-time unlocks (weapon upgrade, health
 * upgrade, new map, survival mode) and on repeatable grenade and full-heal purchases. Unlocks are
 * stored as 0/1 ints that Awake loads from PlayerPrefs and Update writes back every frame. Each
 * frame, Update also hides bought buttons and reveals the map and mode switch buttons. Static
 * fields expose purchases to other classes, and any failed purchase shows the nocoin panel.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class ShopManagerSurv : MonoBehaviour
{
    public Button Upgrade;
    public Button Health;
    public Button Granata;
    public Button fullHealth;
    public Button newMap;
    public Button survivalMod;
    public Button ChangeMap;
    public Button ChangeMod;
    public Button Nocoin;
    public Button granataUsata;
    /// <summary>
    /// These flags are set only when a purchase happens in this session; the int flags below are
    /// the ones reloaded from PlayerPrefs.
    /// </summary>
    public static bool upgrade;
    public static bool health;
    public static bool granata;
    public static bool newmap;
    public static bool survivalmod;
    public int ngranate;
    public GameObject nocoin;
    public GameObject mappaNormale;
    public GameObject mappaInferno;
    /// <summary>
    /// True means the normal map is shown; Start resets it to true whenever the scene loads.
    /// </summary>
    public static bool cambio;
    PlayerHealthSurv playerHealth;
    public GameObject player;
    /// <summary>
    /// These hold 0 or 1 and are stored under the keys "newmap", "upgrade", "health" and
    /// "survival".
    /// </summary>
    private int newmapint;
    public static int upgradeint;
    private int healthint;
    private int survivalmodint;
    public static int curaint;

    void Start()
    {
        // Awake runs before Start, so this read of "granate" replaces the count Awake loaded from
        // "granadePrefs".
        ngranate = PlayerPrefs.GetInt("granate");
        cambio = true;
        mappaNormale.SetActive(true);
        mappaInferno.SetActive(false);
        Upgrade.onClick.AddListener(UpgradeWeapon);
        Health.onClick.AddListener(Healthbuy);
        Granata.onClick.AddListener(Granadebuy);
        fullHealth.onClick.AddListener(FullHealth);
        newMap.onClick.AddListener(NewMap);
        survivalMod.onClick.AddListener(SurvivalMod);
        ChangeMap.onClick.AddListener(cambioMappa);
        ChangeMod.onClick.AddListener(cambioMod);
        Nocoin.onClick.AddListener(NoCoin);
        granataUsata.onClick.AddListener(UsoGranata);
    }

    private void Awake()
    {
        // The player object must carry a PlayerHealthSurv component, because FullHealth calls into
        // it.
        playerHealth = player.GetComponent<PlayerHealthSurv>();
        newmapint = PlayerPrefs.GetInt("newmap");
        upgradeint = PlayerPrefs.GetInt("upgrade");
        healthint = PlayerPrefs.GetInt("health");
        survivalmodint = PlayerPrefs.GetInt("survival");
        ngranate = PlayerPrefs.GetInt("granadePrefs");


    }

    void Update()
    {

        // Saving every frame keeps the stored flags equal to the in-memory ones, and the checks
        // below hide already bought items again after a reload.
        PlayerPrefs.SetInt("newmap",newmapint);
        PlayerPrefs.SetInt("upgrade", upgradeint);
        PlayerPrefs.SetInt("health", healthint);
        PlayerPrefs.SetInt("survival", survivalmodint);
        PlayerPrefs.SetInt("granadePrefs", ngranate);
        if (newmapint == 1)
        {
            newMap.gameObject.SetActive(false);
            ChangeMap.gameObject.SetActive(true);
        }
        if (upgradeint == 1)
        {
            Upgrade.gameObject.SetActive(false);
        }

        if (healthint == 1)
        {
            Health.gameObject.SetActive(false);
        }

        if (survivalmodint == 1)
        {
            survivalMod.gameObject.SetActive(false);
            ChangeMod.gameObject.SetActive(true);

        }
    }

    private void UsoGranata()
    {
        // Using a grenade with none left keeps the count at zero and changes nothing else.
        if (ngranate > 0)
        {
            ngranate = ngranate - 1;
            PlayerPrefs.SetInt("granate", ngranate);
        }
        else
        {
            ngranate = 0;
        }
        
    }

    private void UpgradeWeapon()
    {
        // This is a one-time purchase costing 1000; for example, 1500 coins leaves 500, and
        // upgradeint keeps the button hidden afterwards.
        if (CoinManager.coin >= 1000)
        {
            upgrade = true;
            upgradeint = 1;
            CoinManager.coin = CoinManager.coin - 1000;
            Upgrade.gameObject.SetActive(false);
        }
        else
        {
            // The panel stays visible until the Nocoin button runs NoCoin.
            nocoin.SetActive(true);
            StartCoroutine(wait());
        }
    }

   

    private void Healthbuy()
    {
        if (CoinManager.coin >= 1000)
        {
            CoinManager.coin = CoinManager.coin - 1000;
            health = true;
            healthint = 1;
            Health.gameObject.SetActive(false);
        }
        else
        {
            nocoin.SetActive(true);
            StartCoroutine(wait());
        }
    }

    private void Granadebuy()
    {
        if(CoinManager.coin >= 100)
        {
            CoinManager.coin = CoinManager.coin - 100;
            // This purchase can repeat: each 100 coins adds one grenade, and the new count is also
            // saved under "granate".
            ngranate = ngranate + 1;
            PlayerPrefs.SetInt("granate", ngranate);
        }
        else
        {
            nocoin.SetActive(true);
            StartCoroutine(wait());
        }
    }

    private void NoCoin()
    {
        nocoin.SetActive(false);
    }

    private IEnumerator wait()
    {
        yield return new WaitForSeconds(3);
    }

    private void FullHealth()
    {
        // With 100 or more coins but health at zero, nothing happens and no panel is shown.
        if(CoinManager.coin >= 100)
        {
            // The heal, and its 100 coins, apply only while health is above zero.
            if (playerHealth.currentHealth>0) {
                CoinManager.coin = CoinManager.coin - 100;
                // curaint records that a heal was bought, so other classes can read it.
                curaint = 1;
                playerHealth.curatotale();
            }
        }
        else
        {
            nocoin.SetActive(true);
            StartCoroutine(wait());
        }
    }

    private void NewMap()
    {
        if(CoinManager.coin >= 5000)
        {
            CoinManager.coin = CoinManager.coin - 5000;
            newmap = true;
            newmapint = 1;
            newMap.gameObject.SetActive(false);
            ChangeMap.gameObject.SetActive(true);
            // Because cambio starts true, this first toggle switches to the inferno map right
            // after the purchase.
            cambioMappa();
        }
        else
        {
            nocoin.SetActive(true);
            StartCoroutine(wait());
        }
    }

    private void SurvivalMod()
    {
        if(CoinManager.coin >= 5000)
        {
            CoinManager.coin = CoinManager.coin - 5000;
            survivalmod = true;
            survivalmodint = 1;
            survivalMod.gameObject.SetActive(false);
            ChangeMod.gameObject.SetActive(true);
        }
        else
        {
            nocoin.SetActive(true);
            StartCoroutine(wait());
        }
        
    }

    private void cambioMappa()
    {
        // Each call flips the map: true shows mappaNormale, false shows mappaInferno.
        cambio = !cambio;
        if (cambio == true)
        {
            mappaNormale.SetActive(true);
            mappaInferno.SetActive(false);
        }
        else
        {
            mappaInferno.SetActive(true);
            mappaNormale.SetActive(false);
        }
    }

    private void cambioMod()
    {
        // Changing mode leaves this shop scene and loads the "ZombieBunny" scene.
        Application.LoadLevel("ZombieBunny");
    }

}
