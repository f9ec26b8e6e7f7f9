/*
 * On scene start, waits 62.62 seconds, vibrates the device once, waits ten more seconds, then
 * loads scene 3.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;



[Serializable]
public partial class intro_wibruj : MonoBehaviour
{
    public virtual IEnumerator Start()
	{
		yield return new WaitForSeconds(62.62f);
		Handheld.Vibrate();
		yield return new WaitForSeconds(10f);
		Application.LoadLevel(3);
	}

	public virtual void Update()
	{
	}
}
