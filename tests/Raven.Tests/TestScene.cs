using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using GameServer;
using UnityEngine;
using Xunit;

// The engine stand-in keeps one scene in static state, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Raven.Tests
{
    /// <summary>
    /// A new scene for each test, started as the game starts: a GameObject holding GameClient, with
    /// the player data in a folder of its own and, when given, the server stand-in's URLs.
    /// </summary>
    public static class TestScene
    {
        public static GameClient Start(ServerStandIn server = null)
        {
            EngineLoop.Reset();
            UIManager.Reset();
            MessageBox.isShow = false;
            GlobalVar.InGame = false;
            GlobalVar.GameMode = EGameMode.E_GM_NONE;
            GlobalVar.isTutorialPlaying = false;
            GlobalVar.ApplicationQuitPopup = false;
            NativeUtils.internetConnected = true;
            Application.persistentDataPath = Path.Combine(Path.GetTempPath(), "raven-test-" + Guid.NewGuid().ToString("N"));
            GameClient client = new GameObject("GameClient", typeof(GameClient)).GetComponent<GameClient>();
            if (server != null)
            {
                GameClient.fenretoPush.requestURL = server.PushURL;
                HttpGameServer.Instance.url = server.GameURL;
            }
            return client;
        }

        public static ServerStandIn Server(string responseFile = null)
        {
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return new ServerStandIn(port, responseFile);
        }

        /// <summary>The text of the open notice box, or null when none is up.</summary>
        public static string MessageBoxText()
        {
            GameObject box = GameObject.Find("MessageBox(Clone)");
            return box == null ? null : box.transform.FindChild("Text").GetComponent<UILabel>().text;
        }
    }
}
