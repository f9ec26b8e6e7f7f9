/// <summary>
/// Destroys this object when it enters any trigger tagged as a zombie body, arm or leg.
/// </summary>
[System.Serializable]
public class strzalka_znika : UnityEngine.MonoBehaviour
{
    public virtual void OnTriggerEnter(UnityEngine.Collider other)
    {
        if (other.gameObject.tag == "zombie" || other.gameObject.tag == "zombie_rece" || other.gameObject.tag == "zombie_nogi")
        {
            UnityEngine.Object.Destroy(this.gameObject);
        }
    }

    public virtual void Update()
    {
    }
}
