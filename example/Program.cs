// Plays the engine's and the SDK's part, and presses what a player would.
using System;
using UnityEngine;
using T3GameClient;

new GameObject("Main").AddComponent<Main>();
GameObject platform = GameObject.Find("PlatformManger");

// The SDK answers that it is up.
platform.SendMessage("onSdkInitFinish", "{\"ismusic\":\"1\",\"sdkVersionCode\":\"0\"}");
PlatformManger.instance.SetPayCfg();

PlatformManger.instance.SetLoginFinishDelegate((uid, token, sdkVersion, unixTime) => Console.WriteLine("Logged in: uid " + uid + ", token " + token));
PlatformManger.instance.SDKLogin();
platform.SendMessage("onLoginFinish", "{\"uid\":\"u10086\",\"token\":\"tk-5f3a\"}");

// The player picks a server, logs in to the game and chooses a character.
RealSingleton<ServiceManager>.GetInstance().ActiveGatewayID = 7;
RealSingleton<ServiceManager>.GetInstance().mActiveSrvName = "Huaguo Shan";
Singleton<LoginManager>.GetInstance().UserAccount = "u10086";
PlayerPrefs.SetString("T3.USER", "u10086");
var hero = new CharSummary { RoleID = 2001, Name = "Wukong", Level = 12 };
Singleton<GameClient>.GetInstance().mSelectChar = hero;

PlatformManger.instance.SDKCreateRole(hero);
PlatformManger.instance.SDKEnterGame();
PlatformManger.instance.Buy("6", "", "", "60 yuanbao");

PlatformManger.instance.SetLogoutDelegate(() => Console.WriteLine("Logged out"));
PlatformManger.instance.SDKLogout();
platform.SendMessage("onLogoutFinish", string.Empty);
PlatformManger.instance.SDKExit();
