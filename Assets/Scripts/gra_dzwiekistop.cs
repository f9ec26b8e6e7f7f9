/*
 * Stops every FMOD Studio sound in a fixed set of twenty-two inspector-assigned objects through
 * one call to aaa. The method runs only when something outside this class calls it. Each object's
 * emitter is looked up fresh on every call, so swapping an object at run time takes effect on the
 * next call. The shared field cos ends up holding the emitter fetched last.
 */
using System;
using UnityEngine;


[Serializable]
public partial class gra_dzwiekistop : MonoBehaviour
{
    /// <summary>
    /// Every GameObject field here is read only by aaa. A new sound needs both a field and a
    /// matching GetComponent and Stop pair there, or it keeps playing.
    /// </summary>
    public GameObject pusty_shot;

	public GameObject reload;

	public GameObject reload2;

	public GameObject ryk1;

	public GameObject ryk2;

	public GameObject ryk3;

	public GameObject ryk4;

	public GameObject ryk5;

	public GameObject ryk6;

	public GameObject ryk7;

	public GameObject ryk8;

	public GameObject ryk9;

	public GameObject shot;

	public GameObject zabity1;

	public GameObject zabity2;

	public GameObject zabity3;

	public GameObject zabity4;

	public GameObject zabity5;

	public GameObject zabity6;

	public GameObject zabity7;

	public GameObject zombiak_oddech;

	public GameObject zombiak_atak1;

	/// <summary>
	/// Because this field is public, it also appears in the Inspector, but any value set there is
	/// replaced on the first call to aaa.
	/// </summary>
	public FMOD_StudioEventEmitter cos;

	/// <summary>
	/// Stops the FMOD emitter on each of the twenty-two listed objects, one after another. Every
	/// field must be assigned and carry an FMOD_StudioEventEmitter, or the first missing one throws
	/// and the emitters after it keep playing.
	/// </summary>
	public virtual void aaa()
	{
		// The field cos is reused as scratch space, so after this method returns it holds the
		// emitter of zombiak_atak1.
		cos = (FMOD_StudioEventEmitter)pusty_shot.GetComponent(typeof(FMOD_StudioEventEmitter));
		// GetComponent returns only the first FMOD_StudioEventEmitter on each object, so a second
		// emitter on the same object keeps playing.
		cos.Stop();
		cos = (FMOD_StudioEventEmitter)reload.GetComponent(typeof(FMOD_StudioEventEmitter));
		cos.Stop();
		cos = (FMOD_StudioEventEmitter)reload2.GetComponent(typeof(FMOD_StudioEventEmitter));
		cos.Stop();
		cos = (FMOD_StudioEventEmitter)ryk1.GetComponent(typeof(FMOD_StudioEventEmitter));
		cos.Stop();
		cos = (FMOD_StudioEventEmitter)ryk2.GetComponent(typeof(FMOD_StudioEventEmitter));
		cos.Stop();
		cos = (FMOD_StudioEventEmitter)ryk3.GetComponent(typeof(FMOD_StudioEventEmitter));
		cos.Stop();
		cos = (FMOD_StudioEventEmitter)ryk4.GetComponent(typeof(FMOD_StudioEventEmitter));
		cos.Stop();
		cos = (FMOD_StudioEventEmitter)ryk5.GetComponent(typeof(FMOD_StudioEventEmitter));
		cos.Stop();
		cos = (FMOD_StudioEventEmitter)ryk6.GetComponent(typeof(FMOD_StudioEventEmitter));
		cos.Stop();
		cos = (FMOD_StudioEventEmitter)ryk7.GetComponent(typeof(FMOD_StudioEventEmitter));
		cos.Stop();
		cos = (FMOD_StudioEventEmitter)ryk8.GetComponent(typeof(FMOD_StudioEventEmitter));
		cos.Stop();
		cos = (FMOD_StudioEventEmitter)ryk9.GetComponent(typeof(FMOD_StudioEventEmitter));
		cos.Stop();
		cos = (FMOD_StudioEventEmitter)shot.GetComponent(typeof(FMOD_StudioEventEmitter));
		cos.Stop();
		cos = (FMOD_StudioEventEmitter)zabity1.GetComponent(typeof(FMOD_StudioEventEmitter));
		cos.Stop();
		cos = (FMOD_StudioEventEmitter)zabity2.GetComponent(typeof(FMOD_StudioEventEmitter));
		cos.Stop();
		cos = (FMOD_StudioEventEmitter)zabity3.GetComponent(typeof(FMOD_StudioEventEmitter));
		cos.Stop();
		cos = (FMOD_StudioEventEmitter)zabity4.GetComponent(typeof(FMOD_StudioEventEmitter));
		cos.Stop();
		cos = (FMOD_StudioEventEmitter)zabity5.GetComponent(typeof(FMOD_StudioEventEmitter));
		cos.Stop();
		cos = (FMOD_StudioEventEmitter)zabity6.GetComponent(typeof(FMOD_StudioEventEmitter));
		cos.Stop();
		cos = (FMOD_StudioEventEmitter)zabity7.GetComponent(typeof(FMOD_StudioEventEmitter));
		cos.Stop();
		cos = (FMOD_StudioEventEmitter)zombiak_oddech.GetComponent(typeof(FMOD_StudioEventEmitter));
		cos.Stop();
		cos = (FMOD_StudioEventEmitter)zombiak_atak1.GetComponent(typeof(FMOD_StudioEventEmitter));
		// The stops run in field order, so this attack sound is the last one silenced, and only if
		// no earlier lookup has thrown.
		cos.Stop();
	}
}
