/*
 * Tests build objects with a collider at a chosen x, then check damage, healing, death and blasts
 * against the stub frame clock.
 */
using UnityEngine;
using Xunit;

public class Tests
{
    /// <summary>
    /// Start is sent by hand, as the stub never calls it.
    /// </summary>
    static T Put<T>(float x) where T : Component, new()
    {
        var o = new GameObject("thing") { transform = { position = new Vector2(x, 0) } };
        o.AddComponent<Collider2D>();
        var t = o.AddComponent<T>();
        o.SendMessage("Start");
        return t;
    }

    [Fact]
    public void DamageAndHealing()
    {
        var hp = Put<HP>(0);
        hp.health = Put<SpriteRenderer>(0);
        hp.TakeDamage(2);
        // 2 damage leaves 3 of the 5 shown below, a scale of 0.6.
        Assert.Equal(new Vector3(0.6f, 1, 0), hp.health.transform.localScale);
        hp.TakeDamage(-9);
        Assert.Equal(5, hp.currentHP);
    }

    [Fact]
    public void DeathDisablesAndRemoves()
    {
        var hp = Put<HP>(0);
        var controller = hp.gameObject.AddComponent<PlayerController>();
        hp.TakeDamage(9);
        hp.TakeDamage(-9);
        Assert.Equal(0, hp.currentHP);
        Assert.False(controller.enabled);
        // A second before the death delay the object remains; the last second brings its destroy
        // due.
        GameObject.EndFrame(hp.destroyAfterDeath - 1);
        Assert.True(hp);
        GameObject.EndFrame(1);
        Assert.False(hp);
    }

    [Fact]
    public void BlastHitsAllInRadius()
    {
        var hps = new[] { -1f, 1, 3, 9 }.Select(Put<HP>).ToArray();
        var destroyOnCollide = Put<DestroyOnCollide>(0.5f);
        var chained = Put<Explosive>(1.5f);
        var unchained = Put<Explosive>(-1.5f);
        var bomb = Put<Explosive>(0);
        (bomb.blastRadius, bomb.blastDamage, chained.blastRadius, chained.blastDamage, chained.chain) = (2, 1, 2, 1, true);
        GameObject.Destroy(bomb.gameObject);
        GameObject.EndFrame();
        // The bomb at 0 hits x -1 and 1; the chained blast at 1.5 hits 1 and 3.
        Assert.Equal(new[] { 4f, 3f, 4f, 5f }, hps.Select(hp => hp.currentHP));
        Assert.False(destroyOnCollide || chained);
        Assert.True(unchained);
    }
}
