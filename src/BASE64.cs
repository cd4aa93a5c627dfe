/// <summary>
/// Returns a fixed string from the static Key property.
/// </summary>
public class BASE64 {
    public static string Key {
        get {
            string result = "YOUR_BASE64_PUBLIC_KEY";
            return result;
        }
    }
}
