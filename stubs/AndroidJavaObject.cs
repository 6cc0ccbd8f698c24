// Stand-in for the lk platform SDK (com.lk.sdk.PluginInterface, a sign-in and billing service, not rebuilt),
// reached through Unity's AndroidJavaObject. It records and prints each call and answers nothing on its own:
// the SDK's answers are played as GameObject.Find("PlatformManger").SendMessage(answer, msg).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class AndroidJavaObject
    {
        public static readonly List<KeyValuePair<string, object[]>> mCalls = new List<KeyValuePair<string, object[]>>();

        public AndroidJavaObject(string className, params object[] args)
        {
        }

        public void Call(string methodName, params object[] args)
        {
            mCalls.Add(new KeyValuePair<string, object[]>(methodName, args));
            Console.WriteLine("SDK <- " + methodName + "(" + string.Join(", ", args) + ")");
        }

        public T Call<T>(string methodName, params object[] args)
        {
            Call(methodName, args);
            return default(T);
        }
    }
}
