using UnityEngine;

/// <summary>
/// On-screen wheel: dragging turns it up to maxAngle either way, letting go centres it.
/// </summary>
public class SteeringWheel : MonoBehaviour
{
    public float maxAngle = 90.0f;
    private float angle;

    void OnDrag(Vector2 delta)
    {
        angle = Mathf.Clamp(angle + delta.x, -maxAngle, maxAngle);
    }

    void OnPress(bool isPressed)
    {
        if (!isPressed)
            angle = 0.0f;
    }

    public float GetInput()
    {
        return angle / maxAngle;
    }
}
