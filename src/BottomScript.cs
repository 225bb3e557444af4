using UnityEngine;

/// <summary>
/// Maps bottomType 0 to 9 to a funk value and tiers as TopScript maps topType; 0 is the empty slot
/// with all values zero.
/// </summary>
public class BottomScript : MonoBehaviour
{
    public float bottomType;

    public float funkValue = 0;
    public float clothesTier = 0;
    public float patternTier = 0;
    public bool isBloody = false;

    public void CheckBottom()
    {
        // A fractional or out-of-range type matches no bottom and keeps the previous values
        if (bottomType < 0 || bottomType > 9 || bottomType % 1 != 0) return;

        // 0 gives both tiers 0; 1 to 9 step through clothes tiers 1 to 3, each with pattern tiers 1 to 3
        clothesTier = System.MathF.Ceiling(bottomType / 3);
        patternTier = (bottomType - 1) % 3 + 1;

        funkValue = clothesTier + patternTier;
    }
}
