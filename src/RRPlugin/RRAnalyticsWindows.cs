/*
 * Declares an empty RRAnalytics subclass that adds nothing to its base class.
 */
using UnityEngine;

namespace RRPlugin
{
    public class RRAnalyticsWindows : RRAnalytics
    {
      
    }
}
