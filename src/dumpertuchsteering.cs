using UnityEngine;

/// <summary>
/// Touch steering, enabled by dumperscript in play. A finger on the left half of the screen sets
/// dumperscript.xAxis from -1 at the left edge through 0 at the quarter mark to 1 at the middle;
/// with no finger there, xAxis is 0.
/// </summary>
public class dumpertuchsteering : MonoBehaviour
{
    public virtual void Update()
    {
        dumperscript.xAxis = 0;
        foreach (Touch touch in Input.touches)
        {
            if (touch.position.x < Screen.width / 2f)
            {
                dumperscript.xAxis = touch.position.x / (Screen.width / 4f) - 1;
                break;
            }
        }
    }
}
