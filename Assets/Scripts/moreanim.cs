/*
 * On start, plays "menu_link" unless the saved "pominintro" flag is nonzero; a missing key reads
 * as 0.
 */
using System;
using UnityEngine;
[Serializable]
public class moreanim : MonoBehaviour
{
	public virtual void Start()
	{
		if (PlayerPrefs.GetInt("pominintro") == 0)
		{
			gameObject.animation.Play("menu_link");
		}
	}
	public virtual void Update()
	{
	}
}
