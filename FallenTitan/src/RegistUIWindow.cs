/*
 * Registration window for the bind flow. If a bind account and password were saved in PlayerPrefs,
 * it shows them in a tip panel and binds them directly. Otherwise it shows a form whose input
 * VerifyAccountpasswd validates before RegisterUserForBind is called. Start must run before the
 * click handlers, since it resolves the model, the UI transforms and the saved values. The window
 * closes on cancel from the form, or when startToBindAfterRegist runs.
 */
using UnityEngine;
using ZalveFen;

public class RegistUIWindow : GTWindow {
	
	private Transform registUI;

	private Transform tipUI;
	
	private UILabel labelAccount;

	private UILabel labelPwd;

	private UILabel labelTip;

	private UILabel inputAccount;
	
	private UILabel inputPwd;

	private UILabel inputPwd2;

	private LoginModel m_login_model;

	/// <summary>
	/// True shows the registration form; false shows the tip panel with the saved bind account.
	/// </summary>
	private bool bRegistNew = true;

	private string TryAccount = string.Empty;

	private string TryPwd = string.Empty;

	private string TryAccountBind = string.Empty;

	private string TryPwdBind = string.Empty;

	/// <summary>
	/// Inclusive length limits checked by VerifyAccountpasswd: the account takes 4 to 14 characters
	/// and the password 6 to 16.
	/// </summary>
	public static readonly int ACCOUNT_LENGTH_MIN = 4;

	private static readonly int ACCOUNT_LENGTH_MAX = 14;

	public static readonly int PASSWORD_LENGTH_MIN = 6;

	private static readonly int PASSWORD_LENGTH_MAX = 16;

	void Start () {
		
		m_login_model = ModelManager.GetModelManager().AddModel<LoginModel>(Model_Type.Model_Login) as LoginModel;

		if (m_login_model != null) {
			
			// Registers this object with the login model under the same name as the
			// startToBindAfterRegist method below.
			m_login_model.RegisterViewObject("startToBindAfterRegist", gameObject);
		}

		Transform tmp_transform = transform.Find("Camera/PanelRegister/AnchorCenter/Background/RegistUI");

		registUI = tmp_transform;

		tmp_transform = transform.Find("Camera/PanelRegister/AnchorCenter/Background/TipUI");
		
		tipUI = tmp_transform;
		
		tmp_transform = transform.Find("Camera/PanelRegister/AnchorCenter/Background/TipUI/Labels/Label_Tip");
		
		if(tmp_transform != null)
		{
			labelTip = tmp_transform.GetComponent<UILabel>();
		}

		tmp_transform = transform.Find("Camera/PanelRegister/AnchorCenter/Background/TipUI/Labels/Label_0_Content");
		
		if(tmp_transform != null)
		{
			labelAccount = tmp_transform.GetComponent<UILabel>();
		}

		tmp_transform = transform.Find("Camera/PanelRegister/AnchorCenter/Background/TipUI/Labels/Label_1_Content");
		
		if(tmp_transform != null)
		{
			labelPwd = tmp_transform.GetComponent<UILabel>();
		}

		tmp_transform = transform.Find("Camera/PanelRegister/AnchorCenter/Background/RegistUI/Input/Input (Account)/Label");
		
		if(tmp_transform != null)
		{
			inputAccount = tmp_transform.GetComponent<UILabel>();
		}

		tmp_transform = transform.Find("Camera/PanelRegister/AnchorCenter/Background/RegistUI/Input/Input (PasswordFirst)/Label");

		if (tmp_transform != null) {

			inputPwd = tmp_transform.GetComponent<UILabel>();
		}

		tmp_transform = transform.Find("Camera/PanelRegister/AnchorCenter/Background/RegistUI/Input/Input (PasswordConfirm)/Label");
		
		if (tmp_transform != null) {
			
			inputPwd2 = tmp_transform.GetComponent<UILabel>();
		}

		//尝试直接登陆的用户

		TryAccount = PlayerPrefs.GetString (LoginModel.m_login_TryAccount_key, string.Empty);

		TryPwd = PlayerPrefs.GetString (LoginModel.m_login_TryPassword_key, string.Empty);

		TryAccountBind = PlayerPrefs.GetString (LoginModel.m_login_TryAccountForBind_key, string.Empty);
		
		TryPwdBind = PlayerPrefs.GetString (LoginModel.m_login_TryPasswordForBind_key, string.Empty);

		// Tip mode applies only when both saved bind values are non-empty; if either is missing,
		// the registration form stays.
		if (!(TryAccountBind == string.Empty || TryPwdBind == string.Empty)) {
		
			bRegistNew = false;
		}

		if (registUI != null) {
			
			registUI.gameObject.SetActive(bRegistNew);
		}

		if (tipUI != null) {

			tipUI.gameObject.SetActive(!bRegistNew);
		}

		// labelAccount and labelPwd are expected to exist whenever labelTip was found.
		if(!bRegistNew && labelTip!=null)
		{
			labelTip.text = Localization.Localize("BindTryAccount Already Registed");
			labelAccount.text = TryAccountBind;
			labelPwd.text = TryPwdBind;
		}
	}

	private void SureBindAccount()
	{
		// Tip mode binds the saved account directly, with no validation.
		if (!bRegistNew && TryAccountBind != string.Empty) {
			
			GameApplicationInformation.getInstance().RegisterUserForBind (TryAccountBind, TryPwdBind);

			return;
		}

		string account = string.Empty;
		
		string password = string.Empty;
		
		string password2 = string.Empty;
		
		//检查帐号密码
		if(inputAccount!=null)
		{			
			account = inputAccount.text;
			
			password = inputPwd.text;
			
			password2 = inputPwd2.text;
		}

		// When the input label is missing, account stays empty rather than null, so it still goes
		// through validation.
		if (account != null) {

			if(!VerifyAccountpasswd(account,password,password2))
				return;

			Debug.LogError("dev  start regist for bind name is " + account);

			GameApplicationInformation.getInstance().RegisterUserForBind(account, password);	
		}
	}

	public bool VerifyAccountpasswd(string account, string passwd, string passwdverify)
	{
		Helper.Log("account = " + account);

		// The checks run in this order and stop at the first failure, each showing its own
		// localized dialog.
		if (!Helper.isIntergerOrLetter(account)) {

			GTDialogManager.DialogBox(Localization.Localize("account create error 15"));
							
			return false;
		}	
		
		if (account.Length < ACCOUNT_LENGTH_MIN || account.Length > ACCOUNT_LENGTH_MAX) {
			
			GTDialogManager.DialogBox(Localization.Localize("account create error 5"));
						
			return false;
		}

		// An all-digit account may not start with '0', and an 11-digit one starting with '1' is
		// rejected: '0123' fails the first check and '12345678901' the second.
		if (Helper.isInterger(account)) {

			if(account[0] == '0')				
			{
				GTDialogManager.DialogBox(Localization.Localize("account create error 6"));
				
				return false;
			}
			
			if(account[0] == '1' && account.Length == 11)
			{
				GTDialogManager.DialogBox(Localization.Localize("account create error 7"));
				
				return false;
			}
		}
		
		// Both password fields must pass the character check. Only the first field's length is
		// then tested; the match check covers the second.
		if (!Helper.isIntergerOrLetter(passwd) || !Helper.isIntergerOrLetter(passwdverify)) {		

			GTDialogManager.DialogBox(Localization.Localize("account create error 16"));
			
			return false;
		}

		if (passwd.Length < PASSWORD_LENGTH_MIN || passwd.Length > PASSWORD_LENGTH_MAX) {
			
			GTDialogManager.DialogBox(Localization.Localize("account create error 3"));
						
			return false;
		}	
		
		// Counts as a mismatch if CompareTo is nonzero or the lengths differ.
		if (passwd.CompareTo(passwdverify) != 0 || passwd.Length != passwdverify.Length) {
			
			GTDialogManager.DialogBox(Localization.Localize("password inconsistent"));
			
			return false;
		}

		return true;
	}

	private void startToBindAfterRegist()
	{
		CloseWindow();
	}

	private void ClickCancle()
	{
		// In tip mode, cancel switches to the registration form so a new account can be entered;
		// from the form, it closes the window.
		if (tipUI != null && tipUI.gameObject.activeSelf) {

			bRegistNew = true;

			tipUI.gameObject.SetActive(false);
			
			registUI.gameObject.SetActive(true);
		} else {

			CloseWindow();
		}
	}

	private void CloseWindow()
	{
		// CloseWindow takes a ref, so a local copy of this is passed.
		GTWindow aim = this;
		
		GTWindowManager.CloseWindow(ref aim);	
	}
}
