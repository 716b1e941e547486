// Stand-in for Unity's engine (UnityEngine.dll): physics, cameras, rendering, sound, web and
// sign-in, plainly. No physics engine, renderer, audio device or sign-in service is rebuilt.
using System;
using System.Net.Http;

namespace UnityEngine
{
	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public Vector3 centerOfMass;

		// Plain: mass 1, one fixed step.
		public void AddForce(Vector3 force) { velocity = velocity + force * Host.FixedStep; }
	}

	public class Collider : Component
	{
		public bool enabled = true;
	}

	public struct WheelFrictionCurve
	{
		public float stiffness;
	}

	public class WheelCollider : Collider
	{
		public float motorTorque, brakeTorque, steerAngle, rpm;
		public float radius = 0.5f, suspensionDistance = 0.1f;
		public WheelFrictionCurve forwardFriction = new WheelFrictionCurve { stiffness = 1 };
		public WheelFrictionCurve sidewaysFriction = new WheelFrictionCurve { stiffness = 1 };
	}

	public struct RaycastHit
	{
		public Vector3 point;
	}

	public static class Physics
	{
		// No ground is modelled, so a ray hits nothing.
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hit, float distance)
		{
			hit = new RaycastHit();
			return false;
		}
	}

	public class Camera : Behaviour { }
	public class Canvas : Behaviour { }

	public class Renderer : Component
	{
		public bool enabled = true;
	}

	public class Texture : Object { }

	public class Animation : Behaviour
	{
		public string playing;
		public void Play(string animation) { playing = animation; }
	}

	// No audio device: playing and stopping print a line naming the source.
	public class AudioSource : Behaviour
	{
		public float pitch = 1, volume = 1, minDistance = 1, dopplerLevel = 1;
		public bool isPlaying;

		public void Play()
		{
			isPlaying = true;
			Debug.Log("sound " + name + " plays");
		}

		public void Stop()
		{
			if (isPlaying) Debug.Log("sound " + name + " stops");
			isPlaying = false;
		}
	}

	public class SerializeField : Attribute { }

	public class WaitForSeconds
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	// A GET made at once; error is the failure's text, or null.
	public class WWW
	{
		public readonly string error;

		public WWW(string url)
		{
			try
			{
				using (HttpClient client = new HttpClient())
					client.GetAsync(url).Result.EnsureSuccessStatusCode();
			}
			catch (Exception e)
			{
				error = (e.InnerException ?? e).Message;
			}
		}
	}

	public static class Social
	{
		public static readonly SocialPlatforms.LocalUser localUser = new SocialPlatforms.LocalUser();
	}
}

namespace UnityEngine.SocialPlatforms
{
	// No sign-in service here: every sign-in answers false.
	public class LocalUser
	{
		public void Authenticate(Action<bool> callback)
		{
			Debug.Log("sign-in is not available here");
			callback(false);
		}
	}
}
