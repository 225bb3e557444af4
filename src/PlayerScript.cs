/*
 * Scores the player's outfit and shows or hides a sprite on the object tagged "God". Start finds
 * that object, hides its sprite and caches the hat, top, bottom and miss-counter scripts found on
 * this object or its children. CheckFunkValue has each piece refresh its tiers, then sums the
 * pieces' funk values, subtracts match and blood penalties and adds efficiency minus the miss
 * count. CheckFunkValue and SpawnGod use the references cached in Start, so Start must run first.
 */
using UnityEngine;

public class PlayerScript : MonoBehaviour
{
    public float playerFunkValue = 0;
    public float playerMatchPenalty = 0;
    public float playerEfficiency = 5;
    public float playerBloodyPenalty = 0;

    private HatScript hatScript;
    private TopScript topScript;
    private BottomScript bottomScript;
    private HitboxMissScript hitboxMissScript;

    public GameObject god;

    // Start is called before the first frame update
    void Start()
    {
        // FindWithTag returns null when no active object has the tag, and the next line then
        // throws.
        god = GameObject.FindWithTag("God");

        god.GetComponent<SpriteRenderer>().enabled = false;

        // GetComponentInChildren also searches this object itself and returns the first match.
        hatScript = GetComponentInChildren<HatScript>();
        topScript = GetComponentInChildren<TopScript>();
        bottomScript = GetComponentInChildren<BottomScript>();
        hitboxMissScript = GetComponentInChildren<HitboxMissScript>();
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// Penalties are reset on every call, but playerFunkValue is only rewritten when at least two
    /// pieces have a nonzero clothes tier and at least two have a nonzero pattern tier; otherwise
    /// it keeps its old value.
    /// </summary>
    public void CheckFunkValue()
    {
        // Reset tracked things
        playerMatchPenalty = playerBloodyPenalty = 0;
        hatScript.CheckHat();
        topScript.CheckTop();
        bottomScript.CheckBottom();

        // Checking whether at least two categories are set for clothes and for patterns
        if (((hatScript.clothesTier != 0 && topScript.clothesTier != 0) || (hatScript.clothesTier != 0 && bottomScript.clothesTier != 0) || (topScript.clothesTier != 0 && bottomScript.clothesTier != 0))
            && ((hatScript.patternTier != 0 && topScript.patternTier != 0) || (hatScript.patternTier != 0 && bottomScript.patternTier != 0) || (topScript.patternTier != 0 && bottomScript.patternTier != 0)))
        {
            // Applying penalty depending on if the clothes or patterns are all identical or partly matching
            if (hatScript.clothesTier == topScript.clothesTier && hatScript.clothesTier == bottomScript.clothesTier && topScript.clothesTier == bottomScript.clothesTier)
            {
                // A tier of 0 still counts here: clothes tiers 1, 1, 0 pass the gate and score 5
                // through the else-if.
                playerMatchPenalty += 7;
            }
            else if (hatScript.clothesTier == topScript.clothesTier || hatScript.clothesTier == bottomScript.clothesTier || topScript.clothesTier == bottomScript.clothesTier) {
                playerMatchPenalty += 5;
            }

            // Patterns are judged separately, so the match penalty reaches 14 when clothes and
            // patterns are both fully identical.
            if (hatScript.patternTier == topScript.patternTier && hatScript.patternTier == bottomScript.patternTier && topScript.patternTier == bottomScript.patternTier)
            {
                playerMatchPenalty += 7;
            }
            else if (hatScript.patternTier == topScript.patternTier || hatScript.patternTier == bottomScript.patternTier || topScript.patternTier == bottomScript.patternTier)
            {
                playerMatchPenalty += 5;
            }

            // Applying penalty for bloody clothes
            if (hatScript.isBloody) playerBloodyPenalty += 2;
            // Each bloody piece costs 2, up to 6. Worked total: funk 2+4+6=12, match penalty 5,
            // one bloody piece 2, efficiency 5 and 3 misses give 12-5-2+(5-3)=7.
            if (topScript.isBloody) playerBloodyPenalty += 2;
            if (bottomScript.isBloody) playerBloodyPenalty += 2;

            // Summing up 
            playerFunkValue = (hatScript.funkValue + topScript.funkValue + bottomScript.funkValue) - playerMatchPenalty - playerBloodyPenalty + (playerEfficiency - hitboxMissScript.enemyMissCount);
        }
    }

    public void SpawnGod()
    {
        // Re-enables the sprite that Start hid.
        god.GetComponent<SpriteRenderer>().enabled = true;
    }

    void EndPunch() { }
}
