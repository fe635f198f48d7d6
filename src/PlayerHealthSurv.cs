using UnityEngine;

/// <summary>
/// The survival scene's player health: a PlayerHealth, so grenades hurt this player too.
/// </summary>
public class PlayerHealthSurv : PlayerHealth
{
    // Full cure, bought in the survival shop.
    public void curatotale ()
    {
        currentHealth = startingHealth;
    }
}
