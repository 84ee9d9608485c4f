/// <summary>
/// The camera views that dumperscript.setCameraView cycles through, in order.
/// </summary>
public enum CameraAngles
{
    Normal,
    BackView,
    topview,
    steeringview
}
