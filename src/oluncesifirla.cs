/*
 * Records the position and Euler angles at Start and puts both back when Sifirla is called.
 */
using UnityEngine;

public class oluncesifirla : MonoBehaviour
{
    Vector3 ilkpozisyon;
    Vector3 ilkaci;

    void Start()
    {
        ilkpozisyon = transform.position;
        ilkaci = transform.eulerAngles;
    }

    public void Sifirla()
    {
        transform.position = ilkpozisyon;
        transform.eulerAngles = ilkaci;
    }
}
