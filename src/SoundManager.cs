/*
 * Plays looping background music from the attached AudioSource and one-shot effects found by name
 * in an inspector list. The saved sound setting, the string "true" or "false", gates both effects
 * and unmuting. Stop only mutes, so the music keeps its position.
 */
using UnityEngine;
using System.Collections.Generic;

public class SoundManager : MonoBehaviour {

	AudioSource bgmSound;
	public static SoundManager instance;
	[System.Serializable]
	public class SoundGroup
	{

		public AudioClip audioClip;
		public string soundName;
	}
	public List<SoundGroup> sound_List = new List<SoundGroup>();

	[HideInInspector]
	public void Start () {
		instance = this;
		// An empty stored setting is treated as first launch and defaulted to "true".
		if (gameDb.getSound () == string.Empty) {
						gameDb.setSound ("true");
				}
		bgmSound = GetComponent<AudioSource> ();
		bgmSound.Play ();
		if (gameDb.getSound () == "false") {
						Stop ();
				}

	}

	public void PlayingSound(string _soundName)
	{
		// Effects stay silent after game over even with sound on.
		if (gameDb.getSound () == "true" && !GameAttribute.instance.isGameOver) {
						AudioSource.PlayClipAtPoint (sound_List [FindSound (_soundName)].audioClip, Camera.main.transform.position);
				}
	}

	private int FindSound(string _soundName)
	{
		int arrayNum;
		for (arrayNum = 0; arrayNum < sound_List.Count; arrayNum++)
		{
			if (sound_List[arrayNum].soundName == _soundName)
				return arrayNum;
		}
		return arrayNum;
	}


	public void Stop()
	{
		bgmSound.mute = true;
	}

	public void Resume()
	{
		if (gameDb.getSound() == "true") {
						bgmSound.mute = false;
				}
	}

	
}
