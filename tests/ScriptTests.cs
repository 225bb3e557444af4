/*
 * Builds, for each test, a God object and a player whose one child holds every clothing script,
 * then checks how TopScript turns a type into a sprite and tiers, how TransferTop dresses the
 * player, how SpawnGod shows God, and how CheckFunkValue scores an outfit. xunit makes a new
 * instance for each test, so the constructor runs each time, while the stub's static scene keeps
 * every object ever made. Because FindWithTag returns the newest tagged object, lookups during a
 * test reach that test's own God and player.
 */
using UnityEngine;
using Xunit;

// One class: xunit runs classes side by side, and the engine stand-in's scene is shared.
public class ScriptTests
{
    private readonly GameObject god = new GameObject("God") { tag = "God" };
    private readonly GameObject player = new GameObject("Player") { tag = "Player" };
    private readonly PlayerScript playerScript;
    private readonly HatScript hat;
    private readonly TopScript top;
    private readonly BottomScript bottom;
    private readonly HitboxMissScript hitbox;

    public ScriptTests()
    {
        god.AddComponent<SpriteRenderer>();
        playerScript = player.AddComponent<PlayerScript>();
        // All clothing scripts share one child, so the player's GetComponentInChildren finds each
        // of them, and TopScript's GetComponent finds the single SpriteRenderer.
        var clothes = new GameObject("Clothes");
        clothes.transform.SetParent(player.transform);
        hat = clothes.AddComponent<HatScript>();
        clothes.AddComponent<SpriteRenderer>();
        top = clothes.AddComponent<TopScript>();
        bottom = clothes.AddComponent<BottomScript>();
        hitbox = clothes.AddComponent<HitboxMissScript>();
    }

    private void Start()
    {
        god.BroadcastMessage("Start");
        player.BroadcastMessage("Start");
    }

    [Fact]
    public void TopTypeSetsSpriteTiersAndFunkValue()
    {
        // Type 6 gives clothes tier ceil(6 / 3) = 2 and pattern tier (6 - 1) % 3 + 1 = 3, so funk
        // 5, and the test expects it to select the only sprite set here.
        top.top2Pattern3 = new Sprite { name = "top2Pattern3" };
        top.topType = 6;
        Start();
        Assert.Equal("top2Pattern3", top.GetComponent<SpriteRenderer>().sprite.name);
        Assert.Equal((5f, 2f, 3f), (top.funkValue, top.clothesTier, top.patternTier));

        // A fractional type keeps the previous sprite and values
        top.topType = 6.5f;
        top.CheckTop();
        Assert.Equal((5f, 2f, 3f), (top.funkValue, top.clothesTier, top.patternTier));

        top.topType = 0;
        top.CheckTop();
        Assert.Null(top.GetComponent<SpriteRenderer>().sprite);
        Assert.Equal((0f, 0f, 0f), (top.funkValue, top.clothesTier, top.patternTier));

        // The test expects an Update broadcast to raise a negative funk value to 0.
        top.funkValue = -3;
        player.BroadcastMessage("Update");
        Assert.Equal(0, top.funkValue);
    }

    [Fact]
    public void TransferTopDressesThePlayerAndLeavesTheLyingTop()
    {
        var lying = new GameObject("Lying top");
        lying.AddComponent<SpriteRenderer>();
        var lyingTop = lying.AddComponent<TopScript>();
        lyingTop.topType = 3;
        Start();
        // The lying top is not under the player, so it needs its own Start broadcast.
        lying.BroadcastMessage("Start");

        lyingTop.TransferTop(lyingTop.topType, true);

        Assert.Equal((3f, true, 1f, 3f), (top.topType, top.isBloody, top.clothesTier, top.patternTier));
        Assert.Equal((3f, false), (lyingTop.topType, lyingTop.isBloody));
    }

    [Fact]
    public void StartHidesTheGodAndSpawnGodShowsIt()
    {
        Start();
        Assert.False(god.GetComponent<SpriteRenderer>().enabled);

        playerScript.SpawnGod();
        Assert.True(god.GetComponent<SpriteRenderer>().enabled);
    }

    [Fact]
    public void CheckFunkValueScoresTheOutfitTheSameOnEveryCall()
    {
        // Clothes tiers 2, 2, 2 cost 7; pattern tiers 1, 2, 2 cost 5 for the pair
        hat.hatType = 4;
        top.topType = 5;
        top.isBloody = true;
        bottom.bottomType = 5;
        hitbox.enemyMissCount = 1;
        Start();

        playerScript.CheckFunkValue();
        // The second call must give the same totals as the first, so scoring must not add onto the
        // previous result.
        playerScript.CheckFunkValue();

        // (3 + 4 + 4) - 12 - 2 + (5 - 1)
        Assert.Equal((1f, 12f, 2f), (playerScript.playerFunkValue, playerScript.playerMatchPenalty, playerScript.playerBloodyPenalty));
    }

    [Fact]
    public void CheckFunkValueNeedsTwoPiecesWorn()
    {
        hat.hatType = 9;
        bottom.bottomType = 1;
        Start();
        playerScript.CheckFunkValue();
        // 6 + 0 + 2 with no match, + (5 - 0)
        Assert.Equal(13, playerScript.playerFunkValue);

        // Only the hat worn
        bottom.bottomType = 0;
        playerScript.CheckFunkValue();
        Assert.Equal(13, playerScript.playerFunkValue);
    }
}
