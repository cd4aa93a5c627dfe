/*
 * Groups up to three optional callbacks for one state: initialization, per-update work and
 * finalization.
 */
using System;

namespace RRPlugin.RRPattern {

    public class RRState {

        public Action InitMethod;
        public Action UpdateMethod;
        public Action FinalizeMethod;

        /// <summary>
        /// Every callback defaults to null, and invoking a null Action throws.
        /// </summary>
        public RRState(Action aInitMethod = null, Action aUpdateMethod = null, Action aFinalizeMethod = null) {

            InitMethod = aInitMethod;
            UpdateMethod = aUpdateMethod;
            FinalizeMethod = aFinalizeMethod;
        }
    }
}
