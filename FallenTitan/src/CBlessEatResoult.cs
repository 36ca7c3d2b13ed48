/// <summary>
/// Which of two holy marks is eaten (food_bless) and which eats it (eat_bless).
/// </summary>
public class CBlessEatResoult
{
    public CBlessData food_bless;
    public CBlessData eat_bless;
}
