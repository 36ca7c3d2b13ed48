/*
 * Help window type whose CloseWindow closes this instance through GTWindowManager.
 */
using ZalveFen;

public class FTWindowHelp : GTWindow
{
    public void CloseWindow()
    {
        GTWindow temp_window = this;
        ZalveFen.GTWindowManager.CloseWindow(ref temp_window);
    }
}
