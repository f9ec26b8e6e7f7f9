/*
 * Shows a frame rate that is recomputed every 1/updateRate seconds. For example, 15 frames over
 * 0.26 s gives about 57.7, and 0.01 s carries over.
 */
using UnityEngine;

[System.Serializable]
public class test_fps : MonoBehaviour
{
    public int frameCount = 0;
    public float dt = 0.0f;
    public float fps = 0.0f;
    public float updateRate;

    public test_fps()
    {
        updateRate = 4.0f;
    }

    public virtual void Update()
    {
        // The text is written before the counters update, so it shows the value from the previous
        // interval.
        guiText.text = fps.ToString();
        frameCount++;
        dt += Time.deltaTime;
        if (dt > (1.0f / updateRate))
        {
            fps = frameCount / dt;
            frameCount = 0;
            dt -= 1.0f / updateRate;
        }
    }
}
