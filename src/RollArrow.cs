using UnityEngine;

/// <summary>
/// Scrolls the main texture horizontally, wrapping after one full repeat.
/// </summary>
public class RollArrow : MonoBehaviour
{
    Vector2 uv = Vector2.zero;
    public float speed = 0.1f;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        uv.x += speed * Time.deltaTime;
        if (uv.x > 1)
        {
            uv.x = 0;
        }
        // Accessing material makes a per-object material instance.
        GetComponent<Renderer>().material.SetTextureOffset("_MainTex", uv);
    }
}
