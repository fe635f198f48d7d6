using UnityEngine;
using Xunit;

public class GrenadeTests : SceneTest
{
    PlayerHealth health;
    DamageGranata grenade;
    Collider playerCollider;

    // A grenade at the player's feet; Frame(1) wakes it, so it explodes at 3.9 s.
    void Scene()
    {
        GameObject player = new GameObject("player") { tag = "Player" };
        health = player.AddComponent<PlayerHealthSurv>();
        grenade = Add<DamageGranata>("granata");
        grenade.Esplosione = Objects(1, false)[0];
        grenade.Esplosione.tag = "esplosione";
        Engine.Frame(1);
        playerCollider = player.AddComponent<Collider>();
        grenade.gameObject.SendMessage("OnTriggerEnter", playerCollider);
    }

    [Fact]
    public void ExplosionAfterTwoPointNineSecondsHurtsThePlayerInRangeOnce()
    {
        Scene();
        Engine.Frame(2.8f);
        Assert.Null(GameObject.FindGameObjectWithTag("esplosione"));
        Assert.Equal(100, health.currentHealth);

        Engine.Frame(0.2f);
        Assert.Equal("obj0(Clone)", GameObject.FindGameObjectWithTag("esplosione").name);
        Engine.Frame(0.02f);
        Engine.Frame(0.02f);

        Assert.Equal(50, health.currentHealth);
    }

    [Fact]
    public void NoDamageWhileAnEnemyIsInRange()
    {
        Scene();
        Collider zombie = Add<Collider>("zombie");
        zombie.gameObject.tag = "enemy";
        grenade.gameObject.SendMessage("OnTriggerEnter", zombie);
        Engine.Frame(3);
        Engine.Frame(0.02f);

        Assert.NotNull(GameObject.FindGameObjectWithTag("esplosione"));
        Assert.Equal(100, health.currentHealth);
    }

    [Fact]
    public void OnlyTheGrenadeThatExplodesHurtsThePlayerEvenAsAnotherSpawns()
    {
        Scene();
        grenade.gameObject.SendMessage("OnTriggerExit", playerCollider);
        DamageGranata second = Add<DamageGranata>("granata2");
        second.Esplosione = grenade.Esplosione;
        Engine.Frame(1);
        second.gameObject.SendMessage("OnTriggerEnter", playerCollider);
        Engine.Frame(2);
        Engine.Frame(0.02f);
        Assert.Equal(100, health.currentHealth);

        Engine.Frame(0.9f);
        Add<DamageGranata>("granata3").Esplosione = grenade.Esplosione;
        Engine.Frame(0.02f);
        Assert.Equal(50, health.currentHealth);
    }
}
