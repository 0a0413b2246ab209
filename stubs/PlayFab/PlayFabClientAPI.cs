// Stand-in for the PlayFab client service (a game server and sign-in service, not rebuilt): accounts in memory,
// keyed by device id, with display names and the last value posted for each statistic. Callbacks are called at once.
using System;
using System.Collections.Generic;
using System.Linq;
using PlayFab.ClientModels;

namespace PlayFab
{
    public static class PlayFabClientAPI
    {
        private class Account
        {
            public string Id;
            public string DisplayName;
            public readonly Dictionary<string, int> Statistics = new Dictionary<string, int>();
        }

        private static readonly Dictionary<string, Account> accounts = new Dictionary<string, Account>();
        private static Account current;

        public static bool IsClientLoggedIn()
        {
            return current != null;
        }

        public static void LoginWithAndroidDeviceID(LoginWithAndroidDeviceIDRequest request, Action<LoginResult> resultCallback, Action<PlayFabError> errorCallback)
        {
            if (string.IsNullOrEmpty(request.AndroidDeviceId))
            {
                errorCallback(new PlayFabError { ErrorMessage = "Invalid input parameters: AndroidDeviceId is required" });
                return;
            }
            if (!accounts.TryGetValue(request.AndroidDeviceId, out var account))
            {
                if (request.CreateAccount != true)
                {
                    errorCallback(new PlayFabError { ErrorMessage = "User not found" });
                    return;
                }
                account = accounts[request.AndroidDeviceId] = new Account { Id = (accounts.Count + 1).ToString("X16") };
            }
            current = account;
            resultCallback(new LoginResult { PlayFabId = account.Id });
        }

        public static void UpdateUserTitleDisplayName(UpdateUserTitleDisplayNameRequest request, Action<UpdateUserTitleDisplayNameResult> resultCallback, Action<PlayFabError> errorCallback)
        {
            if (LoggedIn(errorCallback))
            {
                current.DisplayName = request.DisplayName;
                resultCallback(new UpdateUserTitleDisplayNameResult { DisplayName = request.DisplayName });
            }
        }

        public static void UpdatePlayerStatistics(UpdatePlayerStatisticsRequest request, Action<UpdatePlayerStatisticsResult> resultCallback, Action<PlayFabError> errorCallback)
        {
            if (LoggedIn(errorCallback))
            {
                request.Statistics.ForEach(s => current.Statistics[s.StatisticName] = s.Value);
                resultCallback(new UpdatePlayerStatisticsResult());
            }
        }

        // The players who posted the statistic, best first, from StartPosition for MaxResultsCount.
        public static void GetLeaderboard(GetLeaderboardRequest request, Action<GetLeaderboardResult> resultCallback, Action<PlayFabError> errorCallback)
        {
            if (LoggedIn(errorCallback))
            {
                resultCallback(new GetLeaderboardResult
                {
                    Leaderboard = accounts.Values.Where(a => a.Statistics.ContainsKey(request.StatisticName))
                        .OrderByDescending(a => a.Statistics[request.StatisticName])
                        .Skip(request.StartPosition).Take(request.MaxResultsCount ?? 10)
                        .Select(a => new PlayerLeaderboardEntry { PlayFabId = a.Id, DisplayName = a.DisplayName, StatValue = a.Statistics[request.StatisticName] })
                        .ToList()
                });
            }
        }

        static bool LoggedIn(Action<PlayFabError> errorCallback)
        {
            if (current == null)
            {
                errorCallback(new PlayFabError { ErrorMessage = "Must be logged in to call this method" });
            }
            return current != null;
        }
    }
}
