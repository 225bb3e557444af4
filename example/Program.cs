// Does the engine's part: builds the scene that the scripts need, runs Start and one frame of
// Update on every object, then calls the jobs as the rest of the game would.
using System;
using UnityEngine;

// The stub's FindWithTag returns the newest object with a tag, so these two are found by tag
// unless a later object reuses it.
var god = new GameObject("God") { tag = "God" };
var godRenderer = god.AddComponent<SpriteRenderer>();

var player = new GameObject("Player") { tag = "Player" };
var playerScript = player.AddComponent<PlayerScript>();
// Under parents each child to the player, so BroadcastMessage on the player reaches these scripts
// and the player's GetComponentInChildren can find them.
var hat = Under(player, "Hat").AddComponent<HatScript>();
var topObject = Under(player, "Top");
var topRenderer = topObject.AddComponent<SpriteRenderer>();
var top = topObject.AddComponent<TopScript>();
var bottom = Under(player, "Bottom").AddComponent<BottomScript>();
var hitbox = Under(player, "Hitbox").AddComponent<HitboxMissScript>();

// The lying top has no parent, so it gets Start and Update only through its own entry in the scene
// array.
var lying = new GameObject("Lying top");
lying.AddComponent<SpriteRenderer>();
var lyingTop = lying.AddComponent<TopScript>();

// What the editor would set
foreach (var field in typeof(TopScript).GetFields())
{
    // Each public Sprite field of TopScript gets a sprite named after that field, so the printed
    // sprite name shows which field was chosen.
    if (field.FieldType == typeof(Sprite)) field.SetValue(top, new Sprite { name = field.Name });
}
hat.hatType = 5;
bottom.bottomType = 2;
lyingTop.topType = 6;
lyingTop.isBloody = true;
hitbox.enemyMissCount = 3;

var scene = new[] { god, player, lying };
// Every object gets Start before any object gets Update, as in the engine.
foreach (var o in scene) o.BroadcastMessage("Start");
Console.WriteLine($"After Start: God's sprite shows: {godRenderer.enabled}");
foreach (var o in scene) o.BroadcastMessage("Update");

lyingTop.TransferTop(lyingTop.topType, lyingTop.isBloody);
Console.WriteLine($"After TransferTop: player's top type {top.topType}, bloody {top.isBloody}, clothes tier {top.clothesTier}, pattern tier {top.patternTier}, sprite {topRenderer.sprite.name}");

playerScript.CheckFunkValue();
Console.WriteLine($"After CheckFunkValue: funk value {playerScript.playerFunkValue}, match penalty {playerScript.playerMatchPenalty}, bloody penalty {playerScript.playerBloodyPenalty}");

playerScript.SpawnGod();
Console.WriteLine($"After SpawnGod: God's sprite shows: {godRenderer.enabled}");

static GameObject Under(GameObject parent, string name)
{
    var child = new GameObject(name);
    child.transform.SetParent(parent.transform);
    return child;
}
