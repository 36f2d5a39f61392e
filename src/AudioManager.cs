using UnityEngine;

/// <summary>
/// Scene singleton holding the sounds that scripts play through AudioManager.instance.
/// </summary>
public class AudioManager : MonoBehaviour
{
	public static AudioManager instance;

	//ダイヤル音
	public AudioSource Dial;

	void Awake()
	{
		instance = this;
	}
}
