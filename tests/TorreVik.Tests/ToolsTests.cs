/*
 * Checks helpers in Tools: building a connection URL from a page URL's query, converting between
 * digit strings and digit lists, and logging input only when a click lands on a sprite trigger's
 * collider.
 */
using System.Collections.Generic;
using MyTools;
using UnityEngine;
using Xunit;

namespace TorreVik.Tests
{
    public class ToolsTests
    {
        [Fact]
        public void ConnectionUrlTakesTheQueryAfterTheFirstQuestionMark()
        {
            // With no question mark there is no URL and connected stays false. With several, only
            // the text between the first and second question marks is kept as the query.
            ApiController.connected = false;
            Assert.Null(Tools.GenerateConnectionURL("https://host/play"));
            Assert.False(ApiController.connected);

            string url = Tools.GenerateConnectionURL("https://host/play?user=7&t=x?tail");
            Assert.Equal("https://www.kitchen-api.example/api/tools/token/auth?user=7&t=x", url);
            Assert.True(ApiController.connected);
        }

        [Fact]
        public void DigitsGoBothWaysDroppingWhatIsNotADigit()
        {
            Assert.Equal(new List<int> { 1, 2, 3 }, Tools.StringADigitos("a1b23"));
            Assert.Empty(Tools.StringADigitos("abc"));
            // Values outside 0 to 9, such as 12 and -4, are dropped, so {1, 12, 3, -4} gives "13".
            Assert.Equal("13", Tools.DigitosAString(new List<int> { 1, 12, 3, -4 }));
        }

        [Fact]
        public void SpriteTriggerLogsInputOnlyForAClickOnItsCollider()
        {
            using var g = new Game(1);
            Assert.Contains("Input", Game.Logged(() => g.p.Tap("bell")));

            // A click at a screen point away from the bell, run for one frame, must log no input.
            string elsewhere = Game.Logged(() =>
            {
                Host.SetMousePosition(new Vector3(30, 30, 0));
                Host.PressMouseButton(0);
                Host.Run(Host.FrameTime);
            });
            Assert.DoesNotContain("Input", elsewhere);
        }
    }
}
