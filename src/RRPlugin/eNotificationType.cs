/*
 * Declares the enum eNotificationType, whose only value is Repeated.
 */
namespace RRPlugin {

    public enum eNotificationType {
        Repeated
    }
}
