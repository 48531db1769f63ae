/*
 * Tests two components on their own: a coupon fetch against a one-shot HTTP responder on loopback,
 * and a background script's view measurement against a trigonometric reference. The coupon test
 * holds the responder's reply behind a gate, checks that the handler's coupon is unchanged while
 * the request is pending, then opens the gate and pumps frames until the coroutine, wrapped by
 * Then, signals that it has finished.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using UnityEngine;
using Xunit;

/// <summary>Jobs 24 (TelmeVexHandler) and 26 (BackGround).</summary>
public class OtherScriptTests
{
	/// <summary>Answers one GET on a loopback port of its own once the gate opens.</summary>
	static Task Serve(TcpListener server, ManualResetEventSlim gate, string status, string body)
	{
		// Runs on a pool thread so the test thread stays free to pump frames; it accepts exactly
		// one client and answers it once.
		return Task.Run(() =>
		{
			using TcpClient client = server.AcceptTcpClient();
			NetworkStream stream = client.GetStream();
			byte[] buffer = new byte[4096];
			string request = "";
			// A single Read may return only part of the request, so chunks are appended until the
			// blank line that ends the headers arrives.
			while (!request.Contains("\r\n\r\n"))
				request += Encoding.ASCII.GetString(buffer, 0, stream.Read(buffer, 0, buffer.Length));
			// The reply waits for the test to open the gate, for at most 20 seconds, so the
			// handler can be observed mid-request.
			gate.Wait(TimeSpan.FromSeconds(20));
			byte[] content = Encoding.UTF8.GetBytes(body);
			// Content-Length counts the UTF-8 bytes of the body, not its characters, and
			// Connection: close tells the client no more data follows.
			byte[] head = Encoding.ASCII.GetBytes("HTTP/1.1 " + status + "\r\nContent-Type: application/json\r\nContent-Length: "
				+ content.Length + "\r\nConnection: close\r\n\r\n");
			stream.Write(head);
			stream.Write(content);
		});
	}

	/// <summary>
	/// Yielding the inner routine makes the coroutine runner finish it as a nested coroutine, so
	/// done runs only after its last step.
	/// </summary>
	static System.Collections.IEnumerator Then(System.Collections.IEnumerator routine, Action done)
	{
		yield return routine;
		done();
	}

	[Theory]
	[InlineData("200 OK", "{\"couponCode\":\"NEW10\",\"expiryDate\":\"2030-01-31\"}", "NEW10")]
	[InlineData("404 Not Found", "", "OLD")]
	public void CouponIsKeptOnlyOnceTheRequestCompletes(string status, string body, string kept)
	{
		Host.Reset();
		// Port 0 lets the system pick a free port, which is read back from LocalEndpoint to build
		// the URL.
		TcpListener server = new TcpListener(IPAddress.Loopback, 0);
		server.Start();
		try
		{
			using ManualResetEventSlim gate = new ManualResetEventSlim();
			Task serving = Serve(server, gate, status, body);
			TelmeVexHandler handler = new GameObject("TelmeVexHandler").AddComponent<TelmeVexHandler>();
			handler.CouponLinkURL = "http://" + IPAddress.Loopback + ":" + ((IPEndPoint)server.LocalEndpoint).Port + "/coupon";
			handler.TelmeVexCoupon = new TelmeVexCoupon { couponCode = "OLD" };
			bool done = false;
			handler.StartCoroutine(Then(handler.GetTelmeVexCouponData(), () => done = true));
			// With the gate still closed, half a second of frames must leave the routine
			// unfinished and the old coupon in place.
			Play.Wait(0.5f);
			Assert.False(done);
			Assert.Equal("OLD", handler.TelmeVexCoupon.couponCode);

			gate.Set();
			// Up to 2000 frames with 5 ms sleeps between them, so the request can complete across
			// frames.
			for (int i = 0; i < 2000 && !done; i++)
			{
				Host.Frame();
				Thread.Sleep(5);
			}
			Assert.True(done);
			Assert.True(serving.Wait(TimeSpan.FromSeconds(5)));
			Assert.Equal(kept, handler.TelmeVexCoupon.couponCode);
			if (kept == "NEW10")
				Assert.Equal("2030-01-31", handler.TelmeVexCoupon.expiryDate);
		}
		finally { server.Stop(); }
	}

	[Fact]
	public void BackGroundMeasuresTheViewAtTheNearPlane()
	{
		float fov = 35f, near = 2f;
		int width = 600, height = 800;
		Host.Reset();
		Host.SetScreen(width, height);
		GameObject cam = new GameObject("Main Camera");
		cam.tag = "MainCamera";
		Camera camera = cam.AddComponent<Camera>();
		camera.fieldOfView = fov;
		camera.nearClipPlane = near;
		cam.transform.position = new Vector3(5, 2, -3);
		cam.transform.eulerAngles = new Vector3(20, 40, 0);
		BackGround view = new GameObject("BackGround").AddComponent<BackGround>();
		Host.Frame();

		// Worked example: 2 × 2 × tan(17.5°) ≈ 1.261 high, and with aspect 600/800 = 0.75, about
		// 0.946 wide.
		double viewHeight = 2 * near * Math.Tan(fov / 2 * Math.PI / 180);
		double aspect = (double)width / height;
		Assert.Equal(viewHeight * aspect, view.ResWidth, 3);
		Assert.Equal(viewHeight, view.ResHeight, 3);
	}
}
