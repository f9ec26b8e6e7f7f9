/*
 * On click, flattens the skip object to zero width, waits two seconds, then loads the scene at
 * build index 3.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class skip_intro : MonoBehaviour
{

    public GameObject skip;
    public IEnumerator OnMouseDown()
    {
        Vector3 skala = skip.transform.localScale;
        skala.x = 0;
        skip.transform.localScale = skala;


        yield return new WaitForSeconds(2);

        Application.LoadLevel(3);

    }
}
