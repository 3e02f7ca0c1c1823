/*
 * These tests check the movement and camera scripts: a keyboard-driven player with animator
 * parameters and a clamped follow camera, a navigation-aware follow camera beside a mouse orbit
 * camera, a button with a pressed flag, and a lever image driven by a joystick. Input is faked
 * with Input.SetAxis or joystick axis values, then frames or seconds are run before positions,
 * animator values and sprites are checked.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;
using Nav = Recursos.TORVARA.AI_TORVARA_MOD1_ANIMALES_EN_LA_MIRA.Scripts.AI_TORVARA_MOD1_ANIMALES_EN_LA_MIRA.Navegation.NavegationManager;

public class CameraInputTests
{
    [Fact]
    public void ArrowsMoveAndAnimateThePlayerAndTheCameraFollowsWithinItsBounds()
    {
        GameObject root = Scene.Root();
        var player = Scene.Make("player", root, typeof(Rigidbody2D), typeof(Animator), typeof(PlayerMov)).GetComponent<PlayerMov>();
        player.speed = 2;
        var cam = Scene.Add<CameraMov>(root);
        cam.transform.position = new Vector3(0, 0, -10);
        cam.target = player.transform;
        cam.Smoothing = 1;
        cam.minPosition = new Vector2(-5, -5);
        cam.maxPosition = new Vector2(5, 5);
        root.SetActive(true);
        Input.SetAxis("Horizontal", 1);
        Scene.Run(1);
        var anim = player.GetComponent<Animator>();
        Assert.Equal(2, player.transform.position.x, 2);
        Assert.True(anim.GetBool("Moving") && anim.GetFloat("MoveX") == 1);
        Assert.Equal(new Vector3(player.transform.position.x, 0, -10), cam.transform.position);
        // Two more held seconds bring x to 2 + 2 × 2 = 6. The idle second after release leaves it
        // there. The camera stops at maxPosition x 5 instead of following to 6.
        Scene.Run(2);
        Input.SetAxis("Horizontal", 0);
        Scene.Run(1);
        Assert.Equal(6, player.transform.position.x, 2);
        Assert.False(anim.GetBool("Moving"));
        Assert.Equal(new Vector3(5, 0, -10), cam.transform.position);
    }

    /// <summary>
    /// Shared setup: a two-element navigation, and a follow camera at y 1, z -10 with an empty
    /// player object. The root is activated before returning.
    /// </summary>
    static (CameraFollow, Transform, Nav) Follow(GameObject root)
    {
        var nav = Shared.Nav(root, 2);
        var cam = Scene.Add<CameraFollow>(root).Set("_navegationManager", nav);
        cam.transform.position = new Vector3(0, 1, -10);
        cam.player = Scene.Make("player", root).transform;
        root.SetActive(true);
        return (cam, cam.player, nav);
    }

    [Fact]
    public void OneCameraFollowsThePlayersXAndTheOtherOrbitsWithTheMouse()
    {
        GameObject root = Scene.Root();
        var (cam, player, _) = Follow(root);
        var orbit = Scene.Add<ObirtalCamera>(root);
        orbit._target = player;
        // With the player at (7, 3, 0), the follow camera takes only x, keeping its own y of 1 and
        // z of -10.
        player.position = new Vector3(7, 3, 0);
        Input.SetAxis("Mouse X", 90f / 8);
        Scene.Run(2f / 60);
        Assert.Equal(new Vector3(7, 1, -10), cam.transform.position);
        // After two frames of Mouse X input, the orbit camera sits at x 7 and z 3 to three
        // decimals. A further second with no mouse input leaves z unchanged.
        Assert.Equal(7, orbit.transform.position.x, 3);
        Assert.Equal(3, orbit.transform.position.z, 3);
        Input.SetAxis("Mouse X", 0);
        Scene.Run(1);
        Assert.Equal(3, orbit.transform.position.z, 3);
    }

    [Fact]
    public void TheFollowingCameraStopsAtItsBoundsAndAtZeroOnceElementOneShows()
    {
        GameObject root = Scene.Root();
        var (cam, player, nav) = Follow(root);
        // With the player far left at -30, after 0.1 second the camera is at -19.9.
        player.position = new Vector3(-30, 0, 0);
        Scene.Run(0.1f);
        Assert.Equal(-19.9f, cam.transform.position.x, 3);
        // Once navigation shows element one, the camera x snaps to exactly 0.
        nav.Forward();
        Scene.Run(0.1f);
        Assert.Equal(0, cam.transform.position.x);
    }

    [Fact]
    public void FixedButtonPressedFollowsThePointer()
    {
        var button = Scene.Add<FixedButton>(Scene.Root());
        button.OnPointerDown(new PointerEventData(null));
        Assert.True(button.Pressed);
        button.OnPointerUp(new PointerEventData(null));
        Assert.False(button.Pressed);
    }

    [Fact]
    public void TheLeverShowsUpDownOrNeutralAfterTheJoystick()
    {
        GameObject root = Scene.Root();
        var stick = Scene.Add<SimpleInputNamespace.Joystick>(root);
        var lever = Scene.Make("lever", root, typeof(Image), typeof(palanca)).GetComponent<palanca>().Set("_joystick", stick);
        lever.up = Scene.Sprite("up");
        lever.down = Scene.Sprite("down");
        lever.neutro = Scene.Sprite("neutro");
        root.SetActive(true);
        var image = lever.GetComponent<Image>();
        foreach (var (y, sprite) in new[] { (0.4f, "up"), (-0.2f, "down"), (0f, "neutro") })
        {
            stick.yAxis.value = y;
            PlayerLoop.Frame();
            Assert.Equal(sprite, image.sprite.name);
        }
    }
}
