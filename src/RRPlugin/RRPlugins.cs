/*
 * Keeps one lazily made RRPlugins whose constructor builds one instance of each plugin class, each
 * exposed through a read-only property.
 */
namespace RRPlugin {

    /// <summary>
    /// One instance holds the plugin of each kind.
    /// </summary>
    public class RRPlugins {

        private static RRPlugins instance;

        private readonly RRDolby dolby = new RRDolby();
        private readonly RRGameNetwork gameNetwork = new RRGameNetwork();
        private readonly RRIAP iap = new RRIAP();
        /// <summary>
        /// Building this instance subscribes it to Application.onBeforeRender, so the first
        /// GetInstance call starts per-frame notification delivery.
        /// </summary>
        private readonly RRLocalNotification localNotification = new RRLocalNotification();
        private readonly RRMail mail = new RRMail();
        private readonly RRPushNotification pushNotification = new RRPushNotification();
        private readonly RRTwitter twitter = new RRTwitter();

        /// <summary>
        /// Later calls return the same object, so plugin state such as the Twitter and game-network
        /// login flags lasts for the whole process.
        /// </summary>
        public static RRPlugins GetInstance() {
            if (instance == null) {
                instance = new RRPlugins();
            }
            return instance;
        }

        public RRDolby Dolby { get { return dolby; } }
        public RRGameNetwork GameNetwork { get { return gameNetwork; } }
        public RRIAP IAP { get { return iap; } }
        public RRLocalNotification LocalNotification { get { return localNotification; } }
        public RRMail Mail { get { return mail; } }
        public RRPushNotification PushNotification { get { return pushNotification; } }
        public RRTwitter Twitter { get { return twitter; } }
    }
}
