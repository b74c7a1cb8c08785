using UnityEngine;

/// <summary>
/// Gives T one scene-wide Instance: the scene's own T, else a new object named after T holding one.
/// </summary>
public class SingeltonBase<T> : MonoBehaviour where T : MonoBehaviour
{
    public static T Instance
    {
        get
        {
            T instance = FindObjectOfType<T>();
            return instance ?? new GameObject(typeof(T).Name).AddComponent<T>();
        }
    }
}
