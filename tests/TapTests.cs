/*
 * Boots an Example.Start that writes to a StringWriter, scripts a tap on the quit button, then
 * checks both the quit flag and the captured text.
 */
using System.IO;
using UnityEngine;
using Xunit;

namespace Tests
{
    public class TapTests
    {
        [Fact]
        public void TapReachesTheGamesClickHandler()
        {
            StringWriter output = new StringWriter();
            Example.Start start = new Example.Start(output);
            EngineHost.FrameMilliseconds = 0;
            start.Boot();

            // QuiteApp's OnClick quits the game; NGUI's UICamera delivers the tap
            start.Run("frames 2\nadd UI/Quit QuiteApp\ntap UI/Quit\nshow\n");

            Assert.True(Application.quitRequested);
            Assert.Contains("application quit", output.ToString());
            // The captured text must record the quit but never a switch to LoginScene.
            Assert.DoesNotContain("scene LoginScene", output.ToString());
        }
    }
}
