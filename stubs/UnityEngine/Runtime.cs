// Plain stand-in for the Unity engine: log, clock, keyboard, animator, waits and attributes.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Debug
	{
		// No renderer stands behind the draw calls: the segments drawn since the frame began are kept here.
		public static readonly List<(Vector3 from, Vector3 to, Color color)> lines = new List<(Vector3 from, Vector3 to, Color color)>();

		public static void Log(object message)
		{
			Console.WriteLine(message);
		}

		public static void DrawLine(Vector3 start, Vector3 end, Color color)
		{
			lines.Add((start, end, color));
		}

		public static void DrawRay(Vector3 start, Vector3 dir, Color color)
		{
			DrawLine(start, start + dir, color);
		}
	}

	public class Time
	{
		public static float time => Engine.frame * Engine.frameTime;
		public static float deltaTime => Engine.frameTime;
		public static float timeSinceLevelLoad => (Engine.frame - Engine.levelStartFrame) * Engine.frameTime;
	}

	/// <summary>
	/// The keyboard's stand-in: an axis holds the value last set, else 0.
	/// </summary>
	public static class Input
	{
		internal static readonly Dictionary<string, float> axes = new Dictionary<string, float>();

		public static float GetAxis(string axisName)
		{
			return axes.TryGetValue(axisName, out float value) ? value : 0;
		}

		public static void SetAxis(string axisName, float value)
		{
			axes[axisName] = value;
		}
	}

	public class Animator : Behaviour
	{
		private readonly Dictionary<string, float> floats = new Dictionary<string, float>();

		public void SetFloat(string name, float value)
		{
			floats[name] = value;
		}
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	// Real time runs on the same fixed clock here.
	public class WaitForSecondsRealtime : WaitForSeconds
	{
		public WaitForSecondsRealtime(float time) : base(time)
		{
		}
	}

	[AttributeUsage(AttributeTargets.Field)]
	public class RangeAttribute : Attribute
	{
		public RangeAttribute(float min, float max)
		{
		}
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public class RequireComponent : Attribute
	{
		public readonly Type type;

		public RequireComponent(Type type)
		{
			this.type = type;
		}
	}
}
