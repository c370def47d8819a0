/*
 * Keeps a static reference to the last-awakened instance so other code can trigger its two
 * serialized sound sources.
 */
using UnityEngine;

public class AudioManager : MonoBehaviour
{
    public static AudioManager instance;

    [SerializeField] AudioSource deadBodyDiscovered;
    [SerializeField] AudioSource survivorRescued;

    private void Awake()
    {
        instance = this;
    }

    public void PlayDeadBodyDiscovered()
    {
        deadBodyDiscovered.Play();
    }

    public void PlaySurvivorRescued()
    {
        survivorRescued.Play();
    }
}
