/*
 * Drives each screen through Player.Main with console output captured, then checks the exit code
 * and the order of the printed lines. Several tests change a stub's static switch before a run and
 * set it back before asserting. Parallel runs are off because the console, the stubs and the
 * plugin singleton are shared by every test.
 */
using System;
using System.IO;
using System.Linq;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Runs each screen through the player, as its start command does, and reads what it prints.
/// </summary>
public class ScreenTests {

    private static string Run(int aExpectedResult, params string[] aArgs) {
        // The real writer is saved and put back in finally, so a failed exit-code assertion does
        // not leave later tests writing into this buffer.
        TextWriter console = Console.Out;
        StringWriter output = new StringWriter();
        Console.SetOut(output);
        try {
            Assert.Equal(aExpectedResult, Player.Main(aArgs));
        } finally {
            Console.SetOut(console);
        }
        return output.ToString();
    }

    private static void AssertInOrder(string aOutput, params string[] aParts) {
        int at = 0;
        foreach (string part in aParts) {
            // Each search starts where the previous part was found, so every part must appear no
            // earlier than the one before it.
            at = aOutput.IndexOf(part, at);
            Assert.True(at >= 0, "\"" + part + "\" missing in order from:\n" + aOutput);
        }
    }

    [Fact]
    public void AutoRotateTurns50DegreesASecond() {
        // wait:1 runs round(1 / 0.02) = 50 frames, and Player prints the total turn as 2·acos(W)
        // in degrees, with the axis taken as (X, Y, Z) divided by sin(acos W).
        Assert.Contains("Rotation: 50.0 degrees about (0.15, 0.62, 0.77)", Run(0, "AutoRotate", "wait:1"));
    }

    [Fact]
    public void BackLoadsTheMainSceneAndAnUnknownButtonFails() {
        // LoadLevel is printed during the frame and the drawn labels after it, hence this order;
        // False needs DeviceAudio.HasDolby to be off, which the Dolby test restores.
        AssertInOrder(Run(0, "TestManagerDolby", "Back"), "LoadLevel: MainTestScene", "Dolby Available: False | Back");
        // An unknown label is still in GUI.pressed after its frame, and Player then exits with 1;
        // an unknown class returns 2 before any frame runs.
        Assert.Contains("No button \"Nope\"", Run(1, "TestManagerDolby", "Nope"));
        Assert.Contains("No MonoBehaviour class named Nope", Run(2, "Nope"));
    }

    [Fact]
    public void DolbyIsAvailableWhenTheDeviceHasIt() {
        // The switch is set back before asserting, so a failed check does not leave Dolby on for
        // the Back test.
        DeviceAudio.HasDolby = true;
        string output = Run(0, "TestManagerDolby");
        DeviceAudio.HasDolby = false;
        Assert.Contains("Dolby Available: True", output);
    }

    [Fact]
    public void TwitterLogsInPostsAndLogsOut() {
        // The first Login fails because Init has not run yet; the timeline GET lists the text post
        // and then the image post as #2, and the last Text Post fails after Logout.
        AssertInOrder(Run(0, "TestManagerTwitter", "Login", "Initialize", "Login", "Text Post", "Image Post", "Perform Get Request", "Logout", "Text Post"),
            "Twitter login failed: Twitter is not initialized", "Twitter successfully initialized",
            "Username: " + Environment.UserName, "Twitter Logged In: True", "\"Test Message 0\"",
            "\"Test Message\" with image http://images.example/uploads/about_300.jpg",
            "\"Test Message 0\", #2 \"Test Message\" with image http://images.example/uploads/about_300.jpg" + Environment.NewLine,
            "Twitter Logged In: False", "On request did fail - Error: Not logged in");
    }

    [Fact]
    public void TwitterInitWithAnEmptyKeyThrows() {
        // Init throws before it sets its flag, so running this test first does not stop the first
        // Login in the Twitter screen test from failing.
        Assert.Throws<ArgumentException>(() => RRPlugin.RRPlugins.GetInstance().Twitter.Init("", "secret"));
    }

    [Fact]
    public void GameNetworkReportsAndShowsOnlyWhenLoggedIn() {
        // The first press needs a logged-out instance; the other game-network test ends on a
        // failed Login, and Login clears the flag first, so run order does not matter. Reset
        // clears the stub's set, hence none at the end.
        AssertInOrder(Run(0, "TestManagerGameNetwork", "Show Leaderboard", "Login", "Report Leaderboard Score", "Show Leaderboard",
                "Report Achievements", "Show Achievements", "Reset Achievements", "Show Achievements"),
            "Not authenticated", "Login successful", "Leaderboard YOUR_LEADERBOARD_ID: 100",
            "Achievements: YOUR_ACHIEVEMENT_ID", "Achievements: none");
    }

    [Fact]
    public void GameNetworkLoginFailsWhenTheServiceIsMissingOrRefuses() {
        GameService.Available = false;
        // Each run's Login clears the flag before failing, so a login kept by the singleton from
        // an earlier test does not carry over.
        string notAvailable = Run(0, "TestManagerGameNetwork", "Login", "Show Achievements");
        GameService.Available = true;
        GameService.AcceptsSignIn = false;
        string refused = Run(0, "TestManagerGameNetwork", "Login", "Show Achievements");
        GameService.AcceptsSignIn = true;
        AssertInOrder(notAvailable, "Game service not available", "Not authenticated");
        AssertInOrder(refused, "Login failed", "Not authenticated");
    }

    [Fact]
    public void UnpaidPurchaseFailsAndRestoreFindsNothing() {
        // With PaidProducts empty the purchase fails, and the restore returns an empty table,
        // which still raises the restored event.
        string output = Run(0, "TestManagerIAP", "Purchase Product", "Restore IAP");
        AssertInOrder(output, "Purchase failed", "Products restored");
        Assert.DoesNotContain("Product purchased", output);
    }

    [Fact]
    public void PaidProductIsRestoredAndPurchased() {
        // The product is paid before the run and cleared before asserting; the restore replays it
        // with quantity 1, and the purchase then succeeds with quantity 1.
        AppStore.PaidProducts["YOUR_PRODUCT_ID"] = 1;
        string output = Run(0, "TestManagerIAP", "Restore IAP", "Purchase Product");
        AppStore.PaidProducts.Clear();
        AssertInOrder(output, "Product purchased: YOUR_PRODUCT_ID - Quantity: 1", "Products restored", "Product purchased: YOUR_PRODUCT_ID - Quantity: 1");
    }

    [Fact]
    public void CancelledPurchaseAndUnreachableStore() {
        // In the stub a cancel is checked before reachability, and an unreachable store makes
        // Restore return null, hence the restore-failed event.
        AppStore.CancelsPurchase = true;
        AppStore.Reachable = false;
        string output = Run(0, "TestManagerIAP", "Purchase Product", "Restore IAP");
        AppStore.CancelsPurchase = false;
        AppStore.Reachable = true;
        AssertInOrder(output, "Purchase cancelled", "Product restore failed");
    }

    [Fact]
    public void LocalNotificationCallsItsActionWhenDueUnlessCancelled() {
        // The press happens in frame 1 at Time.time 0.02, so the entry is due at 5.02. wait:4 ends
        // at 4.02 with the counter still 0, and wait:2 delivers it in frame 251, after which the
        // counter reads 1.
        AssertInOrder(Run(0, "TestManagerLocalNotification", "Notification After 5 Seconds", "wait:4", "wait:2"),
            "Notification Action Counter: 0", "Test Message", "Local notification received", "Notification Action Counter: 1");
        // Cancel empties the list before anything is due, so six seconds pass with no delivery.
        string cancelled = Run(0, "TestManagerLocalNotification", "Notification After 5 Seconds", "Cancel All Notifications", "wait:6");
        Assert.DoesNotContain("received", cancelled);
        Assert.DoesNotContain("Counter: 1", cancelled);
    }

    [Fact]
    public void MailComposerShowsBothPosts() {
        // The plain post shows no image part, while the image post adds the image name and its URL
        // in angle brackets; each is followed by the success event.
        string output = Run(0, "TestManagerMail", "Share Post", "Share Image Post");
        AssertInOrder(output, "Test Subject - Test Message", "Email share succeeded.",
            "Test Subject - Test Message - Image: Test Image <http://images.example/uploads/about_300.jpg>", "Email share succeeded.");
    }

    [Fact]
    public void MailFailsWithoutAnAccount() {
        // The switch is set back before asserting, so later mail tests still find an account.
        MailComposer.HasMailAccount = false;
        string output = Run(0, "TestManagerMail", "Share Post");
        MailComposer.HasMailAccount = true;
        Assert.Contains("Email share failed - Error: No mail account", output);
    }

    [Fact]
    public void PushRegisterGivesTheSameTokenTwice() {
        // PushService keeps the first random token in a static field, so both registrations print
        // the same value.
        string[] tokens = Run(0, "TestManagerPushNotification", "Register", "Register").Split(Environment.NewLine)
            .Where(aLine => aLine.StartsWith("Push notification token: ")).ToArray();
        Assert.Equal(2, tokens.Length);
        Assert.Equal(tokens[0], tokens[1]);
    }
}
