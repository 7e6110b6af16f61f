/*
 * Checks the level's scripts with the same Build, Get, Send and Add helpers as the program. The
 * constructor resets the engine and builds a fresh level; each test then advances frames with
 * Engine.Run, raises physics messages with Send and asserts on fields, Find results and
 * PlayerPrefs. Engine.Reset clears the scene, timers, game time, time scale and PlayerPrefs, but
 * not the ad counter, the network state or the loaded level name. The ad checks therefore compare
 * against a count read when the test starts.
 */
using CnControls;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;
using static Level;

// The scene is static: one class, so the tests run one at a time, each in a new level.
public class LevelTests
{
    readonly Collider2D player, box;

    public LevelTests()
    {
        Engine.Reset();
        Level.Build();
        player = Get<Collider2D>("Player");
        box = Get<Collider2D>("Box");
    }

    [Fact]
    public void TorchLightFollowsTheLastRoll()
    {
        var torch = Get<flick>("Torch");
        // One frame runs first, so Start has been called before fields are set by hand.
        Engine.Run(0.02f);
        // The light is read after four frames with each randomizer value, and it is expected to
        // follow the last value set.
        torch.randomizer = 1;
        Engine.Run(0.08f);
        Assert.False(torch.GetComponent<Light>().enabled);
        torch.randomizer = 0;
        Engine.Run(0.08f);
        Assert.True(torch.GetComponent<Light>().enabled);
    }

    [Fact]
    public void FirstBoxPushesOnlyOnce()
    {
        var body = Get<Rigidbody2D>("Pusher");
        Engine.Run(0.02f);
        // The y of 3 shows that the push changes only x, which it sets to tst, 4.
        body.velocity = new Vector2(0, 3);
        // The player collider is not tagged Box, so no change is expected.
        Send("Pusher", player);
        Assert.Equal(new Vector2(0, 3), body.velocity);
        Send("Pusher", box);
        Assert.Equal(new Vector2(4, 3), body.velocity);
        Assert.Null(GameObject.Find("Box limit"));
        body.velocity = default;
        Send("Pusher", box);
        Assert.Equal(default, body.velocity);
    }

    [Fact]
    public void NoConnectionScreenFollowsTheNetwork()
    {
        var screen = Get<BadConnection>("Connection check").reklamhatascr;
        Application.internetReachability = NetworkReachability.NotReachable;
        // The network stays off for 155 frames, then on for 150, and the screen is read through
        // the kept reference because Find cannot see it while it is inactive.
        Engine.Run(3.1f);
        Assert.True(screen.activeSelf);
        Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
        Engine.Run(3);
        Assert.False(screen.activeSelf);
    }

    [Fact]
    public void FullVersionHasNoConnectionCheckAndNoAds()
    {
        int ads = Advertisement.requests;
        PlayerPrefs.SetInt("full", 1);
        Engine.Run(1.1f);
        // Only the component is expected to go; the object must stay, or Find returns null and Get
        // throws.
        Assert.Null(Get<BadConnection>("Connection check"));
        Send("Death zone", player);
        Assert.Equal(ads, Advertisement.requests);
    }

    [Fact]
    public void LeverOpensTheDoorOnceUntilReset()
    {
        var lever = Get<Kapiac>("Lever");
        var door = Get<Animator>("Door wings");
        Engine.Run(0.02f);
        Send("Lever", player);
        // A second touch is sent to check that it changes nothing more.
        Send("Lever", player);
        Assert.True(door.enabled && lever.gectimi);
        Send("Lever reset", box);
        Assert.Equal(45, lever.transform.eulerAngles.z);
        // The lever's donmeacisi of 45 and the reset's donmeacisi of -45 match the expected angles
        // of 45 and then 0.
        Send("Lever reset", player);
        Assert.Equal(0, lever.transform.eulerAngles.z);
        Send("Lever", box);
        Assert.Equal(45, lever.transform.eulerAngles.z);
        lever.bitir();
        Assert.Equal("Tren", lever.tag);
        Assert.True(door.GetBool("bitti"));
    }

    [Theory, InlineData(true), InlineData(false)]
    public void GearAreaRunsWhileThePlayerIsInside(bool dislidonn)
    {
        // Set before the first frame; with false, the gear is expected to turn even before the
        // player enters.
        Get<DisliAktif>("Gear area").dislidonn = dislidonn;
        var gear = GameObject.Find("Gear").transform;
        var platform = GameObject.Find("Platform").transform;
        Engine.Run(0.5f);
        Assert.Equal(!dislidonn, gear.eulerAngles.z > 0);
        Assert.Equal(0, platform.position.x);
        Send("Gear area", player);
        Engine.Run(0.5f);
        var angles = gear.eulerAngles;
        var position = platform.position;
        Assert.True(angles.z > 0 && position.x > 0);
        Send("Gear area", player, "OnTriggerExit2D");
        Engine.Run(0.5f);
        // After the exit, the gear stops only when dislidonn is true, while the platform stops in
        // both cases.
        Assert.Equal(dislidonn, gear.eulerAngles == angles);
        Assert.Equal(position, platform.position);
    }

    [Fact]
    public void OnlyAHitOverTheLimitBreaksTheCrate()
    {
        // A magnitude of √(0.05² + 0.05²) ≈ 0.071 leaves the crate, but a magnitude of 1 breaks
        // it.
        Send("Breakable", new Collision2D(new Vector2(0.05f, 0.05f)), "OnCollisionEnter2D");
        Assert.NotNull(GameObject.Find("Crate"));
        Send("Breakable", new Collision2D(new Vector2(0, 1)), "OnCollisionEnter2D");
        Assert.Null(GameObject.Find("Crate"));
    }

    [Fact]
    public void SpikesGoOnlyWhileThePlayerStaysAndTheBridgeOnItsOwn()
    {
        Send("Spikes", player, "OnTriggerStay2D");
        Send("Spikes", player, "OnTriggerExit2D");
        // 1.5 s is under the bridge's saniye of 2, so both objects are expected to remain.
        Engine.Run(1.5f);
        Assert.NotNull(GameObject.Find("Spikes"));
        Assert.NotNull(GameObject.Find("Bridge"));
        Send("Spikes", player, "OnTriggerStay2D");
        // By now 2.6 s have passed, which is past the bridge's 2 s.
        Engine.Run(1.1f);
        Assert.Null(GameObject.Find("Spikes"));
        Assert.Null(GameObject.Find("Bridge"));
    }

    [Theory, InlineData(false, "hikaye"), InlineData(true, "1")]
    public void SplashLoadsTheStoryUntilItIsSeen(bool storySeen, string level)
    {
        // The key is set to 0, yet the expected level changes, so the test relies on the key being
        // present, not on its value.
        if (storySeen)
            PlayerPrefs.SetInt("hikayebitti", 0);
        var splash = Add<WaitAndDestroy>("Splash");
        splash.beklesahnegonder = true;
        splash.saniye = 1;
        // The runs of 0.9 s and 0.2 s fall on either side of saniye 1.
        Engine.Run(0.9f);
        Assert.True(PlayerPrefs.HasKey("kalite") && GameObject.Find("Player") != null);
        Engine.Run(0.2f);
        Assert.Equal(level, Application.loadedLevelName);
        Assert.Null(GameObject.Find("Player"));
    }

    [Fact]
    public void DeathRespawnsThePlayerAtTheCheckpoint()
    {
        var control = Get<PlayerControlkler>("Player");
        var camera = Get<Animator>("Main Camera");
        var rock = GameObject.Find("Rock").transform;
        int ads = Advertisement.requests;
        Get<DpadAxis>("Dpad").Press();
        Engine.Run(0.02f);
        // 8 is the player's maxSpeed, which the test expects to be 0 after death and to be back to
        // 8 two seconds after the respawn.
        Assert.Equal(8, Get<Rigidbody2D>("Player").velocity.x);
        rock.position = new Vector3(5, 5, 0);
        Send("Death zone", player);
        Assert.Equal(0.01f, Time.timeScale);
        Assert.True(camera.GetBool("olum"));
        Assert.Equal("olum", Get<AudioSource>("LevelManager!").played.name);
        Assert.Equal(0, control.maxSpeed + CnInputManager.GetAxis("Horizontal"));
        Assert.Equal(ads + 1, Advertisement.requests);
        Engine.Run(1.1f);
        Assert.Equal(1, Time.timeScale);
        Assert.Equal(new Vector3(2, 1, 0), player.transform.position);
        Assert.Equal(default, rock.position);
        Assert.False(camera.GetBool("olum"));
        Assert.Equal(0, control.maxSpeed);
        Engine.Run(2);
        Assert.Equal(8, control.maxSpeed);
        Get<DpadAxis>("Dpad").Press();
        Assert.Equal(1, CnInputManager.GetAxis("Horizontal"));
    }

    [Fact]
    public void JumpPadPushesThePlayerSideways()
    {
        var body = Get<Rigidbody2D>("Player");
        Engine.Run(0.02f);
        body.velocity = new Vector2(1, -2);
        // The box is ignored, while the player gets x set to hiz, 12, and keeps its y.
        Send("Jump pad", box);
        Assert.Equal(new Vector2(1, -2), body.velocity);
        Send("Jump pad", player);
        Assert.Equal(new Vector2(12, -2), body.velocity);
    }
}
