// Stand-in for the PlayFab client service (not rebuilt): accounts in memory, keyed by device id, with
// a display name and the last value posted for each statistic. Callbacks are called at once.
using System;
using System.Collections.Generic;
using System.Linq;
using PlayFab.ClientModels;

namespace PlayFab
{
    public static class PlayFabClientAPI
    {
        private static readonly Dictionary<string, PlayerLeaderboardEntry> accounts = new Dictionary<string, PlayerLeaderboardEntry>();
        private static readonly Dictionary<(string, string), int> statistics = new Dictionary<(string, string), int>();
        private static PlayerLeaderboardEntry current;

        public static bool IsClientLoggedIn() => current != null;

        public static void LoginWithAndroidDeviceID(LoginWithAndroidDeviceIDRequest request, Action<LoginResult> resultCallback, Action<PlayFabError> errorCallback)
        {
            if (string.IsNullOrEmpty(request.AndroidDeviceId))
            {
                errorCallback(new PlayFabError { ErrorMessage = "AndroidDeviceId is required" });
                return;
            }
            // CreateAccount is ignored and an unknown device always gets a new account; PlayFab
            // creates one only when CreateAccount is true and otherwise reports an error.
            if (!accounts.TryGetValue(request.AndroidDeviceId, out current))
            {
                current = accounts[request.AndroidDeviceId] = new PlayerLeaderboardEntry { PlayFabId = (accounts.Count + 1).ToString("X16") };
            }
            resultCallback(new LoginResult { PlayFabId = current.PlayFabId });
        }

        public static void UpdateUserTitleDisplayName(UpdateUserTitleDisplayNameRequest request, Action<UpdateUserTitleDisplayNameResult> resultCallback, Action<PlayFabError> errorCallback)
        {
            if (LoggedIn(errorCallback))
            {
                // Any name is stored, even an empty one; PlayFab accepts only display names of 3
                // to 25 characters.
                current.DisplayName = request.DisplayName;
                resultCallback(new UpdateUserTitleDisplayNameResult());
            }
        }

        public static void UpdatePlayerStatistics(UpdatePlayerStatisticsRequest request, Action<UpdatePlayerStatisticsResult> resultCallback, Action<PlayFabError> errorCallback)
        {
            if (LoggedIn(errorCallback))
            {
                request.Statistics.ForEach(s => statistics[(current.PlayFabId, s.StatisticName)] = s.Value);
                resultCallback(new UpdatePlayerStatisticsResult());
            }
        }

        public static void GetLeaderboard(GetLeaderboardRequest request, Action<GetLeaderboardResult> resultCallback, Action<PlayFabError> errorCallback)
        {
            if (LoggedIn(errorCallback))
            {
                resultCallback(new GetLeaderboardResult
                {
                    Leaderboard = accounts.Values.Where(a => statistics.ContainsKey((a.PlayFabId, request.StatisticName)))
                        .Select(a => new PlayerLeaderboardEntry { PlayFabId = a.PlayFabId, DisplayName = a.DisplayName, StatValue = statistics[(a.PlayFabId, request.StatisticName)] })
                        .OrderByDescending(e => e.StatValue).Skip(request.StartPosition).Take(request.MaxResultsCount ?? 10).ToList()
                });
            }
        }

        static bool LoggedIn(Action<PlayFabError> errorCallback)
        {
            if (current == null)
            {
                errorCallback(new PlayFabError { ErrorMessage = "Not logged in" });
            }
            return current != null;
        }
    }

    public class PlayFabError
    {
        public string ErrorMessage;

        public string GenerateErrorReport() => ErrorMessage;
    }
}
