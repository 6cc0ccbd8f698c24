using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

// The engine's state is shared, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class PlatformTests
{
    static List<KeyValuePair<string, object[]>> Calls => AndroidJavaObject.mCalls;

    // Brings the game up from its start, as the engine does, with nothing yet sent to the SDK.
    static void Start()
    {
        Calls.Clear();
        new GameObject("Main").AddComponent<Main>();
    }

    [Fact]
    public void StartInitsTheSdkFromTheSettings()
    {
        Start();
        Assert.Equal(new object[] { "PlatformManger" }, Calls.Single(c => c.Key == "setMessageObjName").Value);
        Assert.Equal("{\"appKey\":\"placeholder-app-key\",\"serverId\":\"\",\"cpid\":\"placeholder-adid\",\"gameId\":\"33\",\"orientation\":\"3\",\"channelType\":\"1\"}",
            Calls.Single(c => c.Key == "init").Value[0]);
    }
}
