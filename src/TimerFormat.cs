using UnityEngine;

/// <summary>
/// Sizes and text for the countdown label.
/// </summary>
public static class TimerFormat
{
    /// <summary>
    /// Scales a font size from the 800-wide reference layout, as dumperscript.GetWidth does.
    /// </summary>
    public static int getFontSize(int size)
    {
        float ratio = size * 100f / 800;
        return (int)(Screen.width * ratio / 100);
    }

    /// <summary>
    /// Gives seconds as "mm:ss": 149 gives "02:29".
    /// </summary>
    public static string FormatTime(int seconds)
    {
        return string.Format("{0:00}:{1:00}", seconds / 60, seconds % 60);
    }
}
