using System;
using UnityEngine;
using System.Text;
using System.Collections.Generic;
using System.Security.Cryptography;
using T3GameClient;
using LitJson;

public class PlatformManger : MonoBehaviour
{
    protected static PlatformManger mInst = null;
    public static PlatformManger instance
    {
        get
        {
            if(null == mInst)
            {
                GameObject go = new GameObject("PlatformManger");
                GameObject.DontDestroyOnLoad(go);
                mInst = go.AddComponent<PlatformManger>();
            }
            return mInst;
        }
    }
    private PlatformState mPlatform = new PlatformState();
    private LoginFinished OnLoginFinished = null;
    private FromSDKLogout OnSDKLogout = null;

    private string StyChargeUrl = "{0}/charging.do?method=chargingTotal&gameid={1}&gatewayId={2}&pName={3}";

    private string mTrueGameId = string.Empty; 
    public string TrueGameId
    {
        get
        {
            return string.IsNullOrEmpty(mTrueGameId) ? xyjClient.mADIDConfg.GameID : mTrueGameId;
        }
        set
        {
            mTrueGameId = value;
        }
    }

    #region Mono Funcs

    void Awake()
    {
    }

    #endregion

    #region Public Funcs
    public void SetPayCfg()
    {
        try
        {
            if(!SDKInitFinish)
                return ;
            string productName = T3StringManager.StringManagerParser.instance().GetStaticStringVal("money_text_yuanbao");
            string productDesc = productName;
            string productID = "UnBoundYuanBao";
            string rate = "10";
            string notifyURL = xyjClient.mADIDConfg.NotifyURL;
            mPlatform.SetPayCfg(productName, productDesc, productID, rate, notifyURL);
        }
        catch (Exception ex)
        {
            Debug.Log("SetPayCfg:" + ex.ToString());
        }
    }
    public void Init()
    {
        try
        {
            mPlatform.SetMessageObjName("PlatformManger");
            mPlatform.mQuickAccount = getQuickAccount();
			SDKInitFinish = false;
            string appid = xyjClient.mADIDConfg.AppID;
            string appkey = xyjClient.mADIDConfg.AppKey;
            string serverid = string.Empty;
            string cpid = xyjClient.GetInstance().GetADID();
            string gameid = instance.TrueGameId;
            mTrueGameId = instance.TrueGameId;
            mPlatform.SDKInit(appid, appkey, serverid, cpid, gameid);
        }
        catch (Exception ex)
        {
            Debug.Log("Init:" + ex.ToString());
        }
    }
    public void SDKExit()
    {
        try
        {
            if (SDKInitFinish)
                mPlatform.SDKExit();
            else
            {
                var obj = GameObject.Find("Main");
                if (null != obj)
                    obj.SendMessage("OnQuitGameNow", string.Empty);
            }
        }
        catch (Exception ex)
        {
            Debug.Log("SDKExit:" + ex.ToString());
        }
    }
    public void SDKLogin()
    {
        try
        {

            if (SDKInitFinish)
            {
                mPlatform.SDKLogin();
            }
            else
            {
                Debug.LogWarning("SDKInitFinish ==== " + SDKInitFinish);
            }
        }
        catch (Exception ex)
        {
            Debug.Log("SDKLogin:" + ex.ToString());
        }
    }
    public void SDKLogout()
    {
        try
        {
            if (SDKInitFinish)
                mPlatform.SDKLogout();
        }
        catch (Exception ex)
        {
            Debug.Log("SDKLogout:" + ex.ToString());
        }
    }
    public void SDKUserCenter()
    {
        try
        {
            if (SDKInitFinish)
                mPlatform.SDKUserCenter();
        }
        catch (Exception ex)
        {
            Debug.Log("SDKUserCenter:" + ex.ToString());
        }
    }
    public void CheckUpdate()
    {
        try
        {
            if (SDKInitFinish)
                mPlatform.SDKCheckUpdate();
        }
        catch (Exception ex)
        {
            Debug.Log("CheckUpdate:" + ex.ToString());
        }
    }
    public void NdUserFeedBack()
    {
        try
        {
            if (SDKInitFinish)
                mPlatform.SDKUserFeedBack();
        }
        catch (Exception ex)
        {
            Debug.Log("NdUserFeedBack:" + ex.ToString());
        }
    }
    public void SDKRegister()
    {
        try
        {
            if (SDKInitFinish)
                mPlatform.SDKRegister();
        }
        catch (Exception ex)
        {
            Debug.Log("SDKRegister:" + ex.ToString());
        }
    }

    public void SDKCreateRole(CharSummary charsum)
    {
        try
        {
            if (null == charsum)
                return;
            string serverid = T3GameClient.RealSingleton<T3GameClient.ServiceManager>.GetInstance().ActiveGatewayID.ToString();
            CreateRoleJsonObj createrole = new CreateRoleJsonObj();
            createrole.userName = T3GameClient.Singleton<T3GameClient.LoginManager>.GetInstance().UserAccount;
            createrole.roleId = charsum.RoleID.ToString();
            createrole.roleName = charsum.Name;
            mPlatform.SDKCreateRole(serverid, JsonMapper.ToJson(createrole));
        }
        catch (Exception ex)
        {
            Debug.Log("SDKCreateRole:" + ex.ToString());
        }
    }
    public void SDKEnterGame()
    {
        try
        {
            string serverid = T3GameClient.RealSingleton<T3GameClient.ServiceManager>.GetInstance().ActiveGatewayID.ToString();
            EnterGameJsonObj entergame = new EnterGameJsonObj();
            CharSummary selectchar = T3GameClient.Singleton<T3GameClient.GameClient>.GetInstance().GetSelectChar();
            if (null == selectchar)
                return;
            entergame.roleId = selectchar.RoleID.ToString();
            entergame.roleName = selectchar.Name;
            entergame.roleLevel = selectchar.Level.ToString();
            entergame.serverId = T3GameClient.RealSingleton<T3GameClient.ServiceManager>.GetInstance().ActiveGatewayID.ToString();
            entergame.serverName = T3GameClient.RealSingleton<T3GameClient.ServiceManager>.GetInstance().GetActiveSrvName();
            mPlatform.SDKEnterGame(serverid, JsonMapper.ToJson(entergame));
        }
        catch (Exception ex)
        {
            Debug.Log("SDKEnterGame:" + ex.ToString());
        }
    }

    public void SDKSetAuth(string token, string uid)
    {
        try
        {

            if (SDKInitFinish)
                mPlatform.SDKSetAuth(token, uid);
        }
        catch (Exception ex)
        {
            Debug.Log("SDKSetAuth:" + ex.ToString());
        }
    }

    public void Buy(string amount, string ibcode, string code, string feename, string blueDiamond = "")
    {
        try
        {
            if (xyjClient.mADIDConfg.PayFromLK)
            {
                var baseurl = T3GameClient.Singleton<UserCommentManger>.GetInstance().GetUrl(UserCommentManger.ConfigType.PayURL);
                var url = string.Format(StyChargeUrl, baseurl, instance.TrueGameId, T3GameClient.RealSingleton<T3GameClient.ServiceManager>.GetInstance().ActiveGatewayID, WWW.EscapeURL(T3GameClient.Singleton<T3GameClient.LoginManager>.GetInstance().UserAccount));
                Debug.LogWarning("charageUrl"+url);
                T3GameClient.Singleton<WebViewManager>.GetInstance().LoadURL(url);
            }
            else
            {
                if (!SDKInitFinish)
                    return;
                string productID = xyjClient.mADIDConfg.ProductID;
                string appkey = xyjClient.mADIDConfg.AppKey;
                string serverid = T3GameClient.RealSingleton<T3GameClient.ServiceManager>.GetInstance().ActiveGatewayID.ToString();
                string userId = PlayerPrefs.GetString("T3.USER");
                string roleId = string.Empty;
                string roleName = string.Empty;
                string roleLevel = string.Empty;
                CharSummary selectchar = T3GameClient.Singleton<T3GameClient.GameClient>.GetInstance().GetSelectChar();
                if (null != selectchar)
                {
                    roleId = selectchar.RoleID.ToString();
                    roleName = selectchar.Name;
                    roleLevel = selectchar.Level.ToString();
                }
                int ran = UnityEngine.Random.Range(0, 999999);
                string timestamp = string.Format("{0:yyyyMMddHHmmssffff}", DateTime.Now);
                string orderId = string.Format("{0}{1}{2}", instance.TrueGameId, timestamp, ran);
                mPlatform.SDKBuy(productID, appkey, orderId, amount, serverid, userId, roleId, roleName, roleLevel, ibcode, code, feename, instance.TrueGameId, blueDiamond);
            }
        }
        catch (Exception ex)
        {
            Debug.Log("Buy:" + ex.ToString());
        }
    }
    public void SDKAppstoreInit()
    {
        try
        {
            if (instance.TrueGameId != "40")
                return;
            if (!SDKInitFinish)
            {
                string products = T3GameClient.Singleton<ChargeManager>.GetInstance().GetProducts();
                mPlatform.SDKAppstoreInit(products);
				SDKInitFinish = true;
                SDKSetAlertInfoWithKeyAndMessage();
            }
        }
        catch (Exception ex)
        {
            Debug.Log("SDKAppstoreInit:" + ex.ToString());
        }
    }
    public void SDKAppSetUserInfo()
    {
        try
        {
            string productID = xyjClient.mADIDConfg.ProductID;
            string appkey = xyjClient.mADIDConfg.AppKey;
            string serverid = T3GameClient.RealSingleton<T3GameClient.ServiceManager>.GetInstance().ActiveGatewayID.ToString();

            string roleId = string.Empty;
            string roleName = string.Empty;
            string roleLevel = string.Empty;
            string userId = PlayerPrefs.GetString("T3.USER");
            CharSummary selectchar = T3GameClient.Singleton<T3GameClient.GameClient>.GetInstance().GetSelectChar();
            if (null != selectchar)
            {
                roleId = selectchar.RoleID.ToString();
                roleName = selectchar.Name;
                roleLevel = selectchar.Level.ToString();
            }
            PlayerInfo userInfo = new PlayerInfo();
            userInfo.userId = userId;
            userInfo.zoneId = serverid;
            userInfo.zoneName = T3GameClient.RealSingleton<T3GameClient.ServiceManager>.GetInstance().GetActiveSrvName();
            userInfo.roleId = roleId;
            userInfo.roleName = roleName;
            userInfo.roleLevel = roleLevel;
            string userInfoJson = JsonMapper.ToJson(userInfo);
            mPlatform.SDKAppSetUserInfo(userId, xyjClient.mADIDConfg.NotifyURL, T3GameClient.RealSingleton<T3GameClient.ServiceManager>.GetInstance().ActiveGatewayID.ToString(), instance.TrueGameId, userInfoJson);
        }
        catch (Exception ex)
        {
            Debug.Log("SDKAppSetUserInfo:" + ex.ToString());
        }
    }
    public void SDKSetAlertInfoWithKeyAndMessage()
    {
        try
        {
            if (instance.TrueGameId != "40")
                return;
            mPlatform.SDKSetAlertInfoWithKeyAndMessage("isTasking", T3StringManager.StringManagerParser.instance().GetStaticStringVal("isTasking"));
            mPlatform.SDKSetAlertInfoWithKeyAndMessage("comfirm", T3StringManager.StringManagerParser.instance().GetStaticStringVal("comfirm"));
            mPlatform.SDKSetAlertInfoWithKeyAndMessage("transfailed", T3StringManager.StringManagerParser.instance().GetStaticStringVal("transfailed"));
            mPlatform.SDKSetAlertInfoWithKeyAndMessage("processing", T3StringManager.StringManagerParser.instance().GetStaticStringVal("processing"));
            mPlatform.SDKSetAlertInfoWithKeyAndMessage("transsuccess", T3StringManager.StringManagerParser.instance().GetStaticStringVal("transsuccess"));
            mPlatform.SDKSetAlertInfoWithKeyAndMessage("noproduct", T3StringManager.StringManagerParser.instance().GetStaticStringVal("noproduct"));
            mPlatform.SDKSetAlertInfoWithKeyAndMessage("invalidproduct", T3StringManager.StringManagerParser.instance().GetStaticStringVal("invalidproduct"));
        }
        catch (Exception ex)
        {
            Debug.Log("SDKSetAlertInfoWithKeyAndMessage:" + ex.ToString());
        }

    }
    public void SDKReportCustomGoal()
    {
        try
        {
            mPlatform.SDKReportCustomGoal();
        }
        catch (Exception ex)
        {
            Debug.Log("SDKReportCustomGoal:" + ex.ToString());
        }
    }
    public void EnterBBS()
    {
        try
        {
            if (SDKInitFinish)
                mPlatform.SDKEnterBBS();
        }
        catch (Exception ex)
        {
            Debug.Log("EnterBBS:" + ex.ToString());
        }
    }
    public void SetLoginFinishDelegate(LoginFinished del)
    {
        OnLoginFinished = del;
    }
    public void RemoveLoginFinishDelegate()
    {
        OnLoginFinished = null;
    }
    public void SetLogoutDelegate(FromSDKLogout del)
    {
        OnSDKLogout = del;
    }
    public void RemoveLogoutDelegate()
    {
        OnSDKLogout = null;
    }
    #endregion

    #region Private Funcs
    void onLoginFinish(string msg)
    {
        try
        {
            Debug.Log("onLoginFinish == " + msg);
            string username = string.Empty, uid = string.Empty, token = string.Empty, SdkVersion = string.Empty, unixTime = string.Empty;
            try
            {
                mLoginParam = JsonMapper.ToObject<CallbackParam>(msg);
                uid = mLoginParam.uid;
                token = mLoginParam.token;
            }
            catch (Exception e)
            {
                Debug.Log("onLoginFinish ======= " + e.Message);
            }
            
            unixTime = string.Empty;
            mLoginParam = JsonMapper.ToObject<CallbackParam>(msg);
            if (null == mLoginParam)
                return;
            username = mLoginParam.uid;
            token = mLoginParam.token;
            unixTime = string.Empty;
            if (null != OnLoginFinished)
                OnLoginFinished(uid, token, unixTime, SdkVersion);
        }
        catch (Exception ex)
        {
            Debug.Log("onLoginFinish:" + ex.Message);
        }
    }
    void onLoginCancel(string msg)
    {

    }

    void onSdkInitFinish(string msg)
    {
        onInitFinish(msg);
    }
    void onFinish(string code, string msg)
    {
        if (code != "0")
            return;
        SDKInitFinish = true;
        try
        {
            var json = JsonMapper.ToObject<EnterGameJsonObjzgyd>(msg);
            if (json.ismusic == "0")
            {
                T3GameClient.Singleton<AudioManager>.GetInstance().SwitchAudio(false);
            }
            else if (json.ismusic == "1")
            {
                T3GameClient.Singleton<AudioManager>.GetInstance().SwitchAudio(true);
            }
        }
        catch (Exception ex)
        {
            Debug.Log("onFinish ================== " + ex.Message);
        }
    }
    void onInitFinish(string msg)
    {
        try
        {
            mPlatform.mSDKVersion = mPlatform.SDKGetVersionCode();
        }
        catch (Exception ex)
        {
            Debug.Log("onInitFinish:" + ex.ToString());
        }

        Debug.Log("mPlatform.mSDKVersion: ==================== " + mPlatform.mSDKVersion);


        SDKInitFinish = true;

        try
        {
            if (!msg.Contains("sdkVersionCode"))
                return;
            var json = JsonMapper.ToObject<SDKInitFinishPlatfom>(msg);
            if (json == null)
                return;
            if (json.ismusic == "0")
            {
                T3GameClient.Singleton<AudioManager>.GetInstance().SwitchAudio(false);
            }
            else if (json.ismusic == "1")
            {
                T3GameClient.Singleton<AudioManager>.GetInstance().SwitchAudio(true);
            }

            mPlatform.mSDKVersion = Convert.ToInt32(json.sdkVersionCode);
        }
        catch (Exception ex)
        {
            Debug.Log("onInitFinish == " + ex.Message);
        }
    }
    void onPrePayFinish(string msg)
    {
        try
        {
            List<TWChargeInfo> ChargeList = JsonMapper.ToObject<List<TWChargeInfo>>(msg);
            if (null == ChargeList || null == T3GameClient.Singleton<ChargeManager>.GetInstance().mChargeCfg)
                return;
            List<ChargeInfo> clist = new List<ChargeInfo>();
            for (var i = 0; i < ChargeList.Count; i++)
            {
                var item = new ChargeInfo();
                item.Name = ChargeList[i].productName;
                item.Info = ChargeList[i].productDes;
                item.DouDou = i.ToString();
                clist.Add(item);
            }
            T3GameClient.Singleton<ChargeManager>.GetInstance().mChargeCfg.mChargeList = clist;
        }
        catch (Exception ex)
        {
            Debug.Log("onPrePayFinish:" + ex.ToString());
        }
    }
    void onLeavePlatform(string msg)
    {
        try
        {
            var obj = GameObject.Find("Main");
            if (null != obj)
                obj.SendMessage("OnQuitGameNow", string.Empty);
        }
        catch (Exception ex)
        {
            Debug.Log("onLeavePlatform:" + ex.ToString());
        }
    }
    void onLogoutFinish(string msg)
    {
        try
        {
            if (null != OnSDKLogout)
                OnSDKLogout();
        }
        catch (Exception ex)
        {
            Debug.Log("onLogoutFinish:" + ex.ToString());
        }
    }
    void onUserCenter(string msg)
    {
    }

    void doBuyResultNotification(string result)
    {
        try
        {
            if (Convert.ToInt32(result) == 0)
            {
                T3MsgHandle.MsgClient.DoBuyNotify();
            }
        }
        catch (Exception ex)
        {
            Debug.LogWarning("buy result error:" + ex.ToString());
        }
    }
    #endregion

	private bool SDKInitFinish = false;
	
	private CallbackParam mLoginParam = null;

    public string getQuickAccount()
    {
        var user = PlayerPrefs.HasKey("T3.USER");
        var pwd = PlayerPrefs.HasKey("T3.PWD");
		var account = PlayerPrefs.HasKey("T3.AccountSDK");
		if(!user || !pwd || account)
		{
            return string.Empty;
		}
        QuicAccount quicAccount = new QuicAccount();
        if (null != quicAccount)
        {
			PlayerPrefs.SetString("T3.AccountSDK","true");
            quicAccount.userName = PlayerPrefs.GetString("T3.USER");
            string password = PlayerPrefs.GetString("T3.PWD");
            quicAccount.password = DES.DecryptDES(password);
            return JsonMapper.ToJson(quicAccount);
        }
        return string.Empty;
    }

    public static string TranslatePlatformText(string text)
    {
        if (string.IsNullOrEmpty(text))
        {
            return string.Empty;
        }
        string[] Separator = { "\0" };
        if (text.Contains("\\0"))
        {
            Separator = new string[] { "\\0" };
        }
        string res = string.Empty;
        string[] texts = text.Split(Separator, StringSplitOptions.RemoveEmptyEntries);
        for (int i = 0; i < texts.Length; i++)
        {
            string str = texts[i];
            if (str.Contains("#"))
            {
                if (str.IndexOf("#") + 1 < str.Length)
                {
                    str = str.Substring(str.IndexOf("#") + 1);
                    if (str.Contains("#"))
                    {
                        if (str.IndexOf("#") + 1 < str.Length)
                        {
                            string sub = str.Substring(0, str.IndexOf("#")).Trim();
                            int t;
                            if (int.TryParse(sub, out t))
                            {
                                if (sub == xyjClient.mADIDConfg.GameID.Trim())
                                {
                                    texts[i] = str.Substring(str.IndexOf("#") + 1);
                                }
                                else
                                {
                                    continue;
                                }
                            }
                        }
                    }
                }
            }
            res += texts[i];
        }
        return res;
    }

    public class CallbackParam
    {
		public string uid = string.Empty;
        public string token = string.Empty;
    }
    public class CreateRoleJsonObj
    {
		public string userName = string.Empty;
        public string roleId = string.Empty;
        public string roleName = string.Empty;
    }
    public class EnterGameJsonObj
    {
		public string roleId = string.Empty;
        public string roleName = string.Empty;
        public string roleLevel = string.Empty;
        public string serverId = string.Empty;
        public string serverName = string.Empty;
    }
    public class QuicAccount
    {
        public string userName = string.Empty;
        public string password = string.Empty;
    }
    public class PlayerInfo
    {
        public string userId = string.Empty;
        public string roleId = string.Empty;
        public string roleName = string.Empty;
        public string zoneId = string.Empty;
        public string zoneName = string.Empty;
        public string roleLevel = "1";
    }

    public class EnterGameJsonObjzgyd
    {
        public string status = string.Empty;
        public string platform = string.Empty;
        public string isregister = string.Empty;
        public string ismusic = string.Empty;
    }

    public class SDKInitFinishPlatfom
    {
        public string status = string.Empty;
        public string platform = string.Empty;
        public string isregister = string.Empty;
        public string ismusic = string.Empty;
        public string sdkVersionCode = string.Empty;
    }
    
    public delegate void LoginFinished(string userName, string token, string unixTime, string sdkVersion);
    public delegate void FromSDKLogout();
}

public class PlatformState
{
    public string mQuickAccount = string.Empty;
    public int mSDKVersion = 1;

    string mProductName = "蓝钻";
    string mProductDesc = "1RMB=10蓝钻";
    string mProductID = "UnBoundYuanBao";
    string mRate = "10";
    string mNotifyURL = string.Empty;

#if UNITY_ANDROID
    AndroidJavaObject mAndroidObj = null;
#endif

    #region Private Funcs
    void setMessageObjName(string objName)
    {

#if UNITY_ANDROID
        if (null == mAndroidObj)
        {
            try
            {
                mAndroidObj = new AndroidJavaObject("com.lk.sdk.PluginInterface");
            }
            catch (Exception ex)
            {
                Debug.Log(ex.ToString());
            }
        }
        if (null != mAndroidObj)
            mAndroidObj.Call("setMessageObjName", objName);

#endif
    }
    void lksdkInit(string appid, string customInfo)
    {
#if UNITY_ANDROID
        if (null != mAndroidObj)
            mAndroidObj.Call("init", customInfo);
#endif
    }
    void lksdkExit()
    {
#if UNITY_ANDROID
        if (null != mAndroidObj)
            mAndroidObj.Call("deinit");
#endif
    }
    void lksdkRegister()
    {

#if UNITY_ANDROID
        if (null != mAndroidObj)
            mAndroidObj.Call("register", string.Empty);
#endif
    }
    void lksdkLogin(string customInfo)
    {
#if UNITY_ANDROID
        if (null != mAndroidObj)
            mAndroidObj.Call("login", customInfo);
#endif
    }
    void lksdkLogout(string customInfo)
    {
#if UNITY_ANDROID
        if (null != mAndroidObj)
            mAndroidObj.Call("logout", customInfo);
#endif
    }
    void lksdkUserCenter(string customInfo)
    {
#if UNITY_ANDROID
        if (null != mAndroidObj)
            mAndroidObj.Call("userCenter", customInfo);
#endif
    }
    void lksdkCheckUpdate()
    {
    }
    void lksdkUserFeedBack()
    {
#if UNITY_ANDROID
        if (null != mAndroidObj)
            mAndroidObj.Call("feedback", string.Empty);
#endif
    }
    void lksdkEnterBBS()
    {

#if UNITY_ANDROID
        if (null != mAndroidObj)
            mAndroidObj.Call("enterBBS", string.Empty);
#endif
    }
    public void lksdkSetAuth(string token, string uid)
    {
#if UNITY_ANDROID
        if (null != mAndroidObj)
            mAndroidObj.Call("setAuth", token, uid);
#endif
    }
    public void lkCreateRole(string gatewayID, string jsonobj)
    {
#if UNITY_ANDROID
        if (null != mAndroidObj)
            mAndroidObj.Call("createRole", gatewayID, jsonobj);
#endif
    }
    public void lkEnterGame(string gatewayID)
    {
#if UNITY_ANDROID
        if (null != mAndroidObj)
            mAndroidObj.Call("enterGame", gatewayID);
#endif
    }
    public void lkEnterGame(string gatewayID, string json)
    {
#if UNITY_ANDROID
        if (null != mAndroidObj)
            mAndroidObj.Call("enterGame", gatewayID, json);
#endif
    }
    void lksdkPayment(string orderID, string amount, string customInfo, string productName, string productDesc, string productID, string rate, string notifyURL, string ext)
    {
#if UNITY_ANDROID
        if (null != mAndroidObj)
            mAndroidObj.Call("pay", orderID, amount, customInfo, productName, productDesc, productID, rate, notifyURL, ext);
#endif

    }
    public int getVersionCode()
    {
        string versioncode = "0";
        try
        {
#if UNITY_ANDROID
            if (null != mAndroidObj)
                versioncode = mAndroidObj.Call<string>("getVersionCode");
#endif
            return Convert.ToInt32(versioncode);
        }
        catch
        {
            return 0;
        }
    }
    #endregion

    #region Public Funcs
    public void SetMessageObjName(string objName)
    {
        setMessageObjName(objName);
    }
    public void SDKInit(string appid, string appkey, string serverid, string cpid, string gameid)
    {
        JsonInit init = new JsonInit();
        init.appKey = appkey;
        init.serverId = serverid;
        init.cpid = cpid;
        init.gameId = gameid;
        init.orientation = "3";
        init.channelType = "1";
        lksdkInit(appid, JsonMapper.ToJson(init));
    }
    public void SetPayCfg(string productName, string productDesc, string productID, string rate, string notifyURL)
    {
        mProductName = productName;
        mProductDesc = productDesc;
        mProductID = productID;
        mRate = rate;
        mNotifyURL = notifyURL;
    }
    public void SDKExit()
    {
        lksdkExit();
    }
    public void SDKLogin()
    {
        lksdkLogin(string.Empty);
    }
    public void SDKRegister()
    {
        lksdkRegister();
    }
    public void SDKLogout()
    {
        lksdkLogout(string.Empty);
    }
    public void SDKUserCenter()
    {
        lksdkUserCenter(string.Empty);
    }
    public void SDKCheckUpdate()
    {
    }
    public void SDKUserFeedBack()
    {
        lksdkUserFeedBack();
    }
    public void SDKEnterBBS()
    {
        lksdkEnterBBS();
    }
    public void SDKSetAuth(string token, string uid)
    {
        lksdkSetAuth(token, uid);
    }
    public void SDKBuy(string productid, string appkey, string orderId, string amount, string zoneId, string userId, string roleId, string roleName, string roleLevel, string ibcode, string code, string feename, string gameId, string blueDiamond)
    {
        string customInfo = string.Format("{0}:android:{1}", zoneId, userId);
        string ext = string.Empty;
        if (xyjClient.mADIDConfg.CHID == "zgyd" || mSDKVersion > 0)
        {
			ext = JsonMapper.ToJson(new JsonExtRole(){roleId = roleId,roleName = roleName,roleLevel = roleLevel,vacCode = ibcode,customCode = code,freeName = feename, billingIndex = ibcode});
        }
        else if (xyjClient.mADIDConfg.CHID == "zglt")
        {
            ext = string.Format("{0}:{1}:{2}:{3}:{4}", roleId, roleName, ibcode, code, feename);
        }
        else
        {
            ext = string.Format("{0}:{1}", roleId, roleName);
        }
        lksdkPayment(orderId, amount, customInfo, mProductName, mProductDesc, mProductID, mRate, mNotifyURL, ext);
    }
    public void SDKAppstoreInit(string products)
    {

    }
    public void SDKAppSetUserInfo(string username, string callbackurl, string serverid, string gameid, string userInfo)
    {

    }
    public void SDKSetAlertInfoWithKeyAndMessage(string key, string message)
    {
    }
    public void SDKReportCustomGoal()
    {
    }
    public void SDKCreateRole(string gatewayID, string jsonobj)
    {
        lkCreateRole(gatewayID, jsonobj);
    }
    public void SDKEnterGame(string gatewayID, string json)
    {
        lkEnterGame(gatewayID, json);
    }
    public int SDKGetVersionCode()
    {
        return getVersionCode();
    }
    #endregion

    public class JsonInit
    {
        public string appKey = string.Empty;
        public string serverId = string.Empty;
        public string cpid = string.Empty;
        public string gameId = string.Empty;
        public string orientation = "3";
        public string channelType = "1";
    }
    public class JsonExtRole
    {
        public string roleId = string.Empty;
        public string roleName = string.Empty;
        public string roleLevel = string.Empty;
        public string vacCode = string.Empty;
        public string customCode = string.Empty;
        public string freeName = string.Empty;
        public string billingIndex = string.Empty;
        public string uid = string.Empty;
        public string token = string.Empty;
    }
    public class PayMentControl
    {
        public string orderId = string.Empty;
        public string md5Key = string.Empty;
        public string userId = string.Empty;
        public string roleId = string.Empty;
        public string productId = string.Empty;
        public string roleName = string.Empty;
        public string zoneId = string.Empty;
        public string zoneName = string.Empty;
    }
}
