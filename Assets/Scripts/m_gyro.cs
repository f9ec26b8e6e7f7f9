/*
 * Toggles the stored czygyro preference between classic and gyro control and shows the choice by
 * alpha: the selected object is opaque and the other is at 0.3. Start applies the saved value; a
 * missing key reads as 0 and selects classic. On devices without a gyroscope, Start then hides
 * both gyro groups and stores 0.
 */
using UnityEngine;

[System.Serializable]
public class m_gyro : MonoBehaviour
{
	public GameObject classic;
	public GameObject gyro;
	public GameObject gyrocalosc;
	public GameObject gyrocaloscc;
	// Use this for initialization
	void Start ()
	{
		if (PlayerPrefs.GetInt("czygyro")==1)
		{
		Color kolor = gyro.renderer.material.color;
		kolor.a=1;
		gyro.renderer.material.color=kolor;
		
		Color kolor2 = classic.renderer.material.color;
		kolor2.a=0.3f;
		classic.renderer.material.color=kolor2;
		}
		else
		{
		Color kolor = gyro.renderer.material.color;
		kolor.a=0.3f;
		gyro.renderer.material.color=kolor;
		
		Color kolor2 = classic.renderer.material.color;
		kolor2.a=1;
		classic.renderer.material.color=kolor2;
		}
		
		
		if(!SystemInfo.supportsGyroscope)
		{
		gyrocalosc.SetActive(false);
		gyrocaloscc.SetActive(false);
		PlayerPrefs.SetInt("czygyro", 0);
		}
	}
	
	
	
	
	void  OnMouseDown ()
    {
        // A stored 0 switches to gyro; any other value switches back to 0 and classic.
        if(PlayerPrefs.GetInt("czygyro")==0)
        {
        PlayerPrefs.SetInt("czygyro", 1);
		Color kolor = gyro.renderer.material.color;
		kolor.a=1;
		gyro.renderer.material.color=kolor;
		
		Color kolor2 = classic.renderer.material.color;
		kolor2.a=0.3f;
		classic.renderer.material.color=kolor2;
        }
        else 
        {
        PlayerPrefs.SetInt("czygyro", 0);
        
		Color kolor = gyro.renderer.material.color;
		kolor.a=0.3f;
		gyro.renderer.material.color=kolor;
		
		Color kolor2 = classic.renderer.material.color;
		kolor2.a=1;
		classic.renderer.material.color=kolor2;
        }
        
    }
	
}
