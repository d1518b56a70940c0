// Stand-in for the audio toolkit's AudioController singleton: Play prints the sound's name.
using UnityEngine;

public class SingletonMonoBehaviour<T> : MonoBehaviour where T : MonoBehaviour
{
	static T instance;

	protected virtual void Awake ()
	{
		if (instance == null) instance = this as T;
	}

	public static bool DoesInstanceExist ()
	{
		return instance != null;
	}
}

public class AudioController : SingletonMonoBehaviour<AudioController>
{
	public static void Play (string audioID)
	{
		Debug.Log ("[sound] " + audioID);
	}
}
