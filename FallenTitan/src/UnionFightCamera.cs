/// <summary>
/// Camera state of the union fight: the fight places the camera itself, so this state leaves it
/// where it is.
/// </summary>
public class UnionFightCamera : FTCameraControl
{
    public UnionFightCamera() : base(TypeCameraControl.TypeUnionFight)
    {
    }
}
