// Stand-in for Twitter's server: accepts any app with a non-empty key and secret, signs in this
// machine's user and keeps posts in memory, numbered from 1; a GET of the user's timeline lists them.
using System;
using System.Collections.Generic;

public class TwitterPost {
    public int Number;
    public string Text;
    public string ImageUrl;

    public override string ToString() {
        return "#" + Number + " \"" + Text + "\"" + (ImageUrl == null ? "" : " with image " + ImageUrl);
    }
}

public static class TwitterServer {
    private static readonly List<TwitterPost> posts = new List<TwitterPost>();

    public static void RegisterApp(string aConsumerKey, string aConsumerSecret) {
        if (string.IsNullOrEmpty(aConsumerKey) || string.IsNullOrEmpty(aConsumerSecret)) {
            throw new ArgumentException("Twitter needs a consumer key and secret");
        }
    }

    public static string SignIn() {
        return Environment.UserName;
    }

    public static TwitterPost Post(string aText, string aImageUrl) {
        TwitterPost post = new TwitterPost { Number = posts.Count + 1, Text = aText, ImageUrl = aImageUrl };
        posts.Add(post);
        return post;
    }

    public static string Get(string aPath) {
        if (aPath != "statuses/user_timeline") {
            throw new ArgumentException("Twitter has no request " + aPath);
        }
        return string.Join(", ", posts);
    }
}
