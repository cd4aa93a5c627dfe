/*
 * Declares RRAnalytics, a class with no fields, methods or events.
 */
namespace RRPlugin {

    public class RRAnalytics {
    }
}
