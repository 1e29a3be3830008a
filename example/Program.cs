// Plays the engine's part: builds each level in code and runs one frame for each line of input.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Program
{
    public static string level;
    public static PlayerBehaviour player;
    public static GameObject enemy;
    static GameController controller;
    /// <summary>
    /// Components whose Start has run; Add is true only the first time, so each gets Start once, on
    /// its first frame.
    /// </summary>
    static HashSet<Component> started = new();
    /// <summary>
    /// Ordered pairs of collider objects in contact last frame, so OnCollisionEnter fires only when
    /// a contact begins.
    /// </summary>
    static List<(GameObject, GameObject)> touching = new();

    public static void Main()
    {
        Load("MENU_PRINCIPAL");
        string line;
        while (!Application.quit && (line = Console.ReadLine()) != null)
            Console.WriteLine(Frame(line));
    }

    public static void Load(string name)
    {
        level = name;
        // Clearing the requests keeps a load or quit asked for in the old level from carrying
        // over; the scene is emptied first because each new GameObject adds itself to it.
        Application.levelToLoad = null;
        Application.quit = false;
        GameObject.scene.Clear();
        var g = new GameObject();
        if (name == "MENU_PRINCIPAL")
            g.AddComponent<MENU_PRINCIPAL>().texture = new Texture();
        else if (name == "CENA GAME OVER")
        {
            g.AddComponent<AudioSource>();
            var over = g.AddComponent<GameOver>();
            over.Morte = new AudioClip { name = "Morte" };
            over.texture = new Texture();
        }
        else
        {
            controller = g.AddComponent<GameController>();
            var body = new GameObject { tag = "Player" };
            body.AddComponent<Player>();
            player = body.AddComponent<PlayerBehaviour>();
            player.spotLightFL = body.AddComponent<Light>();
            player.playerAnimation = body.AddComponent<Animation>();
            player.playerAnimation.clip = new AnimationClip { name = "walk" };
            player.walkIn = new AudioClip { name = "walk" };
            player.runIn = new AudioClip { name = "run" };
            player.speedRun = 2;
            player.rangeInteract = 3;
            body.AddComponent<CharacterMotor>();
            body.AddComponent<AudioSource>();
            body.AddComponent<Collider>();
            body.AddComponent<Camera>();
            body.AddComponent<RayCast>();
            // Two objectives 2 and 3 ahead, then five keys 4 to 8 ahead.
            for (int z = 2; z <= 8; z++)
            {
                // With the player at the origin facing +z, a ray forward meets the nearest
                // remaining thing first: the ball at z=2 is entered 1.5 units out.
                var thing = new GameObject { tag = z < 4 ? "InteractObject" : "Item" };
                thing.transform.position = new Vector3(0, 0, z);
                thing.AddComponent<Collider>();
                if (z < 4) thing.AddComponent<ObjectiveObjectBehavior>();
            }
            enemy = new GameObject();
            enemy.transform.position = new Vector3(20, 0, 20);
            enemy.AddComponent<IA_Enemy>();
            enemy.AddComponent<Collider>();
        }
    }

    public static string Frame(string line)
    {
        // held is replaced, not cleared, because heldBefore must keep last frame's keys for Input
        // to tell a fresh press.
        Input.heldBefore = Input.held;
        Input.held = new();
        Input.axes.Clear();
        // "at=100,500" gives three parts and moves the mouse to (100, 500), "Vertical=1" sets an
        // axis, and any other word such as "Mouse0" is held this frame.
        foreach (var word in line.Split(' ', StringSplitOptions.RemoveEmptyEntries))
        {
            var parts = word.Split('=', ',');
            if (parts[0] == "at") Input.mousePosition = new Vector3(float.Parse(parts[1]), float.Parse(parts[2]), 0);
            else if (parts.Length == 2) Input.axes[parts[0]] = float.Parse(parts[1]);
            else Input.held.Add(word);
        }

        // A snapshot: components added this frame wait for the next, and ones destroyed during it
        // still get this frame's later calls.
        var scripts = GameObject.scene.SelectMany(g => g.components).ToList();
        var move = new Vector3(Input.GetAxis("Horizontal"), 0, Input.GetAxis("Vertical"));
        // Horizontal=1 Vertical=1 has length 1.41 and becomes (0.71, 0, 0.71), so diagonal input
        // is no faster than straight input.
        if (move.magnitude > 1) move = move.normalized;
        // Set before Update so scripts can change it; the motor applies it after Update, 0.1
        // seconds' worth.
        foreach (var motor in scripts.OfType<CharacterMotor>()) motor.inputMoveDirection = motor.transform.TransformDirection(move);
        foreach (var c in scripts) if (started.Add(c)) Call(c, "Start");
        foreach (var c in scripts) Call(c, "Update");
        foreach (var motor in scripts.OfType<CharacterMotor>()) motor.transform.position += motor.inputMoveDirection * Time.deltaTime;
        // Falling: anything above the ground drops 10 × 0.1 = 1 unit a frame and stops at y = 0.
        foreach (var g in GameObject.scene) g.transform.position.y = Math.Max(0, g.transform.position.y - 10 * Time.deltaTime);

        // Colliders are balls of radius 0.5, so two touch within 1 unit.
        var bodies = GameObject.scene.Where(g => g.components.OfType<Collider>().Any()).ToList();
        // Both (a, b) and (b, a) are listed, so each side of a contact gets OnCollisionEnter
        // naming the other; exactly 1 unit apart counts.
        var now = (from a in bodies from b in bodies
                   where a != b && (a.transform.position - b.transform.position).magnitude <= 1 select (a, b)).ToList();
        // A contact that lasts fires once; parting and touching again fires again.
        foreach (var (a, b) in now.Except(touching))
            foreach (var c in a.components) Call(c, "OnCollisionEnter", new Collision { gameObject = b });
        touching = now;

        foreach (var c in scripts) Call(c, "OnGUI");
        // A load asked for this frame runs after every callback, so the new level's name is
        // returned.
        if (Application.levelToLoad != null) Load(Application.levelToLoad);
        else if (Application.quit) return "quit";
        else if (level == "PROJETOUNI")
            return $"{level} player={player.transform.position} light={(player.spotLightFL.enabled ? "on" : "off")}"
                + $" animation={player.playerAnimation.playing} steps={player.audio.clip.name} playing={player.audio.isPlaying}"
                + $" objectives={controller.GetTotalObjectives()} keys={Player.chave_counter} enemy={enemy.transform.position} velocity={IA_Enemy.velocity}";
        return level;
    }

    /// <summary>
    /// Public or private instance methods are found by name; components without one are skipped.
    /// </summary>
    static void Call(Component c, string method, params object[] args) =>
        c.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(c, args);
}
