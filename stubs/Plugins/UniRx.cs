// Stand-in for UniRx (reactive extensions for Unity): only Observable.FromCoroutine with
// Subscribe(onNext, onCompleted). The coroutine runs on the engine's frame loop, on a dispatcher
// object that survives scene loads.
using System;
using System.Collections;
using UnityEngine;

namespace UniRx
{
	public interface IObserver<T>
	{
		void OnNext (T value);
		void OnCompleted ();
	}

	public interface IObservable<T>
	{
		void Subscribe (IObserver<T> observer);
	}

	public static class Observable
	{
		public static IObservable<T> FromCoroutine<T> (Func<IObserver<T>, IEnumerator> coroutine)
		{
			return new CoroutineObservable<T> { coroutine = coroutine };
		}

		public static void Subscribe<T> (this IObservable<T> source, Action<T> onNext, Action onCompleted)
		{
			source.Subscribe (new ActionObserver<T> { onNext = onNext, onCompleted = onCompleted });
		}

		sealed class CoroutineObservable<T> : IObservable<T>
		{
			public Func<IObserver<T>, IEnumerator> coroutine;

			/// <summary>
			/// The coroutine starts at once and nothing is returned, so it can't be cancelled,
			/// unlike UniRx, whose Subscribe returns an IDisposable.
			/// </summary>
			public void Subscribe (IObserver<T> observer)
			{
				CoroutineRunner.Instance.StartCoroutine (coroutine (observer));
			}
		}

		sealed class ActionObserver<T> : IObserver<T>
		{
			public Action<T> onNext;
			public Action onCompleted;

			public void OnNext (T value)
			{
				onNext (value);
			}

			public void OnCompleted ()
			{
				onCompleted ();
			}
		}
	}

	public sealed class CoroutineRunner : MonoBehaviour
	{
		static CoroutineRunner instance;

		public static CoroutineRunner Instance {
			get {
				if (instance == null) {
					var go = new GameObject ("CoroutineRunner");
					DontDestroyOnLoad (go);
					instance = go.AddComponent<CoroutineRunner> ();
				}
				return instance;
			}
		}
	}
}
