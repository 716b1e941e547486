/*
 * Tests the splash, ChooseLevel and ChooseCar scenes. Each scene is loaded through the host, menu
 * methods are called with Click (SendMessage on a named object), and the test reads canvases,
 * textures, animations, buttons and PlayerPrefs. Load and the Frames after a Click are needed
 * because Application.LoadLevel only records the level, and the next frame builds it. For the
 * diamond-video button, HTTP requests are sent through a proxy on this machine, which either
 * answers 200 or is a closed port, so the connection check succeeds or fails without any outside
 * network.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests : GameTest
{
	[Fact]
	public void ChooseLevelUnlocksLevelOneOnFirstRunAndShowsUnlockedLevelsAndDiamonds()
	{
		// The splash comes first so the objects it keeps exist. totalDaimand is set before
		// ChooseLevel, which shows it as "7".
		Load("splash");
		PlayerPrefs.SetInt("totalDaimand", 7);
		Load("ChooseLevel");

		// PlayerPrefs start empty, so unlockLevel is 0 until ChooseLevel raises it to 1. Unlocked
		// levels get a texture named after the level, and locked ones keep a null texture.
		Assert.Equal(1, PlayerPrefs.GetInt("unlockLevel"));
		Assert.Equal("level1", Get<RawImage>("level1").texture.name);
		Assert.Null(Get<RawImage>("level2").texture);
		Assert.Equal("7", Get<Text>("score").text);
		Assert.False(Get<Canvas>("vAdd").enabled);
		Assert.False(Get<Canvas>("iConnection").enabled);

		// With 3 already stored, reloading keeps 3 rather than resetting it to 1, and levels 1 to
		// 3 show their textures.
		PlayerPrefs.SetInt("unlockLevel", 3);
		Load("ChooseLevel");
		Assert.Equal(3, PlayerPrefs.GetInt("unlockLevel"));
		Assert.Equal("level3", Get<RawImage>("level3").texture.name);
		Assert.Null(Get<RawImage>("level4").texture);
	}

	[Fact]
	public void UnlockedLevelSetsLevelAndLoadsChooseCarAndALockedOneDoesNothing()
	{
		Load("splash");
		Load("ChooseLevel");

		// Only level 1 is unlocked, so the click for level 2 neither sets Level, which stays at
		// the empty default of 0, nor loads a scene in the frame that follows.
		Click("ChooseLevel", "level1Hit2");
		Frames();
		Assert.Equal("ChooseLevel", Application.loadedLevelName);
		Assert.Equal(0, PlayerPrefs.GetInt("Level"));

		PlayerPrefs.SetInt("unlockLevel", 2);
		Click("ChooseLevel", "level1Hit2");
		Frames();
		Assert.Equal("ChooseCar", Application.loadedLevelName);
		Assert.Equal(2, PlayerPrefs.GetInt("Level"));
	}

	[Fact]
	public void PagesAnimateAndBackReturnsToTheSplash()
	{
		Load("splash");
		Load("ChooseLevel");

		Click("ChooseLevel", "playlevelForword");
		Assert.Equal(("bunch1", "bounch2"), (Get<Animation>("bunch1").playing, Get<Animation>("bunch2").playing));
		Click("ChooseLevel", "playlevelBackword");
		Assert.Equal(("Bounch1Revers", "Bounch2Revers"), (Get<Animation>("bunch1").playing, Get<Animation>("bunch2").playing));
		Click("ChooseLevel", "backSplash");
		Frames();
		Assert.Equal("splash", Application.loadedLevelName);
	}

	[Fact]
	public void DiamondAlertOpensAndClosesAndWithoutAConnectionTheButtonsTurnOffUntilClosed()
	{
		Load("splash");
		Load("ChooseLevel");
		// Eleven buttons, BT1 to BT12 without BT3, which the missing connection should turn off.
		Button[] buttons = Enumerable.Range(1, 12).Where(i => i != 3).Select(i => Get<Button>("BT" + i)).ToArray();

		Click("ChooseLevel", "openDaimondAlert");
		Assert.True(Get<Canvas>("vAdd").enabled);
		Click("ChooseLevel", "closeDaimondAlert");
		Assert.False(Get<Canvas>("vAdd").enabled);

		Click("ChooseLevel", "openDaimondAlert");
		// The port is closed, so the request fails. The test expects the no-connection canvas in
		// place of the alert, every button off, and no video.
		ThroughProxy(new TcpListener(IPAddress.Loopback, 0), false, () =>
		{
			Click("ChooseLevel", "DaimonadClick");
			Frames();
		});
		Assert.True(Get<Canvas>("iConnection").enabled);
		Assert.False(Get<Canvas>("vAdd").enabled);
		Assert.All(buttons, b => Assert.False(b.interactable));
		Assert.DoesNotContain("Vungle", Said());

		Click("ChooseLevel", "closeInternet");
		Assert.False(Get<Canvas>("iConnection").enabled);
		Assert.All(buttons, b => Assert.True(b.interactable));
	}

	[Fact]
	public void VideoForDiamondsPlaysWithAConnection()
	{
		Load("splash");
		Load("ChooseLevel");
		Click("ChooseLevel", "openDaimondAlert");

		ThroughProxy(new TcpListener(IPAddress.Loopback, 0), true, () =>
		{
			Click("ChooseLevel", "DaimonadClick");
			Frames();
		});

		Assert.Contains("Vungle: a video ad plays", Said());
		Assert.False(Get<Canvas>("vAdd").enabled);
		Assert.False(Get<Canvas>("iConnection").enabled);
	}

	// Web requests go through a proxy on this machine: one that answers 200, or a closed port.
	static void ThroughProxy(TcpListener proxy, bool answers, Action run)
	{
		// HttpClient.DefaultProxy is process-wide, so it is saved and put back in finally. Test
		// parallelism is off, so no other test sends requests through it meanwhile.
		IWebProxy saved = HttpClient.DefaultProxy;
		proxy.Start();
		// Port 0 lets the system pick a free port, which is only known once the listener has
		// started.
		int port = ((IPEndPoint)proxy.LocalEndpoint).Port;
		// Stopping at once leaves a port number with nothing listening on it, so any connection to
		// it is refused.
		if (!answers) proxy.Stop();
		Task server = !answers ? Task.CompletedTask : Task.Run(() =>
		{
			using (TcpClient client = proxy.AcceptTcpClient())
			{
				NetworkStream stream = client.GetStream();
				// Only the request line is read before replying. Content-Length 0 and Connection:
				// close let the client finish the response without a body.
				new StreamReader(stream).ReadLine();
				byte[] reply = Encoding.ASCII.GetBytes("HTTP/1.1 200 OK\r\nContent-Length: 0\r\nConnection: close\r\n\r\n");
				stream.Write(reply, 0, reply.Length);
			}
		});
		try
		{
			HttpClient.DefaultProxy = new WebProxy("http://127.0.0.1:" + port);
			run();
			// The 10-second wait only passes if the proxy answered a request by then. For the
			// closed port the task is already complete, so it passes at once.
			Assert.True(server.Wait(10000));
		}
		finally
		{
			HttpClient.DefaultProxy = saved;
			proxy.Stop();
		}
	}

	[Fact]
	public void CarChoiceShowsThatModelAndSavesItAndGoStartsTheRace()
	{
		Load("splash");
		Load("ChooseCar");

		// Choosing SUV13 shows that model, removes SUV11, and stores index 2 in car_seleted.
		Click("ChooseCar", "suv13Click");
		Frames();
		Assert.NotNull(GameObject.Find("SUV13"));
		Assert.Null(GameObject.Find("SUV11"));
		Assert.Equal(2, PlayerPrefs.GetInt("car_seleted"));

		Click("ChooseCar", "goClick");
		Frames();
		Assert.Equal("carRun", Application.loadedLevelName);
	}

	[Fact]
	public void EnergyBarsAreSet()
	{
		Load("splash");
		Load("ChooseCar");
		// The sizes of EnergyBar1 to EnergyBar3 must be 0.6, 0.3 and 0.8, in that order.
		Assert.Equal(new[] { 0.6f, 0.3f, 0.8f }, new[] { 1, 2, 3 }.Select(i => Get<Scrollbar>("EnergyBar" + i).size));
	}
}
