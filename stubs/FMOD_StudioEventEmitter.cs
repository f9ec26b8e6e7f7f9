// Stand-in for FMOD Studio's Unity emitter (FMOD_StudioEventEmitter): no sound is made; it keeps
// whether its event plays.
using UnityEngine;

public class FMOD_StudioEventEmitter : MonoBehaviour
{
	/// <summary>Whether the event was started and not stopped since.</summary>
	public bool isPlaying { get; private set; }

	public void StartEvent() { isPlaying = true; }
	public void Play() { isPlaying = true; }
	public void Stop() { isPlaying = false; }
}
