using System.Linq;
using GameServer;
using Xunit;

// The welfare window's gift code pays its gift once (an empty code the client refuses itself, a used
// one the server); the phone gift binds a phone by the code the server texts to it.
public class GiftCodeTests
{
    const string Scene = "FTSceneManager/FTSceneMain/";
    const string Rows = Scene + "ui_scene_edReward_ui/Camera/Panel/Anchor/Panel/offset/";
    const string Key = Scene + "ui_scene_edReward_keyGift/Camera/Panel/Anchor/";
    const string Phone = Scene + "ui_scene_edReward_phone/Camera/Panel/Anchor/";
    const string Prompt = Scene + "PromptMessage: label ";

    [Fact]
    public void AGiftCodePaysOnceAndAPhoneIsBoundByItsTextedCode()
    {
        GameServers servers = StartPathTests.StartServersAndPlayer();
        try
        {
            StartPathTests.EnterCity("codes01", "Coda");
            StartPathTests.Do("click " + Scene + "ui/Camera/Panel/RightTop_AnChor/Grid/welfare");
            StartPathTests.RunUntilShown(Rows + "202/Label (name): label \"Gift Code\"");
            // A player clicks a row once the rows stand: they slide in under the window's click
            // blocker (0.45 s). Till the next frame the window's wait spinner may still be loading,
            // and the client opens no window while another loads.
            StartPathTests.RunFor(1f);
            StartPathTests.Do("click " + Rows + "202/Button");
            StartPathTests.RunUntilShown(Key + "Label: label \"Type a gift code to receive its gift; each code pays once.\"");
            StartPathTests.Do("click " + Key + "bottom/Button (submit)");
            StartPathTests.RunUntilShown(Prompt + "\"please input right key\"");

            StartPathTests.Do("type " + Key + "bottom/Input WELCOME");
            StartPathTests.Do("click " + Key + "bottom/Button (submit)");
            StartPathTests.RunUntilShown(Prompt + "\"everyday reward key submit success\"");
            StartPathTests.RunUntil(() => !StartPathTests.Screen().Exists(line => line.StartsWith(Key)), "the gift code window closed");

            StartPathTests.Do("click " + Rows + "202/Button");
            StartPathTests.RunUntilShown(Key + "Label: label \"Type a gift code to receive its gift; each code pays once.\"");
            StartPathTests.Do("type " + Key + "bottom/Input WELCOME");
            StartPathTests.Do("click " + Key + "bottom/Button (submit)");
            StartPathTests.RunUntilShown(Prompt + "\"cdkey error 4\"");
            StartPathTests.Do("click " + Key + "bk/return");

            // The phone gift: a number the client refuses, then the code texted to a good one.
            StartPathTests.Do("click " + Rows + "150/Button");
            StartPathTests.RunUntilShown(Phone + "Label: label \"Bind your phone: we text you a code, you type it here and the gift is yours.\"");
            StartPathTests.Do("type " + Phone + "noVerify/Input1 12345");
            StartPathTests.Do("click " + Phone + "noVerify/Button (submit)");
            StartPathTests.RunUntilShown(Prompt + "\"input phone error\"");
            StartPathTests.Do("type " + Phone + "noVerify/Input1 13800138000");
            StartPathTests.Do("click " + Phone + "noVerify/Button (submit)");
            StartPathTests.RunUntilShown(Prompt + "\"phone verify result 0\"");
            string text = servers.TextMessages.Single();
            Assert.StartsWith("13800138000: your code is ", text);
            StartPathTests.Do("type " + Phone + "noVerify/Input2 " + text.Substring(text.LastIndexOf(' ') + 1));
            StartPathTests.Do("click " + Phone + "noVerify/Button (verify)");
            StartPathTests.RunUntilShown(Prompt + "\"auth code verify result 5\"");
            StartPathTests.RunUntil(() => !StartPathTests.Screen().Exists(line => line.StartsWith(Phone)), "the phone gift window closed");
        }
        finally
        {
            servers.Stop();
        }
    }
}
