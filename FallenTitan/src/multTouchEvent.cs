/// <summary>
/// TwoTouchBegin, TwoTouchMove and TwoTouchFinsh take the implicit values 0, 1 and 2.
/// </summary>
public enum multTouchEvent
{
    TwoTouchBegin,
    TwoTouchMove,
    TwoTouchFinsh
}
