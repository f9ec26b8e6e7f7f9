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
		// The selected mode is shown at full alpha and the other at 0.3.
		if (PlayerPrefs.GetInt("czygyro")==1)
		{
		byte  wartosc2=1;
		Color kolor = gyro.renderer.material.color;
		kolor.a=wartosc2;
		gyro.renderer.material.color=kolor;
		
		float wartosc=0.3f;
		Color kolor2 = classic.renderer.material.color;
		kolor2.a=wartosc;
		classic.renderer.material.color=kolor2;
		}
		else
		{
		float wartosc=0.3f;
		Color kolor = gyro.renderer.material.color;
		kolor.a=wartosc;
		gyro.renderer.material.color=kolor;
		
		byte  wartosc2=1;
		Color kolor2 = classic.renderer.material.color;
		kolor2.a=wartosc2;
		classic.renderer.material.color=kolor2;
		}
		
		
		// On devices without a gyroscope the option is hidden and the saved choice is forced back
		// to classic.
		if(!SystemInfo.supportsGyroscope)
		{
		gyrocalosc.SetActive(false);
		gyrocaloscc.SetActive(false);
		PlayerPrefs.SetInt("czygyro", 0);
		}
	}
	
	
	
	
	/// <summary>
	/// Switches between gyro mode 1 and classic mode 0, saves the choice, and swaps the two alphas.
	/// </summary>
	void  OnMouseDown ()
    {
        if(PlayerPrefs.GetInt("czygyro")==0)
        {
        PlayerPrefs.SetInt("czygyro", 1);
		byte  wartosc=1;
		Color kolor = gyro.renderer.material.color;
		kolor.a=wartosc;
		gyro.renderer.material.color=kolor;
		
		float wartosc2=0.3f;
		Color kolor2 = classic.renderer.material.color;
		kolor2.a=wartosc2;
		classic.renderer.material.color=kolor2;
        }
        else 
        {
        PlayerPrefs.SetInt("czygyro", 0);
        
        float wartosc=0.3f;
		Color kolor = gyro.renderer.material.color;
		kolor.a=wartosc;
		gyro.renderer.material.color=kolor;
		
		byte  wartosc2=1;
		Color kolor2 = classic.renderer.material.color;
		kolor2.a=wartosc2;
		classic.renderer.material.color=kolor2;
        }
        
    }
	
}
