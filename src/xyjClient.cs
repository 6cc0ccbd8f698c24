/*
 * Loads shipped JSON settings from Resources once: the ADID config into a static field, user
 * comment URLs per UserCommentManger instance, and static strings into one parser instance. It
 * then serves lookups from those dictionaries and fields.
 */
using System.Collections.Generic;
using UnityEngine;
using LitJson;

public class ADIDConfg
{
    public string GameID = string.Empty;
    public string AppID = string.Empty;
    public string AppKey = string.Empty;
    public string ADID = string.Empty;
    public string NotifyURL = string.Empty;
    public string ProductID = string.Empty;
    public string CHID = string.Empty;
    public bool PayFromLK = false;
}

public class xyjClient
{
    /// <summary>
    /// Runs when xyjClient is first touched; if the asset is absent, Load returns null and reading
    /// .text throws, so the type cannot initialise.
    /// </summary>
    public static ADIDConfg mADIDConfg = JsonMapper.ToObject<ADIDConfg>(Resources.Load<TextAsset>("ADIDConfig").text);
    static readonly xyjClient mInst = new xyjClient();

    public static xyjClient GetInstance()
    {
        return mInst;
    }

    public string GetADID()
    {
        return mADIDConfg.ADID;
    }
}

public class UserCommentManger
{
    public enum ConfigType
    {
        PayURL,
    }

    Dictionary<string, string> mUrls = JsonMapper.ToObject<Dictionary<string, string>>(Resources.Load<TextAsset>("UserCommentConfig").text);

    public string GetUrl(ConfigType type)
    {
        // The key is the enum member's name, such as "PayURL"; a key absent from the file throws
        // KeyNotFoundException.
        return mUrls[type.ToString()];
    }
}

namespace T3StringManager
{
    public class StringManagerParser
    {
        static readonly StringManagerParser mInst = new StringManagerParser();
        Dictionary<string, string> mStaticStrings = JsonMapper.ToObject<Dictionary<string, string>>(Resources.Load<TextAsset>("StaticString").text);

        public static StringManagerParser instance()
        {
            return mInst;
        }

        public string GetStaticStringVal(string key)
        {
            // An unknown key throws KeyNotFoundException rather than returning a default.
            return mStaticStrings[key];
        }
    }
}
