/*
 * Sends mail through the device's composer and reports the outcome through static events; a plain
 * post is an image post with no image.
 */
using System;

namespace RRPlugin {

    public class RRMail {

        public static event Action OnEmailSharedSucceededEvent;
        public static event Action<string> OnEmailSharedFailedEvent;

        public void SharePost(string aSubject, string aMessage) {
            ShareImagePost(aSubject, aMessage, null, null);
        }

        /// <summary>
        /// The image is attached by its URL; nothing is downloaded.
        /// </summary>
        public void ShareImagePost(string aSubject, string aMessage, string aImageUrl, string aImageName) {
            // Without an account the composer is never opened, and only the failure event fires,
            // with a fixed reason text.
            if (!MailComposer.HasMailAccount) {
                OnEmailSharedFailedEvent?.Invoke("No mail account is set up on this device");
                return;
            }
            MailComposer.Show(aSubject, aMessage, aImageUrl, aImageName);
            OnEmailSharedSucceededEvent?.Invoke();
        }
    }
}
