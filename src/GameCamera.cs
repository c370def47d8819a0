/*
 * Exposes the serialized camera statically, set once during Awake.
 */
using UnityEngine;

public class GameCamera : MonoBehaviour
{
    public static Camera camera;

    [SerializeField] Camera ownCamera;

    private void Awake()
    {
        camera = ownCamera;
    }
}
