using UnityEngine;

/// <summary>
/// One finger on the truck's controls. It holds the accelerator or the brake while it lies on
/// that button, and releases it when it leaves or ends; landing on the gear toggle flips the gear.
/// </summary>
public class dumperTouchTracker
{
    public int fingerId;
    public bool isDirty;
    public bool onForward;
    public bool onBrake;

    public dumperTouchTracker(Touch touch)
    {
        fingerId = touch.fingerId;
        if (dumperscript.tglbtnParkingRect.Contains(new Vector2(touch.position.x, Screen.height - touch.position.y)))
        {
            dumperscript.isParkingGear = ! dumperscript.isParkingGear;
        }

        Update(touch);
    }

    public virtual void Update(Touch touch)
    {
        isDirty = true;
        // Touch positions count y from the bottom, the GUI rects from the top.
        Vector2 point = new Vector2(touch.position.x, Screen.height - touch.position.y);
        bool forward = dumperscript.btnForwardRect.Contains(point);
        bool brake = ! forward && dumperscript.btnBrakeRect.Contains(point);
        if (forward != onForward || brake != onBrake)
        {
            End();
        }

        if (forward)
        {
            dumperscript.ForwardButtonPressed = true;
            dumperscript.simplevaue = dumperscript.isParkingGear ? 1 : -1;
        }

        if (brake)
        {
            dumperscript.BrakeButtonPressed = true;
            // The same torque that the space key gives.
            dumperscript.brakevaue = 20;
        }

        onForward = forward;
        onBrake = brake;
    }

    public virtual void Clean()
    {
        isDirty = false;
    }

    /// <summary>
    /// Releases the button that this finger holds.
    /// </summary>
    public virtual void End()
    {
        if (onForward)
        {
            dumperscript.ForwardButtonPressed = false;
            dumperscript.simplevaue = 0;
        }

        if (onBrake)
        {
            dumperscript.BrakeButtonPressed = false;
            dumperscript.brakevaue = 0;
        }

        onForward = false;
        onBrake = false;
    }
}
