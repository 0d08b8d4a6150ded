using System;
using System.IO;
using System.Runtime.CompilerServices;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// A run of the tests keeps the player's files (PlayerPrefs.txt) in a new folder of its own:
    /// in the shared one a run found what another run, before it or beside it, had saved (the last
    /// server chosen, the settings), and its logins went to a server its list did not hold.
    /// </summary>
    internal static class PlayerFiles
    {
        [ModuleInitializer]
        internal static void UseAFolderOfThisRun()
        {
            string path = Path.Combine(Path.GetTempPath(), "tank-tests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(path);
            Environment.SetEnvironmentVariable("UNITY_PERSISTENT_DATA_PATH", path);
            AppDomain.CurrentDomain.ProcessExit += delegate { Directory.Delete(path, true); };
        }
    }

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
