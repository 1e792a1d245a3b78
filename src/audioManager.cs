/*
 * Singleton that plays one-shot sound effects loaded from Resources by path, through an
 * AudioSource it adds when it wakes.
 */
using UnityEngine;

public class audioManager : MonoBehaviour
{
	private AudioSource audioSource;

	public static audioManager GetInstance()
	{
		return GetInstance<audioManager>.Instance();
	}

	private void Awake()
	{
		audioSource = base.gameObject.AddComponent<AudioSource>();
	}

	public void PlaySoundEffect(string path)
	{
		audioSource.PlayOneShot(Resources.Load(path, typeof(AudioClip)) as AudioClip);
	}
}
