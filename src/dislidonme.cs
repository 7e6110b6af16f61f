using UnityEngine;

public class dislidonme : MonoBehaviour
{
    // Degrees a second about z.
    public float hiz = 90f;

    void Update()
    {
        transform.Rotate(new Vector3(0, 0, hiz * Time.deltaTime));
    }
}
