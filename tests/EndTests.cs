using System.Collections.Generic;
using System.Linq;
using GARTADOR.Game.StateMachine.GameStart;
using PlayFab;
using PlayFab.ClientModels;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using Object = UnityEngine.Object;

namespace GARTADOR.Tests
{
    public class EndTests
    {
        [Fact]
        public void ResultsShowAtTheEndAndAnEmptyNameIsRefused()
        {
            var view = Game.StartRound();
            Game.Click(Game.Asked(view));
            var output = Game.Run("wait 185", "press SetName");

            Assert.Equal("Correct items returned: 1", view.correct.text);
            Assert.Equal("Aliens angry: 0", view.wrong.text);
            Assert.Equal("Time spent in translator: 0", view.dictionary.text);
            Assert.Equal("OVERALL SCORE: 20", view.Score.text);
            Assert.Equal(Color.red, view.nameField.image.color);
            Assert.DoesNotContain("nameUpdated", output);
            Assert.False(view.led.activeInHierarchy);
        }

        [Fact]
        public void NamedScoreIsListedWithAHigherRivalFirst()
        {
            PlayFabClientAPI.LoginWithAndroidDeviceID(new LoginWithAndroidDeviceIDRequest { AndroidDeviceId = "rival", CreateAccount = true }, r => { }, null);
            PlayFabClientAPI.UpdateUserTitleDisplayName(new UpdateUserTitleDisplayNameRequest { DisplayName = "Rival" }, r => { }, null);
            PlayFabClientAPI.UpdatePlayerStatistics(new UpdatePlayerStatisticsRequest { Statistics = new List<StatisticUpdate> { new StatisticUpdate { StatisticName = "score", Value = 1000 } } }, r => { }, null);

            Game.StartRound();
            Game.Run("wait 185", "type Zorg", "press SetName");
            var rows = Object.FindObjectsOfType<Text>().Where(t => t.gameObject.name == "Entry(Clone)").ToArray();

            Assert.Equal("Rival: 1000", rows[0].text);
            Assert.Equal(Color.green, rows.Single(r => r.text.StartsWith("Zorg: ")).GetComponent<Image>().color);
        }

        [Fact]
        public void PlayAgainStartsAFreshRoundAndPostsUnderTheSavedName()
        {
            Game.StartRound();
            Game.Run("wait 185", "type Zorg", "press SetName", "press PlayAgain", "wait 0.1");
            var view = Object.FindObjectOfType<GameStartViewController>();

            Assert.Equal(0, view.State.score);
            Assert.Equal(2, Game.Items().Length);
            Game.Click(Game.Asked(view));
            Game.Run("wait 185");
            Assert.Equal(20, view.State.score);
            Assert.Contains(Object.FindObjectsOfType<Text>(), t => t.text == "Zorg: 20");
        }
    }
}
