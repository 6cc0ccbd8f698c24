// Stand-in for the game server connection (not rebuilt): records and prints the buy notice.
using System;

namespace T3MsgHandle
{
    public static class MsgClient
    {
        public static int mBuyNotifyCount = 0;

        public static void DoBuyNotify()
        {
            mBuyNotifyCount++;
            Console.WriteLine("Game server <- DoBuyNotify");
        }
    }
}
