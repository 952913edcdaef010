using UnityEngine;
public class CheckValue : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {
        Debug.Log(double.MaxValue);
        Debug.Log(System.Int64.MaxValue);
        // 3^26 is about 2.5e12, so the added 12 is lost in float precision.
        Debug.Log((12f + Mathf.Pow(3, 26)).ToString("00.00"));

    }

    // Update is called once per frame
    void Update()
    {

    }
}
