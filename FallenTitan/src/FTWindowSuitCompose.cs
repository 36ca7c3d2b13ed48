/*
 * Declares the suit-composition window as a GTWindow with one public flag, backComposeView, which
 * starts false.
 */
using FallenTitan;

/// <summary>
/// 合成套装界面
/// </summary>
public class FTWindowSuitCompose : GTWindow {
    #region public field
    public bool backComposeView = false;
    #endregion

    #region constructor function
    public FTWindowSuitCompose () {
        
    }
    #endregion
}
