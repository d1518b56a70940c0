// Stand-in for Unity's renderer and device parts that the scripts touch: Camera, ParticleSystem,
// Animator with its state machine types, and the Android JNI bridge. They hold or print what they
// are given; nothing is rendered and there is no Android device.
using System.Collections.Generic;

namespace UnityEngine
{
	public sealed class Camera : Behaviour
	{
		/// <summary>No projection is simulated: the point is returned as given.</summary>
		public Vector3 ScreenToWorldPoint (Vector3 position)
		{
			return position;
		}
	}

	public sealed class ParticleSystem : Component
	{
		public void Emit (int count)
		{
			Engine.Print ("[particles] " + name + " emits " + count + " at " + transform.position);
		}
	}

	public sealed class AnimationClip : Object
	{
	}

	public struct AnimatorClipInfo
	{
		public AnimationClip clip { get; internal set; }
	}

	public struct AnimatorStateInfo
	{
		public AnimatorStateInfo (float normalizedTime)
		{
			this.normalizedTime = normalizedTime;
		}

		public float normalizedTime { get; }
	}

	public sealed class Animator : Behaviour
	{
		/// <summary>The controller's clip for each trigger, as the animator asset holds it; unset, the clip bears the trigger's name.</summary>
		public readonly Dictionary<string, string> clipOfTrigger = new Dictionary<string, string> ();
		string playing;

		public void SetTrigger (string name)
		{
			Engine.Print ("[animator] " + this.name + " trigger " + name);
			playing = clipOfTrigger.ContainsKey (name) ? clipOfTrigger [name] : name;
		}

		public AnimatorClipInfo[] GetCurrentAnimatorClipInfo (int layerIndex)
		{
			if (playing == null) return new AnimatorClipInfo[0];
			return new[] { new AnimatorClipInfo { clip = new AnimationClip { name = playing } } };
		}
	}

	public class StateMachineBehaviour : ScriptableObject
	{
		public virtual void OnStateEnter (Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
		{
		}

		public virtual void OnStateUpdate (Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
		{
		}
	}

	public class AndroidJavaObject
	{
		protected readonly string className;

		public AndroidJavaObject (string className, params object[] args)
		{
			this.className = className;
		}

		public T GetStatic<T> (string fieldName)
		{
			Engine.Print ("[android] " + className + "." + fieldName);
			return default (T);
		}

		public T Get<T> (string fieldName)
		{
			Engine.Print ("[android] " + className + "." + fieldName);
			return default (T);
		}

		public T Call<T> (string methodName, params object[] args)
		{
			Engine.Print ("[android] " + className + "." + methodName + "()");
			return default (T);
		}

		public void Call (string methodName, params object[] args)
		{
			Engine.Print ("[android] " + className + "." + methodName + "()");
		}
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass (string className) : base (className)
		{
		}
	}
}
