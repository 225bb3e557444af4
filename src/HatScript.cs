using UnityEngine;

/// <summary>
/// Maps hatType 0 to 9 to a funk value and tiers as TopScript maps topType; 0 is the empty slot
/// with all values zero.
/// </summary>
public class HatScript : MonoBehaviour
{
    public float hatType;

    public float funkValue = 0;
    public float clothesTier = 0;
    public float patternTier = 0;
    public bool isBloody = false;

    public void CheckHat()
    {
        // A fractional or out-of-range type matches no hat and keeps the previous values
        if (hatType < 0 || hatType > 9 || hatType % 1 != 0) return;

        // 0 gives both tiers 0; 1 to 9 step through clothes tiers 1 to 3, each with pattern tiers 1 to 3
        clothesTier = System.MathF.Ceiling(hatType / 3);
        patternTier = (hatType - 1) % 3 + 1;

        funkValue = clothesTier + patternTier;
    }
}
