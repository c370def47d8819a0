/*
 * Tracks one trapped person through a registry keyed by the serialized index, a clue count that
 * reveals them, and a timer that starts with the first clue and kills them once they are out of
 * view. OnClueFound counts clues and shows the alive or dead art when enough are found.
 * OnInteractedByPlayer turns a visible person into a rescued one, or a dead one into a discovered
 * one. SetState guards every transition, and a rescue runs a ladder coroutine that lifts the alive
 * art away.
 */
using System.Collections.Generic;
using UnityEngine;

public class Person : MonoBehaviour
{
    /// <summary>
    /// Keyed by the serialized index; Awake uses Add, so two people with the same index throw on
    /// load.
    /// </summary>
    public static Dictionary<int, Person> instances = new Dictionary<int, Person>();

    [SerializeField] GameObject artContainerAlive;
    [SerializeField] GameObject artContainerDead;
    [SerializeField] int index;
    [SerializeField] float timeBeforeDeath;
    [SerializeField] AudioSource deathScream;

    public string personName;
    public string finalClueText;

    internal int cluesToFind;

    int foundClues;

    float deathTime;

    public State state { get; private set; }
    private void Awake()
    {
        instances.Add(index, this);

        // A negative value means the death timer has not started, and Update does nothing until
        // the first clue sets it.
        deathTime = -1;
        artContainerAlive.SetActive(false);
        artContainerDead.SetActive(false);

        SetState(State.NoClues);
    }
    void Update()
    {
        if (deathTime < 0)
            return;

        if (Time.time > deathTime && state != State.Rescued && state != State.Dead && state != State.DeadDiscovered)
        {
            // Samples a point 3 units from the person toward the player, so death waits until even
            // that nearer point is off-screen.
            Vector3 screenPoint = GameCamera.camera.WorldToScreenPoint(transform.position +
                (Player.instance.transform.position - transform.position).normalized * 3f);

            if (screenPoint.x < 0f || screenPoint.x > Screen.width || screenPoint.y < 0f || screenPoint.y > Screen.height)
            {
                if (deathScream)
                    deathScream.Play();
                SetState(State.Dead);
            }
        }
    }

    public void OnClueFound()
    {
        foundClues++;

        if (deathTime < 0)
            deathTime = Time.time + timeBeforeDeath;

        if (foundClues >= cluesToFind)
        {
            // SetState refuses Visible from Dead, so a dead person stays Dead and only the dead
            // art appears.
            if (state == State.Dead || state == State.DeadDiscovered)
            {
                artContainerDead.SetActive(true);
            }
            else
            {
                artContainerAlive.SetActive(true);
            }

            SetState(State.Visible);
        }
    }

    public void OnInteractedByPlayer()
    {
        if (state == State.Visible)
            SetState(State.Rescued);
        else if (state == State.Dead)
            SetState(State.DeadDiscovered);
    }

    private void SetState(State _state)
    {
        // Rescued and DeadDiscovered are final, and Dead may only advance to DeadDiscovered.
        if (state == State.DeadDiscovered || state == State.Rescued)
            return; //Only once

        if (state == State.Dead && _state != State.DeadDiscovered)
            return;

        state = _state;

        switch (state)
        {
            case State.Dead:
                artContainerAlive.SetActive(false);
                artContainerDead.SetActive(true);
                break;
            case State.DeadDiscovered:
                AudioManager.instance.PlayDeadBodyDiscovered();
                break;
            case State.Rescued:
                AudioManager.instance.PlaySurvivorRescued();
                Ladder.instance.SetLadderToPosition(transform.position);
                StartCoroutine(HelicopterOut());
                break;
        }
    }

    System.Collections.IEnumerator HelicopterOut()
    {
        float ladderTime = Time.time + Ladder.instance.ladderLowerTime;
        while (Time.time < ladderTime)
            yield return null;

        // Over ladderRaiseTime seconds the alive art rises from its origin to 20 units up; halfway
        // through, it sits at 10.
        for (float duration = Ladder.instance.ladderRaiseTime, i = 0; i < duration; i += Time.deltaTime)
        {
            artContainerAlive.transform.localPosition = Vector3.Lerp(Vector3.zero, Vector3.up * 20, i / duration);
            yield return null;
        }

        artContainerAlive.SetActive(false);
        Ladder.instance.DisableLadder();
    }

    public bool HasFoundAllClues()
    {
        return foundClues >= cluesToFind;
    }

    public enum State
    {
        NoClues,
        Visible,
        Rescued,
        Dead,
        DeadDiscovered
    }
}
