// Stand-in for the Unity engine's own part: the running scene, the frame loop that calls the
// scripts' messages by name, a plain physics step and scene loading. The host drives it.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
	public static class Engine
	{
		internal class Invoke
		{
			public MonoBehaviour target;

			public string method;

			public float next;

			public float repeat;
		}

		/// <summary>
		/// The host's builder: makes the objects of the scene with the given build index.
		/// </summary>
		public static Action<int> build;

		/// <summary>
		/// The build index of the scene running now.
		/// </summary>
		public static int level;

		/// <summary>
		/// The objects of the running scene.
		/// </summary>
		public static readonly List<GameObject> objects = new List<GameObject>();

		internal static readonly List<GameObject> destroyed = new List<GameObject>();

		internal static readonly List<Invoke> invokes = new List<Invoke>();

		internal static int levelToLoad = -1;

		private static readonly HashSet<(GameObject, GameObject)> contacts = new HashSet<(GameObject, GameObject)>();

		private static TextWriter playerLog;

		internal static TextWriter log => playerLog ??= new StreamWriter("Player.log") { AutoFlush = true };

		/// <summary>
		/// Every object of the scene goes, static fields stay, and the builder makes the new scene.
		/// </summary>
		public static void Load(int index)
		{
			objects.Clear();
			destroyed.Clear();
			invokes.Clear();
			contacts.Clear();
			levelToLoad = -1;
			level = index;
			build(index);
		}

		/// <summary>
		/// Runs the frames that make up the given seconds of game time.
		/// </summary>
		public static void Run(float seconds)
		{
			for(int i = 0; i < Math.Round(seconds / Time.deltaTime); i++)
			{
				Frame();
			}
		}

		/// <summary>
		/// One frame: Start on new scripts, FixedUpdate, the physics step, Update, the due
		/// invokes, OnGUI, then the pending destroys and scene load.
		/// </summary>
		public static void Frame()
		{
			MonoBehaviour[] fresh;
			while((fresh = Scripts().Where(s => !s.started).ToArray()).Length > 0)
			{
				foreach(MonoBehaviour script in fresh)
				{
					script.started = true;
					Send(script, "Start");
				}
			}
			SendAll("FixedUpdate");
			Physics();
			SendAll("Update");
			foreach(Invoke invoke in invokes.Where(i => i.next <= Time.time).ToArray())
			{
				invoke.next += invoke.repeat;
				Send(invoke.target, invoke.method);
			}
			GUI.labels.Clear();
			GUI.buttons.Clear();
			GUI.field = null;
			SendAll("OnGUI");
			GUI.click = null;
			GUI.typed = null;
			Event.current.keyCode = KeyCode.None;
			Input.heldBefore = new HashSet<string>(Input.held);
			Time.time += Time.deltaTime;
			foreach(GameObject gone in destroyed.ToArray())
			{
				Remove(gone);
			}
			destroyed.Clear();
			if(levelToLoad >= 0)
			{
				Load(levelToLoad);
			}
		}

		private static void Remove(GameObject gone)
		{
			foreach(Transform child in gone.transform)
			{
				Remove(child.gameObject);
			}
			gone.transform.parent = null;
			objects.Remove(gone);
			invokes.RemoveAll(i => i.target.gameObject == gone);
			contacts.RemoveWhere(c => c.Item1 == gone || c.Item2 == gone);
		}

		/// <summary>
		/// Non-kinematic bodies move by their velocity, with gravity when it is on; two bodies
		/// that come within 1 unit, one of them at least non-kinematic, start a contact, and both
		/// sides get OnCollisionEnter once for it. Nothing bounces.
		/// </summary>
		private static void Physics()
		{
			GameObject[] bodies = objects.Where(o => o.rigidbody != null).ToArray();
			foreach(GameObject body in bodies)
			{
				Rigidbody rigidbody = body.rigidbody;
				if(!rigidbody.isKinematic)
				{
					if(rigidbody.useGravity)
					{
						rigidbody.velocity.y -= 9.81f * Time.deltaTime;
					}
					body.transform.position = body.transform.position + rigidbody.velocity * Time.deltaTime;
				}
			}
			for(int i = 0; i < bodies.Length; i++)
			{
				for(int j = i + 1; j < bodies.Length; j++)
				{
					GameObject a = bodies[i];
					GameObject b = bodies[j];
					if(a.rigidbody.isKinematic && b.rigidbody.isKinematic)
					{
						continue;
					}
					if(Vector3.Distance(a.transform.position, b.transform.position) >= 1)
					{
						contacts.Remove((a, b));
					}
					else if(contacts.Add((a, b)))
					{
						Collide(a, b);
						Collide(b, a);
					}
				}
			}
		}

		private static void Collide(GameObject self, GameObject other)
		{
			foreach(MonoBehaviour script in self.components.OfType<MonoBehaviour>().ToArray())
			{
				Send(script, "OnCollisionEnter", new Collision { gameObject = other, rigidbody = other.rigidbody });
			}
		}

		private static IEnumerable<MonoBehaviour> Scripts()
		{
			return objects.SelectMany(o => o.components).OfType<MonoBehaviour>();
		}

		private static void SendAll(string method)
		{
			foreach(MonoBehaviour script in Scripts().ToArray())
			{
				Send(script, method);
			}
		}

		/// <summary>
		/// Calls a script's message method by name, as the engine does, when the script has one.
		/// </summary>
		private static void Send(MonoBehaviour script, string method, params object[] arguments)
		{
			MethodInfo target = script.GetType().GetMethod(method);
			try
			{
				target?.Invoke(script, arguments.Length == 0 ? null : arguments);
			}
			catch(TargetInvocationException e)
			{
				ExceptionDispatchInfo.Capture(e.InnerException).Throw();
			}
		}
	}
}
