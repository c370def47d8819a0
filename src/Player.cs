/*
 * Marks the player object, reachable statically through the last-awakened instance.
 */
using UnityEngine;

public class Player : MonoBehaviour
{
    public static Player instance;

    private void Awake()
    {
        instance = this;
    }
}
