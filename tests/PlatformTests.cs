/*
 * Drives the platform layer the way the engine and SDK would. Each test starts the game, plays SDK
 * answers through SendMessage and checks the recorded SDK calls, opened URLs, quit count and
 * buy-notice count. All of that state is static and outlives a test. So the helpers clear the call
 * log at set points, counters are compared against values read at the start, and shared settings
 * changed by a test are put back in finally blocks.
 */
using System.Collections.Generic;
using System.Linq;
using T3GameClient;
using T3MsgHandle;
using UnityEngine;
using Xunit;

// The engine's state is shared, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class PlatformTests
{
    /// <summary>
    /// Methods keeps only the method names in call order, which is what most call assertions
    /// compare.
    /// </summary>
    static List<KeyValuePair<string, object[]>> Calls => AndroidJavaObject.mCalls;
    static string[] Methods => Calls.Select(c => c.Key).ToArray();
    static PlatformManger Platform => PlatformManger.instance;

    // Brings the game up from its start, as the engine does: the SDK is not yet ready.
    static void Start()
    {
        // Clearing first leaves only the calls made while Main's Awake runs, so the first test
        // sees exactly setMessageObjName then init.
        Calls.Clear();
        new GameObject("Main").AddComponent<Main>();
    }

    // The SDK answers through UnitySendMessage.
    static void Answer(string answer, string msg)
    {
        // Find returns the first live object with that name, and SendMessage calls the named
        // method on each of its components with msg.
        GameObject.Find("PlatformManger").SendMessage(answer, msg);
    }

    static void Ready(string msg)
    {
        Answer("onSdkInitFinish", msg);
        // Clearing after the answer means later Methods checks see only calls made once the SDK is
        // up.
        Calls.Clear();
    }

    static void Choose(CharSummary character)
    {
        // Sets the values that the role and pay assertions expect: gateway 7, UserAccount "hero
        // one" as userName, and T3.USER "hero" in the pay account "7:android:hero".
        RealSingleton<ServiceManager>.GetInstance().ActiveGatewayID = 7;
        RealSingleton<ServiceManager>.GetInstance().mActiveSrvName = "Huaguo";
        Singleton<LoginManager>.GetInstance().UserAccount = "hero one";
        PlayerPrefs.SetString("T3.USER", "hero");
        Singleton<GameClient>.GetInstance().mSelectChar = character;
    }

    [Fact]
    public void StartInitsTheSdkFromTheSettings()
    {
        Start();
        Assert.Equal(new[] { "setMessageObjName", "init" }, Methods);
        Assert.Equal(new object[] { "PlatformManger" }, Calls[0].Value);
        // Game id 33 here reappears in pay order ids and the charge page URL.
        Assert.Equal("{\"appKey\":\"placeholder-app-key\",\"serverId\":\"\",\"cpid\":\"placeholder-adid\",\"gameId\":\"33\",\"orientation\":\"3\",\"channelType\":\"1\"}", Calls[1].Value[0]);
    }

    [Fact]
    public void ReadyAnswerLetsCallsThroughAndSwitchesTheSound()
    {
        Start();
        // Before the SDK answers that it is up, each of these calls must reach nothing.
        Calls.Clear();
        Platform.SDKLogin();
        Platform.SDKSetAuth("tok", "u1");
        Platform.SDKLogout();
        Platform.Buy("6", "", "", "");
        Assert.Empty(Calls);
        // ismusic "0" sets the volume to 0, and the later "1" answer sets it back to 1.
        Ready("{\"ismusic\":\"0\",\"sdkVersionCode\":\"0\"}");
        Assert.Equal(0f, AudioListener.volume);
        Platform.SDKLogin();
        Platform.SDKSetAuth("tok", "u1");
        Platform.SDKLogout();
        Platform.Buy("6", "", "", "");
        Assert.Equal(new[] { "login", "setAuth", "logout", "pay" }, Methods);
        // setAuth passes token then uid, in the order given.
        Assert.Equal(new object[] { "tok", "u1" }, Calls[1].Value);
        Ready("{\"ismusic\":\"1\",\"sdkVersionCode\":\"0\"}");
        Assert.Equal(1f, AudioListener.volume);
    }

    [Fact]
    public void SdkScreensOpenOnceTheSdkIsReady()
    {
        Start();
        Calls.Clear();
        System.Action openScreens = () =>
        {
            Platform.SDKUserCenter();
            Platform.SDKRegister();
            Platform.NdUserFeedBack();
            Platform.EnterBBS();
        };
        openScreens();
        Assert.Empty(Calls);
        // Even an empty JSON answer counts as ready for these screens.
        Ready("{}");
        openScreens();
        Assert.Equal(new[] { "userCenter", "register", "feedback", "enterBBS" }, Methods);
    }

    [Fact]
    public void QuickAccountGivesTheStoredPasswordOnce()
    {
        Start();
        // The first call must be empty. Once T3.USER and T3.PWD are stored, it gives the user name
        // with the password in plain text, and the next call is empty again.
        Assert.Equal("", Platform.getQuickAccount());
        PlayerPrefs.SetString("T3.USER", "hero");
        // "pa55 word", encrypted once with the game's DES key and IV.
        PlayerPrefs.SetString("T3.PWD", "lKJfrmaNJYjg7fonfKEaJw==");
        Assert.Equal("{\"userName\":\"hero\",\"password\":\"pa55 word\"}", Platform.getQuickAccount());
        Assert.Equal("", Platform.getQuickAccount());
    }

    [Fact]
    public void LoginAnswerReachesTheDelegate()
    {
        Start();
        Ready("{}");
        var logins = new List<string>();
        Platform.SetLoginFinishDelegate((uid, token, a, b) => logins.Add(uid + "/" + token));
        Platform.SDKLogin();
        Answer("onLoginFinish", "{\"uid\":\"u1\",\"token\":\"t1\"}");
        // Only login goes to the SDK, and the answer's uid and token reach the delegate as
        // "u1/t1".
        Assert.Equal(new[] { "login" }, Methods);
        Assert.Equal(new[] { "u1/t1" }, logins);
    }

    [Fact]
    public void LoginAnswerBrokenOrAfterRemoveReachesNoDelegate()
    {
        Start();
        var logins = new List<string>();
        Platform.SetLoginFinishDelegate((uid, token, a, b) => logins.Add(uid));
        // A truncated JSON answer must not reach the delegate, nor may a whole one after
        // RemoveLoginFinishDelegate.
        Answer("onLoginFinish", "{\"uid\":");
        Platform.RemoveLoginFinishDelegate();
        Answer("onLoginFinish", "{\"uid\":\"u1\",\"token\":\"t1\"}");
        Assert.Empty(logins);
    }

    [Fact]
    public void LogoutAnswerReachesTheDelegate()
    {
        Start();
        Ready("{}");
        int logouts = 0;
        Platform.SetLogoutDelegate(() => logouts++);
        Platform.SDKLogout();
        Answer("onLogoutFinish", "");
        Assert.Equal(new[] { "logout" }, Methods);
        Assert.Equal(1, logouts);
    }

    [Fact]
    public void ExitQuitsBeforeTheSdkIsReadyAndDeinitsAfter()
    {
        Start();
        // Before ready, SDKExit quits at once (+1). After ready, it sends deinit and quits only on
        // the onLeavePlatform answer (+2).
        int quits = Application.mQuitCount;
        Platform.SDKExit();
        Assert.Equal(quits + 1, Application.mQuitCount);
        Ready("{}");
        Platform.SDKExit();
        Assert.Equal(new[] { "deinit" }, Methods);
        Answer("onLeavePlatform", "");
        Assert.Equal(quits + 2, Application.mQuitCount);
    }

    [Fact]
    public void CreateRoleReportsTheRole()
    {
        Start();
        Calls.Clear();
        // With no selected character, createRole still reports the role passed in: gateway "7",
        // then userName "hero one", roleId "5", roleName "Bajie".
        Choose(null);
        Platform.SDKCreateRole(new CharSummary { RoleID = 5, Name = "Bajie" });
        Assert.Equal(new object[] { "7", "{\"userName\":\"hero one\",\"roleId\":\"5\",\"roleName\":\"Bajie\"}" }, Calls.Single(c => c.Key == "createRole").Value);
    }

    [Fact]
    public void EnterGameReportsTheChosenCharacterAndServer()
    {
        Start();
        Calls.Clear();
        Choose(new CharSummary { RoleID = 5, Name = "Bajie", Level = 30 });
        // enterGame takes the selected character, with level 30, and the chosen server as serverId
        // "7" and serverName "Huaguo".
        Platform.SDKEnterGame();
        Assert.Equal(new object[] { "7", "{\"roleId\":\"5\",\"roleName\":\"Bajie\",\"roleLevel\":\"30\",\"serverId\":\"7\",\"serverName\":\"Huaguo\"}" }, Calls.Single(c => c.Key == "enterGame").Value);
    }

    [Fact]
    public void RoleReportsWithoutACharacterReachNothing()
    {
        Start();
        Calls.Clear();
        Choose(null);
        // With no character passed or selected, neither report may reach the SDK.
        Platform.SDKCreateRole(null);
        Platform.SDKEnterGame();
        Assert.Empty(Calls);
    }

    [Fact]
    public void BuyPaysThroughTheSdkWithThePaySettings()
    {
        Start();
        Ready("{}");
        Choose(new CharSummary { RoleID = 5, Name = "Bajie", Level = 30 });
        Platform.SetPayCfg();
        Platform.Buy("6", "ib", "c", "fee");
        object[] pay = Calls.Single(c => c.Key == "pay").Value;
        // The order id must be "33" followed by 19 to 24 digits; only its shape is checked.
        Assert.Matches(@"^33\d{18}\d{1,6}$", (string)pay[0]);
        // After the order id come product "6", the account built from gateway 7 and T3.USER, fixed
        // pay settings, and the ext "5:Bajie" from the selected character's id and name.
        Assert.Equal(new object[] { "6", "7:android:hero", "元宝", "元宝", "UnBoundYuanBao", "10", "http://localhost:8080/lk/notify", "5:Bajie" }, pay.Skip(1));
    }

    [Fact]
    public void PayExtFollowsTheChannelAndSdkVersion()
    {
        Start();
        Choose(new CharSummary { RoleID = 5, Name = "Bajie", Level = 30 });
        string chid = xyjClient.mADIDConfg.CHID;
        // Sets the channel, readies the SDK with that sdkVersionCode, and returns the ninth pay
        // argument, the ext.
        string Ext(string channel, string sdkVersion)
        {
            xyjClient.mADIDConfg.CHID = channel;
            Ready("{\"sdkVersionCode\":\"" + sdkVersion + "\"}");
            Platform.Buy("6", "ib", "c", "fee");
            return (string)Calls.Single(c => c.Key == "pay").Value[8];
        }
        try
        {
            string json = "{\"roleId\":\"5\",\"roleName\":\"Bajie\",\"roleLevel\":\"30\",\"vacCode\":\"ib\",\"customCode\":\"c\",\"freeName\":\"fee\",\"billingIndex\":\"ib\",\"uid\":\"\",\"token\":\"\"}";
            // Channel zgyd gives the JSON ext, zglt with version 0 gives
            // roleId:roleName:vacCode:customCode:freeName, and zglt with version 2 gives JSON
            // again.
            Assert.Equal(json, Ext("zgyd", "0"));
            Assert.Equal("5:Bajie:ib:c:fee", Ext("zglt", "0"));
            Assert.Equal(json, Ext("zglt", "2"));
        }
        finally
        {
            // CHID is shared static config, so it is restored even when an assertion fails.
            xyjClient.mADIDConfg.CHID = chid;
        }
    }

    [Fact]
    public void BuyFromLKOpensTheChargePageWithTheAccountEscaped()
    {
        Start();
        Calls.Clear();
        Choose(null);
        // With PayFromLK set, Buy opens the charge page instead of paying through the SDK. "hero
        // one" is escaped by WebUtility.UrlEncode to "hero+one", gameid 33 and gatewayId 7 go in
        // the query, and no SDK call is made.
        xyjClient.mADIDConfg.PayFromLK = true;
        try
        {
            Platform.Buy("6", "", "", "");
        }
        finally
        {
            xyjClient.mADIDConfg.PayFromLK = false;
        }
        Assert.Equal("http://localhost:8080/lk/charging.do?method=chargingTotal&gameid=33&gatewayId=7&pName=hero+one", Application.mOpenedURLs.Last());
        Assert.Empty(Calls);
    }

    [Fact]
    public void OnlyBuyResultZeroTellsTheGameServer()
    {
        Start();
        int notices = MsgClient.mBuyNotifyCount;
        // Only the result "0" sends DoBuyNotify; "1" and the non-numeric "paid" leave the count
        // unchanged.
        Answer("doBuyResultNotification", "0");
        Assert.Equal(notices + 1, MsgClient.mBuyNotifyCount);
        Answer("doBuyResultNotification", "1");
        Answer("doBuyResultNotification", "paid");
        Assert.Equal(notices + 1, MsgClient.mBuyNotifyCount);
    }

    [Fact]
    public void PrePayAnswerBecomesTheChargeList()
    {
        Start();
        // Each product becomes a ChargeInfo with productName as Name, productDes as Info and its
        // list position as DouDou, so the two entries get "0" and "1".
        Answer("onPrePayFinish", "[{\"productName\":\"60 yuanbao\",\"productDes\":\"6 RMB\"},{\"productName\":\"300 yuanbao\",\"productDes\":\"30 RMB\"}]");
        var list = Singleton<ChargeManager>.GetInstance().mChargeCfg.mChargeList;
        Assert.Equal(new[] { "60 yuanbao/6 RMB/0", "300 yuanbao/30 RMB/1" }, list.Select(c => c.Name + "/" + c.Info + "/" + c.DouDou));
    }

    [Fact]
    public void AppstoreInitReadiesTheSdkOnlyForGame40()
    {
        try
        {
            // Set before Start, so init carries gameId 41 instead of 33.
            Platform.TrueGameId = "41";
            Start();
            Assert.Contains("\"gameId\":\"41\"", (string)Calls[1].Value[0]);
            Calls.Clear();
            // For game 41, SDKAppstoreInit must not make the SDK ready, so login stays silent.
            // With TrueGameId 40, the same steps let login through.
            Platform.SDKAppstoreInit();
            Platform.SDKLogin();
            Assert.Empty(Calls);
            Platform.TrueGameId = "40";
            Platform.SDKAppstoreInit();
            Platform.SDKLogin();
            Assert.Equal(new[] { "login" }, Methods);
        }
        finally
        {
            // The platform instance outlives this test, so the id is reset for the others.
            Platform.TrueGameId = string.Empty;
        }
    }

    [Fact]
    public void TranslatePlatformTextKeepsThisGamesParts()
    {
        // Text is split at each separator, written as \0 or as a backslash then 0. A part tagged
        // #33# keeps its text after the tag, a part tagged #34# is dropped, and untagged parts
        // such as " a#b#c" stay unchanged. Empty input gives an empty result.
        Assert.Equal("", PlatformManger.TranslatePlatformText(""));
        Assert.Equal("Hi Ours a#b#c", PlatformManger.TranslatePlatformText("Hi \0x#33#Ours\0x#34#Theirs\0 a#b#c"));
        Assert.Equal("Oursplain", PlatformManger.TranslatePlatformText("x#33#Ours\\0y#34#Theirs\\0plain"));
    }
}
