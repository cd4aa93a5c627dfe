namespace RRPlugin {

    public class RRPushNotification {

        /// <summary>
        /// Asks the push service for this device's token and logs it.
        /// </summary>
        public void Register() {
            RRDebugLog.Log("Push notification token: " + PushService.GetDeviceToken());
        }
    }
}
