/*
 * Places an on-screen joystick where a touch begins inside its field, unless gyro control is on,
 * and hides it once no finger is down. The touch position also sets joy_kamera's starting point
 * and the bounds it reads.
 */
using System;
using UnityEngine;

[Serializable]
public class joy_pole : MonoBehaviour
{
	public GameObject joystik;
	public GameObject joystik_obszar;
	public GUITexture joystik_pole;
	public bool czygyro;

	public virtual void Start()
	{
		// Any nonzero stored value turns on gyro mode, which disables the touch joystick in
		// Update.
		if (PlayerPrefs.GetInt("czygyro") == 0)
		{
			czygyro = false;
		}
		else
		{
			czygyro = true;
		}
		opcje.uderzyl = false;
	}

	public virtual void Update()
	{
		if (!czygyro)
		{
			if (Input.touchCount == 1 && joystik_pole.HitTest(Input.GetTouch(0).position))
			{
				if (Input.GetTouch(0).phase == TouchPhase.Began)
				{
					joy_kamera.lastMousePosition = Input.GetTouch(0).position;
					poka();
				}
			}
			if (Input.touchCount > 1 && joystik_pole.HitTest(Input.GetTouch(1).position))
			{
				if (Input.GetTouch(1).phase == TouchPhase.Began)
				{
					joy_kamera.lastMousePosition = Input.GetTouch(1).position;
					poka();
				}
			}
		}
		if (Input.touchCount == 0)
		{
			joystik.SetActive(false);
			joystik_obszar.SetActive(false);
		}
	}

	public virtual void poka()
	{
		if (!opcje.uderzyl)
		{
			if (Input.touchCount == 1)
			{
				ustaw(Input.GetTouch(0).position);
			}
			if (Input.touchCount > 1)
			{
				ustaw(Input.GetTouch(1).position);
			}
			joystik.SetActive(true);
			joystik_obszar.SetActive(true);
		}
	}

	private void ustaw(Vector2 dotyk)
	{
		// The pixel position becomes a 0–1 screen fraction. For example, a touch at (200,300) on
		// 800×600 gives 0.25 and 0.5, so the X bounds are 0.15–0.35 and the Y bounds 0.33–0.67.
		float dx = dotyk.x / Screen.width;
		float dy = dotyk.y / Screen.height;
		joy_kamera.minX = dx - 0.1f;
		joy_kamera.maxX = dx + 0.1f;
		joy_kamera.minY = dy - 0.17f;
		joy_kamera.maxY = dy + 0.17f;
		Vector3 pozycja = joystik.transform.position;
		pozycja.x = dx;
		pozycja.y = dy;
		joystik.transform.position = pozycja;
		Vector3 pozycjaObszaru = joystik_obszar.transform.position;
		pozycjaObszaru.x = dx;
		pozycjaObszaru.y = dy;
		joystik_obszar.transform.position = pozycjaObszaru;
	}
}
