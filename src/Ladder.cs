/*
 * Registers itself as a static instance and starts hidden; SetLadderToPosition moves and shows it,
 * DisableLadder hides it again.
 */
using UnityEngine;

public class Ladder : MonoBehaviour
{
    public static Ladder instance;

    public float ladderLowerTime, ladderRaiseTime;

    private void Awake()
    {
        instance = this;
        gameObject.SetActive(false);
    }

    public void SetLadderToPosition(Vector3 position)
    {
        transform.position = position;
        gameObject.SetActive(true);
    }

    public void DisableLadder()
    {
        gameObject.SetActive(false);
    }
}
