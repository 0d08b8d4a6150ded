using System;
using System.Linq;
using JoyStick;
using TankUnity;
using UnityEngine;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The gamepad build run from the start: the scene holds a JSHub (JSHub.sEnableJs), the run adds
    /// the pad panels beside the screens' own scripts, and the pad's buttons and the D-pad are the
    /// start's `key` command. A focused widget shows its hover sprite (`hoverSprite-name`).
    /// </summary>
    internal class Pad : IDisposable
    {
        public const string A = "JoystickButton0", B = "JoystickButton1", X = "JoystickButton2", Y = "JoystickButton3";
        public const string LB = "JoystickButton4", RB = "JoystickButton5";
        public const string Up = "UpArrow", Down = "DownArrow", Left = "LeftArrow", Right = "RightArrow";

        public readonly LoginScene Scene;

        /// <summary>A fresh player in the login scene of the gamepad build.</summary>
        public Pad()
        {
            JSHub.sEnableJs = false;
            JSHub.sInArean = false;
            Scene = new LoginScene();
            Scene.Run("add Pad JoyStick.JSHub");
        }

        /// <summary>The same player through the login into the depot, whose scene has its own hub and then the lines SCENE.</summary>
        public void EnterDepot(params string[] scene)
        {
            Scene.EnterDepot("tom", Lobby.Player, new[] { "add Pad JoyStick.JSHub" }.Concat(scene).ToArray());
            Scene.Run("frames 3");
        }

        public void Dispose()
        {
            Scene.Dispose();
            JSHub.sEnableJs = false;
            JSHub.sInArean = false;
        }

        public void Run(params string[] lines)
        {
            Scene.Run(lines);
        }

        /// <summary>Presses the pad's buttons and directions in turn, a frame each.</summary>
        public void Keys(params string[] keys)
        {
            Scene.Run(keys.Select(k => "key " + k).ToArray());
        }

        /// <summary>Whether the widget at PATH has the pad's focus (its hover sprite shows).</summary>
        public static bool Focused(string path)
        {
            GameObject hover = EngineHost.FindPath(path + "/hoverSprite-name");
            return (object)hover != null && hover.activeInHierarchy;
        }

        /// <summary>The panel that takes the pad's input.</summary>
        public static JSPanel Top
        {
            get
            {
                JSHub hub = (JSHub)UnityEngine.Object.FindObjectOfType(typeof(JSHub));
                return hub == null ? null : hub.GetCurrentPanel();
            }
        }
    }

    public class PadTests : IDisposable
    {
        private Pad mPad;

        public void Dispose()
        {
            mPad.Dispose();
        }

        public const string Logo = "UI Root (2D)/Camera/Anchor-Center/Panel/LogoUI";

        [Fact]
        public void TheLoginScreenIsWorkedWithThePadAndItsServerListTakesTheFocusWhileOpen()
        {
            mPad = new Pad();
            string list = Logo + "/ServerListUI/ServerList";
            mPad.Run("object " + list + "/UIGrid",
                "add " + Logo + "/LoginBtn TankUnity.UILoginBtn", "add " + Logo + "/Login-Button TankUnity.OnLoginAction",
                "add \"" + Logo + "/ServerListUI/Image Button\" TankUnity.OnClickServerList",
                "link \"" + Logo + "/ServerListUI/Image Button\" TankUnity.OnClickServerList m_ServerList " + list + "/UIGrid",
                "hide " + list + "/UIGrid", "prefab ui/Scence_ServersSelect_ui/SeverListItem TankUnity.OnClickServerList",
                "add " + list + " TankUnity.OnReceiveServerList",
                "link " + list + " TankUnity.OnReceiveServerList m_UIGridObject " + list + "/UIGrid",
                "add " + list + "/UIGrid UIGrid", "add " + list + "/UIGrid JoyStick.Login.ServerList",
                "add " + Logo + " JoyStick.Login.LogoUI");
            mPad.Scene.PassTheGate("S1:2", "S2:3");
            // the enter button has the focus; right goes to the server list's button, A opens the list
            Assert.True(Pad.Focused(Logo + "/Login-Button"));
            mPad.Keys(Pad.Right);
            Assert.True(Pad.Focused(Logo + "/ServerListUI/Image Button"));
            Assert.False(Pad.Focused(Logo + "/Login-Button"));
            mPad.Keys(Pad.A);
            Assert.True(Pad.Focused(list + "/UIGrid/SelectItem_0"));

            mPad.Keys(Pad.Down, Pad.A);
            Assert.Equal(1, GlobalNetDataHolder.sServerIndex);
            Assert.False(EngineHost.FindPath(list + "/UIGrid").activeSelf);
            Assert.IsType<JoyStick.Login.LogoUI>(Pad.Top);
            Assert.True(Pad.Focused(Logo + "/Login-Button"));
        }
    }
}
