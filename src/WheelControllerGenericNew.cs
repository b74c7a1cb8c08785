using UnityEngine;

/// <summary>
/// On the vehicle: keeps where it started so Respawn can put it back there.
/// </summary>
public class WheelControllerGenericNew : MonoBehaviour
{
    private Vector3 startPosition;
    private Quaternion startRotation;

    void Start()
    {
        startPosition = transform.position;
        startRotation = transform.rotation;
    }

    public void Respawn()
    {
        transform.position = startPosition;
        transform.rotation = startRotation;
        GetComponent<Rigidbody>().velocity = Vector3.zero;
    }
}
