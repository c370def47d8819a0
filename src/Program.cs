/*
 * Builds a scene of camera, player, ladder, audio and two people, then drives it from console
 * lines until input ends. A line starting with clue or use forwards to the person with that index,
 * walk moves player and camera together, and wait advances 0.1-second frames; every person's state
 * is then printed.
 */
using System;
using UnityEngine;

public class Program
{
    static void Main()
    {
        GameObject camera = new GameObject("Camera");
        // The Camera component is created first and passed in as ownCamera, so it is already
        // assigned when GameCamera.Awake copies it.
        camera.AddComponent<GameCamera>("ownCamera", camera.AddComponent<Camera>());
        GameObject player = new GameObject("Player");
        player.AddComponent<Player>();
        new GameObject("Ladder").AddComponent<Ladder>("ladderLowerTime", 1f, "ladderRaiseTime", 2f);
        new GameObject("Audio").AddComponent<AudioManager>("deadBodyDiscovered", Sound("Body found"), "survivorRescued", Sound("Rescued"));
        AddPerson(0, "Anna", 3, Sound("Anna screams"));
        AddPerson(1, "Ben", -20, null);

        string line;
        while ((line = Console.ReadLine()) != null)
        {
            string[] words = line.Split(' ');
            // For example "wait 1.25" gives 12.5, which MathF.Round rounds to even as 12 frames,
            // advancing Time.time by about 1.2 seconds.
            if (words[0] == "clue")
                Person.instances[int.Parse(words[1])].OnClueFound();
            else if (words[0] == "use")
                Person.instances[int.Parse(words[1])].OnInteractedByPlayer();
            else if (words[0] == "walk")
                camera.transform.position = player.transform.position = new Vector3(float.Parse(words[1]), float.Parse(words[2]), 0);
            else if (words[0] == "wait")
                for (int frame = (int)MathF.Round(float.Parse(words[1]) * 10); frame > 0; frame--)
                    PlayerLoop.Frame(0.1f);
            foreach (Person person in Person.instances.Values)
                Console.WriteLine(person.personName + ": " + person.state + (person.HasFoundAllClues() ? ", all clues found" : ""));
        }
    }

    static AudioSource Sound(string name)
    {
        return new GameObject(name).AddComponent<AudioSource>();
    }

    static void AddPerson(int index, string name, float x, AudioSource deathScream)
    {
        GameObject person = new GameObject(name);
        person.transform.position = new Vector3(x, 0, 0);
        // All people share cluesToFind 2 and timeBeforeDeath 10; only index, name, position and
        // scream differ.
        person.AddComponent<Person>("index", index, "personName", name, "cluesToFind", 2, "timeBeforeDeath", 10f,
            "artContainerAlive", new GameObject(name + " alive"), "artContainerDead", new GameObject(name + " dead"), "deathScream", deathScream);
    }
}
