/// <summary>
/// A label drawn with the image font of the interface; it takes its text like any label.
/// </summary>
public class FTImgLabel : UILabel
{
}
