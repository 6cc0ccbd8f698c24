/*
 * Process-wide singletons, each made once per type on first use, hold the chosen gateway and
 * server name, the account and the selected character, which other code sets directly and reads
 * back through the getters.
 */
namespace T3GameClient
{
    public class Singleton<T> where T : new()
    {
        /// <summary>
        /// The field lives in Singleton&lt;T&gt;, so RealSingleton&lt;ServiceManager&gt; and
        /// Singleton&lt;ServiceManager&gt; share this one object.
        /// </summary>
        static readonly T mInstance = new T();

        public static T GetInstance()
        {
            return mInstance;
        }
    }

    public class RealSingleton<T> : Singleton<T> where T : new()
    {
    }

    public class CharSummary
    {
        public long RoleID;
        public string Name = string.Empty;
        public int Level;
    }

    // The server that the player chose.
    public class ServiceManager
    {
        public int ActiveGatewayID;
        public string mActiveSrvName = string.Empty;

        public string GetActiveSrvName()
        {
            return mActiveSrvName;
        }
    }

    public class LoginManager
    {
        public string UserAccount = string.Empty;
    }

    public class GameClient
    {
        public CharSummary mSelectChar = null;

        public CharSummary GetSelectChar()
        {
            return mSelectChar;
        }
    }
}
