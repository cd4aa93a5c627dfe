using System;

namespace RRPlugin {

    public class RRTwitter {

        public static event Action OnTwitterInitializedEvent;
        public static event Action<string> OnLoginSucceededEvent;
        public static event Action<string> OnLoginFailedEvent;
        public static event Action<object> OnRequestDidFinishEvent;
        public static event Action<string> OnRequestDidFailEvent;

        private bool initialized;
        private string userName;

        /// <summary>
        /// Throws an ArgumentException when the key or the secret is empty.
        /// </summary>
        public void Init(string aConsumerKey, string aConsumerSecret) {
            TwitterServer.RegisterApp(aConsumerKey, aConsumerSecret);
            initialized = true;
            OnTwitterInitializedEvent?.Invoke();
        }

        public void Login() {
            if (!initialized) {
                OnLoginFailedEvent?.Invoke("Twitter is not initialized");
                return;
            }
            userName = TwitterServer.SignIn();
            OnLoginSucceededEvent?.Invoke(userName);
        }

        public void Logout() {
            userName = null;
        }

        public bool IsLoggedIn() {
            return userName != null;
        }

        public void PostStatusUpdate(string aMessage) {
            PerformImagePostRequest(aMessage, null);
        }

        /// <summary>
        /// The server keeps the image's URL; nothing is downloaded.
        /// </summary>
        public void PerformImagePostRequest(string aMessage, string aImageUrl) {
            if (CanRequest()) {
                OnRequestDidFinishEvent?.Invoke(TwitterServer.Post(aMessage, aImageUrl));
            }
        }

        /// <summary>
        /// Throws an ArgumentException when the server has no such request.
        /// </summary>
        public void PerformGetRequest(string aPath) {
            if (CanRequest()) {
                OnRequestDidFinishEvent?.Invoke(TwitterServer.Get(aPath));
            }
        }

        /// <summary>
        /// Raises OnRequestDidFailEvent when logged out.
        /// </summary>
        private bool CanRequest() {
            if (!IsLoggedIn()) {
                OnRequestDidFailEvent?.Invoke("Not logged in to Twitter");
            }
            return IsLoggedIn();
        }
    }
}
