using UnityEngine;
using FallenTitan;
using ZalveFen;
using PBMessage;

/// <summary>
/// The mail window's writing panel. A friend's row or a role's profile opens the mail window and
/// names the receiver (SetReceiverName), which shows the panel; the typed subject and text go to
/// the server through the mail model (SendEmailWithItem), whose answer comes back as
/// SendEmailReturn. A mail with no text is refused before it is sent.
/// </summary>
public class UIEmailWrite : MonoBehaviour
{
	const string writePath = "Camera/Panel/Anchor/write";

	Transform writeTrans;

	BaseModel model;

	// The receiver can be named before Start runs, so the panel is found here.
	void Awake()
	{
		writeTrans = transform.Find(writePath);
		writeTrans.gameObject.SetActive(false);
		model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Email);
		model.RegisterViewObject("SendEmailReturn", gameObject);
	}

	void SetReceiverName(string name)
	{
		writeTrans.gameObject.SetActive(true);
		Helper.ChangeInputText(writeTrans, "Input (receiver)", name);
		Helper.ChangeInputText(writeTrans, "Input (subject)", string.Empty);
		Helper.ChangeInputText(writeTrans, "Input (content)", string.Empty);
	}

	void ClickSend(GameObject go)
	{
		string word = Helper.GetInputTxt(writeTrans, "Input (content)");
		if (string.IsNullOrEmpty(word) || word.Trim().Length == 0)
		{
			PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize("email no content"));
			return;
		}
		GM_Mail mail = new GM_Mail();
		mail.roleId = FTPlayerLocal.roleInfo.m_RoleID;
		mail.name = Helper.GetInputTxt(writeTrans, "Input (receiver)");
		mail.subject = Helper.GetInputTxt(writeTrans, "Input (subject)");
		mail.word = word;
		// Type 1: a mail from a player (0 and 2 are the system's).
		mail.type = 1;
		GM_PlayerMailPack pack = new GM_PlayerMailPack();
		pack.roleId = mail.roleId;
		pack.mails.Add(mail);
		model.notifyfunction("SendEmailWithItem", pack);
	}

	// Result 0 closes the panel; the prompt tells each result ("email send result N").
	void SendEmailReturn(GM_Result result)
	{
		PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize("email send result " + result.m_Result));
		if (result.m_Result == 0)
		{
			writeTrans.gameObject.SetActive(false);
		}
	}

	void ClickClose(GameObject go)
	{
		writeTrans.gameObject.SetActive(false);
	}
}
