using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    public class StartTests
    {
        [Fact]
        public void StartLoadsTheLoginScene()
        {
            StringWriter output = new StringWriter();
            Example.Start start = new Example.Start(output);
            EngineHost.FrameMilliseconds = 0;
            start.Boot();
            Assert.NotNull(GameObject.FindObjectOfType<InitGameManager>());

            start.Run("frames 2\nshow\nquit\n");

            Assert.Equal("LoginScene", Application.loadedLevelName);
            // the first scene's object is unloaded with its scene
            Assert.Null(GameObject.FindObjectOfType<InitGameManager>());
            Assert.Contains("scene LoginScene", output.ToString());
        }
    }
}
