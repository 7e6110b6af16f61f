// The start: the host runs the example level, sends the messages that a run raises and prints what
// the scripts did.
using CnControls;
using UnityEngine;
using UnityEngine.Advertisements;
using static Level;

// Later lookups use names that Build creates; any other name makes Find return null, and Get or
// Send then throw.
Level.Build();
var player = Get<Collider2D>("Player");
var body = Get<Rigidbody2D>("Player");
// Find skips objects that are destroyed or inactive, so this tells whether a script took the named
// object out of the scene.
bool Left(string name) => GameObject.Find(name) != null;

// This is 25 frames of 0.02 s, and every behaviour gets Start on the first of them, before any
// Update.
Engine.Run(0.5f);
Debug.Log($"torch light on: {Get<Light>("Torch").enabled}");
Get<DpadAxis>("Dpad").Press();
Engine.Run(0.1f);
Debug.Log($"d-pad held: player x velocity {body.velocity.x}");
// Physics is not simulated, so contacts are raised by hand: Send calls OnTriggerEnter2D on each
// component of Pusher, passing the collider tagged Box.
Send("Pusher", Get<Collider2D>("Box"));
Debug.Log($"box in: pusher x velocity {Get<Rigidbody2D>("Pusher").velocity.x}, box limit shown {Left("Box limit")}");
// The screen is kept in a variable because it starts inactive, and Find cannot reach an inactive
// object.
var screen = Get<BadConnection>("Connection check").reklamhatascr;
Application.internetReachability = NetworkReachability.NotReachable;
Engine.Run(3);
Debug.Log($"offline 3 s: no-connection screen shown {screen.activeSelf}");
var lever = Get<Kapiac>("Lever");
Send("Lever", player);
Debug.Log($"lever: angle {lever.transform.eulerAngles.z}, door animator on {Get<Animator>("Door wings").enabled}");
Send("Lever reset", player);
Debug.Log($"lever reset: angle {lever.transform.eulerAngles.z}, pressed {lever.gectimi}");
// No message in this run reaches bitir, so it is called directly.
lever.bitir();
Debug.Log($"bitir: lever tag {lever.tag}, bitti {Get<Animator>("Door wings").GetBool("bitti")}");
Send("Gear area", player);
Engine.Run(1);
Send("Gear area", player, "OnTriggerExit2D");
Engine.Run(1);
Debug.Log($"gear area 1 s in, 1 s out: gear angle {GameObject.Find("Gear").transform.eulerAngles.z}, platform x {GameObject.Find("Platform").transform.position.x}");
// A relative velocity of (0, 3) has magnitude 3; the tests use one of about 0.07 for a hit that
// should leave the crate.
Send("Breakable", new Collision2D(new Vector2(0, 3)), "OnCollisionEnter2D");
Debug.Log($"hit: crate left {Left("Crate")}");
Send("Spikes", player, "OnTriggerStay2D");
Engine.Run(1.1f);
Debug.Log($"player stayed: spikes left {Left("Spikes")}, bridge left {Left("Bridge")}");
Send("Jump pad", player);
Debug.Log($"jump pad: player x velocity {body.velocity.x}");
// The rock was built at the origin, so moving it lets the respawn print show whether it was put
// back.
var rock = GameObject.Find("Rock").transform;
rock.position = new Vector3(5, 5, 0);
Send("Death zone", player);
var control = Get<PlayerControlkler>("Player");
Debug.Log($"death: time scale {Time.timeScale}, olum {Get<Animator>("Main Camera").GetBool("olum")}, max speed {control.maxSpeed}, ads {Advertisement.requests}");
// Each frame adds 0.02 × timeScale of game time, and the tests expect a scale of 0.01 after death,
// so these 55 frames may cover far less game time.
Engine.Run(1.1f);
Debug.Log($"respawn: time scale {Time.timeScale}, player {player.transform.position}, rock {rock.position}");
Engine.Run(2);
Debug.Log($"2 s later: max speed {control.maxSpeed}");
// Splash is created after the level has run, so its Start comes on the next frame, after these
// fields are set.
var splash = Add<WaitAndDestroy>("Splash");
splash.beklesahnegonder = true;
splash.saniye = 1;
Engine.Run(1.1f);
Debug.Log($"splash: kalite {PlayerPrefs.GetInt("kalite")}, level {Application.loadedLevelName}");

// The example level, one object for each thing the scripts do; the tests build it too.
public static class Level
{
    /// <summary>
    /// Add finds or creates an object by name, so a repeated name stacks components on one object;
    /// the order matters because parents and waypoints are looked up with Find.
    /// </summary>
    public static void Build()
    {
        Add<PlayerControlkler>("Player").gameObject.tag = "Player";
        Add<Rigidbody2D>("Player");
        Add<Collider2D>("Player");
        var checkpoint = new GameObject("Checkpoint");
        checkpoint.transform.position = new Vector3(2, 1, 0);
        Add<LevelManager>("LevelManager!").currentCheckpoint = checkpoint;
        Add<playMusic>("LevelManager!").olum = new AudioClip { name = "olum" };
        Add<AudioSource>("LevelManager!");
        Add<Camera>("Main Camera");
        Add<Animator>("Main Camera");
        Add<DpadAxis>("Dpad");
        Add<Reklam>("Reklam");
        Add<Light>("Torch");
        Add<flick>("Torch");
        Add<Collider2D>("Box").gameObject.tag = "Box";
        Add<Rigidbody2D>("Pusher");
        var push = Add<Addforcever>("Pusher");
        push.tst = 4;
        push.boxlimited = new GameObject("Box limit");
        var screen = new GameObject("No connection screen");
        screen.SetActive(false);
        Add<BadConnection>("Connection check").reklamhatascr = screen;
        var lever = Add<Kapiac>("Lever");
        lever.kapi = new GameObject("Door");
        lever.donmeacisi = 45;
        Add<Animator>("Door wings", "Door").enabled = false;
        Add<Butonsifirla>("Lever reset").donmeacisi = -45;
        Add<DisliAktif>("Gear area");
        Add<dislidonme>("Gear", "Gear area");
        // Its waypoints are the checkpoint at (2, 1, 0) and Gear area, which is left at the
        // origin.
        Add<waypointcs>("Platform", "Gear area").waypoints = new[] { checkpoint.transform, GameObject.Find("Gear area").transform };
        Add<HitVelDetection>("Breakable").yokolacakobje = new GameObject("Crate");
        Add<WaitAndDestroy>("Spikes").saniye = 1;
        var bridge = Add<WaitAndDestroy>("Bridge");
        bridge.direkyoket = true;
        bridge.saniye = 2;
        Add<splashkill>("Death zone");
        Add<oluncesifirla>("Rock");
        Add<xziplat>("Jump pad").hiz = 12;
    }

    /// <summary>
    /// A missing component gives null, but a missing or inactive object makes Find return null and
    /// this line throw.
    /// </summary>
    public static T Get<T>(string name) => GameObject.Find(name).GetComponent<T>();

    // The host's part: the message that physics would raise.
    public static void Send(string name, object value, string message = "OnTriggerEnter2D") =>
        GameObject.Find(name).SendMessage(message, value);

    public static T Add<T>(string name, string parent = null) where T : Component, new()
    {
        var gameObject = GameObject.Find(name) ?? new GameObject(name);
        if (parent != null)
            gameObject.transform.parent = GameObject.Find(parent).transform;
        return gameObject.AddComponent<T>();
    }
}
