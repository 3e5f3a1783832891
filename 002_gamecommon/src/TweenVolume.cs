/*
 * Fades an AudioSource's volume linearly between from and to. Begin supplies the AudioSource and
 * captures its current volume as the start.
 */
using UnityEngine;

public class TweenVolume : Tweener
{
	public float from;
	public float to;

	AudioSource _audioSource;
	
	/// <summary>
	/// There is no component lookup here. _audioSource is assigned only in Begin, so an instance
	/// set up any other way reads a volume of 0 and writes nothing.
	/// </summary>
	public AudioSource cachedAudioSouce
	{
		get {
			return _audioSource;
		}
	}
	
	public float value {
		get {
			if (cachedAudioSouce != null)
			{
				return cachedAudioSouce.volume; 
			}
			return 0;
		}
		set {
			if (cachedAudioSouce != null)
			{
				cachedAudioSouce.volume = value;
			}
		}
	}
	
	protected override void OnUpdate (float factor, bool isFinished) { value = from * (1f - factor) + to * factor; }
	
	public static TweenVolume Begin (AudioSource audioSource, float duration, float volume)
	{
		TweenVolume comp = Tweener.Begin<TweenVolume>(audioSource.gameObject, duration);
		comp._audioSource = audioSource;
		// Reads the volume after _audioSource is set. Otherwise value would return 0 and the fade
		// would start from silence.
		comp.from = comp.value;
		comp.to = volume;
		// A zero or negative duration sets the target volume at once and disables the tween.
		if (duration <= 0 )
		{
			comp.Sample(1f, true);
			comp.enabled = false;
		}
		return comp;
	}
	public override void SetStartToCurrentValue () { from = value; }
	public override void SetEndToCurrentValue () { to = value; }
	void SetCurrentValueToStart () { value = from; }
	void SetCurrentValueToEnd () { value = to; }
}
