/*
 * Turns the numeric topType into a sprite, funk value, clothes tier and pattern tier for a single
 * top. Start caches the SpriteRenderer and applies the current type. TransferTop writes a type and
 * blood flag onto the TopScript under the object tagged "Player" and refreshes it there, so any
 * TopScript instance can dress the player. PlayerScript reads funkValue, the tiers and isBloody
 * after calling CheckTop.
 */
using UnityEngine;

public class TopScript : MonoBehaviour
{
    public Sprite top0;
    public Sprite top1Pattern1;
    public Sprite top1Pattern2;
    public Sprite top1Pattern3;
    public Sprite top2Pattern1;
    public Sprite top2Pattern2;
    public Sprite top2Pattern3;
    public Sprite top3Pattern1;
    public Sprite top3Pattern2;
    public Sprite top3Pattern3;
    /// <summary>
    /// Although this is a float, CheckTop only matches the whole values 0 through 9.
    /// </summary>
    public float topType;

    public float funkValue = 0;
    public float clothesTier = 0;
    public float patternTier = 0;
    public bool isBloody = false;

    private SpriteRenderer spriteRenderer;

    // Start is called before the first frame update
    void Start()
    {
        spriteRenderer = gameObject.GetComponent<SpriteRenderer>();

        CheckTop();
    }

    // Update is called once per frame
    void Update()
    {
        // CheckTop only assigns values from 0 to 6, so this clamp only has an effect when
        // funkValue is written from elsewhere.
        if (funkValue <= 0)
        {
            funkValue = 0;
        }
    }

    /// <summary>
    /// The change goes to the player's top and not to this instance, unless this instance is the
    /// player's own top.
    /// </summary>
    public void TransferTop(float type, bool bloody)
    {
        GameObject.FindWithTag("Player").GetComponentInChildren<TopScript>().topType = type;
        GameObject.FindWithTag("Player").GetComponentInChildren<TopScript>().isBloody = bloody;

        GameObject.FindWithTag("Player").GetComponentInChildren<TopScript>().CheckTop();
    }

    /// <summary>
    /// Types 1 to 9 form a 3×3 grid where clothes tier = (type-1)/3+1, pattern tier = (type-1)%3+1,
    /// and funk = clothes tier + pattern tier. For example, type 6 gives clothes 2, pattern 3 and
    /// funk 5. Any other value, including fractions, leaves the sprite and fields unchanged, and
    /// isBloody is never touched here.
    /// </summary>
    public void CheckTop()
    {
        // Checking what top the player has on
        if (topType == 0)
        {
            // Type 0 means no top. Its tiers are 0, so PlayerScript's two-piece gate does not
            // count it.
            spriteRenderer.sprite = top0;

            funkValue = 0;

            clothesTier = 0;
            patternTier = 0;
        }
        else if (topType == 1)
        {
            spriteRenderer.sprite = top1Pattern1;

            funkValue = 2;

            clothesTier = 1;
            patternTier = 1;
        }
        else if (topType == 2)
        {
            spriteRenderer.sprite = top1Pattern2;

            funkValue = 3;

            clothesTier = 1;
            patternTier = 2;
        }
        else if (topType == 3)
        {
            spriteRenderer.sprite = top1Pattern3;
            
            funkValue = 4;

            clothesTier = 1;
            patternTier = 3;
        }
        else if (topType == 4)
        {
            spriteRenderer.sprite = top2Pattern1;

            funkValue = 3;

            clothesTier = 2;
            patternTier = 1;
        }
        else if (topType == 5)
        {
            spriteRenderer.sprite = top2Pattern2;

            funkValue = 4;

            clothesTier = 2;
            patternTier = 2;
        }
        else if (topType == 6)
        {
            spriteRenderer.sprite = top2Pattern3;

            funkValue = 5;

            clothesTier = 2;
            patternTier = 3;
        }
        else if (topType == 7)
        {
            spriteRenderer.sprite = top3Pattern1;

            funkValue = 4;

            clothesTier = 3;
            patternTier = 1;
        }
        else if (topType == 8)
        {
            spriteRenderer.sprite = top3Pattern2;

            funkValue = 5;

            clothesTier = 3;
            patternTier = 2;
        }
        else if (topType == 9)
        {
            spriteRenderer.sprite = top3Pattern3;

            funkValue = 6;

            clothesTier = 3;
            patternTier = 3;
        }
    }
}
