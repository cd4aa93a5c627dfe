/*
 * Puts each game-service call behind a login flag that each instance keeps, and reports outcomes
 * only through static events. Login checks first that the service is available and then that it
 * accepts sign-in, and sets the flag only when both hold. Every other call first asks
 * IsAuthenticated and skips the service call while the instance is logged out.
 */
using System;

namespace RRPlugin {

    public class RRGameNetwork {

        /// <summary>
        /// The events are static, so a handler added once hears every instance, while the login
        /// flag below belongs to each instance.
        /// </summary>
        public static event Action OnLoggedInEvent;
        public static event Action OnLoginFailedEvent;
        public static event Action OnNotAvailableEvent;
        public static event Action OnNotAuthenticatedEvent;

        private bool loggedIn;

        public void Login() {
            // The flag is cleared first, so a failed retry after an earlier success leaves the
            // instance logged out.
            loggedIn = false;
            if (!GameService.Available) {
                OnNotAvailableEvent?.Invoke();
            } else if (!GameService.AcceptsSignIn) {
                OnLoginFailedEvent?.Invoke();
            } else {
                loggedIn = true;
                OnLoggedInEvent?.Invoke();
            }
        }

        public void ShowLeaderboard(string aLeaderboardID) {
            if (IsAuthenticated()) {
                GameService.ShowLeaderboard(aLeaderboardID);
            }
        }

        public void ReportLeaderboardScore(long aScore, string aLeaderboardID) {
            if (IsAuthenticated()) {
                GameService.ReportScore(aScore, aLeaderboardID);
            }
        }

        public void ReportAchievements(string aAchievementID) {
            if (IsAuthenticated()) {
                GameService.UnlockAchievement(aAchievementID);
            }
        }

        public void ResetAchievements() {
            if (IsAuthenticated()) {
                GameService.ResetAchievements();
            }
        }

        public void ShowAchievements() {
            if (IsAuthenticated()) {
                GameService.ShowAchievements();
            }
        }

        /// <summary>
        /// Raises OnNotAuthenticatedEvent before a successful Login.
        /// </summary>
        private bool IsAuthenticated() {
            if (!loggedIn) {
                OnNotAuthenticatedEvent?.Invoke();
            }
            return loggedIn;
        }
    }
}
