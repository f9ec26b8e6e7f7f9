/*
 * Turns touch drags into camera rotation when gyro control is off. Each frame, a drag on the left
 * part of the screen moves this object within static bounds. The object's offset from the middle
 * of those bounds sets how fast the kamera object pitches and yaws, so it works like a virtual
 * joystick. The last touch position is kept in a static field between frames.
 */
using System;
using UnityEngine;


[Serializable]
public partial class joy_kamera : MonoBehaviour
{
    public GameObject kamera;

	public static float minX;

	public static float maxX;

	public static float minY;

	public static float maxY;

	public float i;

	public byte camspeed;

	public float poziomo;

	public Vector3 mousePosition;

	public Vector3 position;

	public bool czygyro;

	public static Vector3 lastMousePosition;

	public virtual void Start()
	{
		// Integer division halves the saved speed; for example, 9 becomes 4.
		camspeed = (byte)(PlayerPrefs.GetInt("camspeed") / 2);
		if (PlayerPrefs.GetInt("czygyro") == 0)
			czygyro = false;
		else
			czygyro = true;
	}

	public virtual Vector3 GetClampedMousePosition()
	{
		// Only touches left of 80% of the screen width (width / 1.25) are accepted. With two or
		// more touches the second one is used, and if no touch qualifies, the previous position is
		// returned.
		if (Input.touchCount == 1)
			if (Input.GetTouch(0).position.x < Screen.width / 1.25f)
				mousePosition = Input.GetTouch(0).position;
		if (Input.touchCount > 1)
			if (Input.GetTouch(1).position.x < Screen.width / 1.25f)
				mousePosition = Input.GetTouch(1).position;
		return mousePosition;
	}

	public virtual void Update()
	{
		if (!czygyro)
		{
			if (Input.touchCount > 0 && Input.GetTouch(0).position.x < Screen.width / 1.25f)
			{
				// The pixel movement since the last frame is converted with ScreenToViewportPoint
				// before it moves this object.
				Vector3 przesuniecie = GetClampedMousePosition() - lastMousePosition;
				przesuniecie = Camera.main.ScreenToViewportPoint(przesuniecie);
				// While opcje.uderzyl is set, the movement is not applied. The clamp and the
				// lastMousePosition update still run, so the next drag starts from the current
				// touch.
				if (!opcje.uderzyl)
					transform.position = transform.position + przesuniecie;
				position = transform.position;
				position.x = Mathf.Clamp(position.x, minX, maxX);
				position.y = Mathf.Clamp(position.y, minY, maxY);
				transform.position = position;
				lastMousePosition = GetClampedMousePosition();
				// Euler x runs from 0 to 360, so a pitch between 270 and 274 is snapped to 274 and
				// a pitch between 60 and 90 is snapped to 60. This keeps the tilt within about 86
				// degrees one way and 60 the other.
				if (kamera.transform.localEulerAngles.x >= 270)
					if (kamera.transform.localEulerAngles.x <= 273.999f)
					{
						Vector3 katy = kamera.transform.localEulerAngles;
						katy.x = 274;
						kamera.transform.localEulerAngles = katy;
					}
				if (kamera.transform.localEulerAngles.x >= 60.001f)
					if (kamera.transform.localEulerAngles.x <= 90)
					{
						Vector3 katy = kamera.transform.localEulerAngles;
						katy.x = 60;
						kamera.transform.localEulerAngles = katy;
					}
				// Zoom halves the speed again with integer division; for example, 4 becomes 2.
				if (joy_zoom.zoom)
					i = camspeed / 2;
				else
					i = camspeed;
				if (!opcje.uderzyl)
				{
					// Each frame, pitch changes by the vertical offset from the middle, normalized
					// to the range -0.5 to 0.5, times -i. At maxY the offset is 0.5, so with i = 4
					// the pitch drops by 2 degrees per frame.
					float pion = kamera.transform.localEulerAngles.x + ((position.y - minY) / (maxY - minY) - 0.5f) * -1 * i;
					Vector3 obrot = kamera.transform.localEulerAngles;
					obrot.x = pion;
					kamera.transform.localEulerAngles = obrot;
					poziomo = ((position.x - minX) / (maxX - minX) - 0.5f) * i;
					// Yaw steps larger than 1.48 degrees either way are doubled. For example, with
					// i = 4 at maxX the step is 2, which becomes 4.
					if (poziomo > 1.48f || poziomo < -1.48f)
						poziomo *= 2;
					float obrotPoziomy = kamera.transform.localEulerAngles.y + poziomo;
					obrot = kamera.transform.localEulerAngles;
					obrot.y = obrotPoziomy;
					kamera.transform.localEulerAngles = obrot;
				}
			}
		}
	}
}
