/*
 * Loads the first scene against a fresh, empty preferences file, runs 30 frames of a sixtieth of a
 * second, and expects the login panel to be the current one.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    [Collection("Engine")]
    public class StartTests
    {
        [Fact]
        public void TheFirstSceneReachesTheLoginScreen()
        {
            Environment.SetEnvironmentVariable("UNITY_PLAYERPREFS", Path.GetTempFileName());
            EngineLoop.Reset();
            Player.Scene.Load();
            for (int i = 0; i < 30; i++)
                EngineLoop.Frame(1 / 60f);

            Assert.Equal(DataStyle.PanelState.LoginPanel, UIMain.instance.CurPanelState);
        }
    }
}
