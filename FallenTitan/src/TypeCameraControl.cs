/// <summary>
/// Ids of the camera control states; FTCameraControlManage registers one state per id, 1 to 6.
/// </summary>
public enum TypeCameraControl
{
    TypeNone = 0,
    TypeNormal,
    TypeFollow,
    TypeTrigger,
    TypeTirggerBoss,
    TypeClickNpc,
    TypeUnionFight,
}
