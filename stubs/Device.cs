// Stand-ins for the device's services: its mail composer, the push service and its audio.
// Plain and in memory; only a test's own call changes what they have.
using System;
using UnityEngine;

public static class MailComposer {
    public static bool HasMailAccount = true;

    /// <summary>
    /// Logs the mail it shows; an image is named with its URL, not downloaded.
    /// </summary>
    public static void Show(string aSubject, string aMessage, string aImageUrl, string aImageName) {
        string image = aImageUrl == null ? "" : " - Image: " + aImageName + " <" + aImageUrl + ">";
        Debug.Log("Mail composer: " + aSubject + " - " + aMessage + image);
    }
}

public static class PushService {
    private static string deviceToken;

    /// <summary>
    /// Makes a random token on the first call and gives the same one after.
    /// </summary>
    public static string GetDeviceToken() {
        if (deviceToken == null) {
            deviceToken = Guid.NewGuid().ToString("N");
        }
        return deviceToken;
    }
}

public static class DeviceAudio {
    public static bool HasDolby;
}
