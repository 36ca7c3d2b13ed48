/// <summary>
/// The alpha tween the damage number prefabs carry; it fades the number as TweenAlpha does.
/// </summary>
public class TTTweenAlpha : TweenAlpha
{
}
