/*
 * Holds the charge product list and returns it as JSON, and wraps two engine calls: switching the
 * master volume fully on or off, and opening a URL.
 */
using System.Collections.Generic;
using UnityEngine;
using LitJson;

public class ChargeInfo
{
    public string Name = string.Empty;
    public string Info = string.Empty;
    public string DouDou = string.Empty;
}

// One product as the SDK's pre-pay answer sends it.
public class TWChargeInfo
{
    public string productName = string.Empty;
    public string productDes = string.Empty;
}

public class ChargeCfg
{
    public List<ChargeInfo> mChargeList = new List<ChargeInfo>();
}

public class ChargeManager
{
    public ChargeCfg mChargeCfg = new ChargeCfg();

    public string GetProducts()
    {
        // Public fields are serialised through JsonMapper, so an empty list gives [] and each
        // entry becomes an object with Name, Info and DouDou.
        return JsonMapper.ToJson(mChargeCfg.mChargeList);
    }
}

public class AudioManager
{
    public void SwitchAudio(bool on)
    {
        AudioListener.volume = on ? 1f : 0f;
    }
}

public class WebViewManager
{
    public void LoadURL(string url)
    {
        Application.OpenURL(url);
    }
}
