/*
 * A grenade that explodes 2.9 seconds after Awake. Boom spawns the Esplosione prefab and raises
 * distruggi. Update then deals damagePerGranata once to the player if the player is inside this
 * trigger, with the trigger callbacks tracking whether the player or an enemy is in range.
 */
using UnityEngine;

public class DamageGranata : MonoBehaviour
{
    public int damagePerGranata = 50;  
    PlayerHealth playerHealth;        
    bool playerInRange;
    bool enemyInRange;
    public GameObject Esplosione;
    /// <summary>
    /// Set by this grenade's own explosion, so only this grenade deals its damage.
    /// </summary>
    public bool distruggi;
    GameObject player;

    void Awake () {
        distruggi = false;
        player = GameObject.FindGameObjectWithTag("Player");
        playerHealth = player.GetComponent <PlayerHealth> ();
        Invoke("Boom", 2.9f);
    }

    void Boom()
    {
        Instantiate(Esplosione, transform.position, transform.rotation);
        distruggi = true;
    }

    void OnTriggerEnter (Collider other)
    {
        if(other.gameObject == player)
        {
            playerInRange = true;
        }
        if (other.gameObject.tag == "enemy")
        {
            enemyInRange = true;
        }
    }

    void OnTriggerExit (Collider other)
    {
        if(other.gameObject == player)
        {
            playerInRange = false;
        }
        if (other.gameObject.tag == "enemy")
        {
            enemyInRange = false;
        }
    }

    void Update ()
    {
        // This check runs first, so an enemy in range clears the flag before the player test.
        // While nobody is in range the flag stays raised, and a player who enters later is still
        // hit once.
        if (distruggi && enemyInRange)
        {
            distruggi = false;
        }
        if (distruggi && playerInRange)
        {
            distruggi = false;
            playerDMG();
        }
    }

    void playerDMG ()
    {
        playerHealth.TakeDamage (damagePerGranata);
    }
}
