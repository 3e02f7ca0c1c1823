/*
 * These xUnit tests cover four activity scripts: a five-button quiz graded on a navigation screen,
 * a telescope turned by held buttons after an intro audio, a held movement button for a character,
 * and a tower that spins while a button is held and then restarts the scene. Each test builds a
 * fresh root, wires references with Set before calling root.SetActive(true), and only then runs
 * frames or seconds. The assertions then read transforms, texts, sprites and flags.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;
using Recursos.TORVARA.AI_TORVARA_MOD1_TELESCOPIO_NUMERICO.Scripts;
using Recursos.TORVARA.AI_TORVARA_MOD1_ALIMENTAR_EL_OJO.Scripts;
using Recursos.TORVARA.TORRE_DE_PALABRAS.scripts;

public class ButtonsScopeTowerTests
{
    /// <summary>
    /// One shared pointer event is passed to every press and release, and no assertion reads its
    /// contents.
    /// </summary>
    static readonly PointerEventData Tap = new PointerEventData(null);

    /// <summary>
    /// Each row gives how many of the five buttons count as right, how many slider readings come
    /// first, the panel child that must end up active, and the expected score and percent. In the
    /// third row, 5 clicks plus 3 readings give 8 tries, and 2 of 8 is 25%. In the second row, 4 of
    /// 5 is 80%.
    /// </summary>
    [Theory]
    [InlineData(5, 0, 16, "5/5", "100%")]
    [InlineData(4, 0, 17, "4/5", "80%")]
    [InlineData(2, 3, 17, "2/8", "25%")]
    public void ReadingsThenFiveButtonsWinOnlyIfAllRight(int rights, int readings, int panel, string score, string percent)
    {
        var root = Scene.Root();
        var nav = Shared.Nav(root, 3);
        var screen = nav._gameElements[1].transform;
        // Builds thirteen children under the screen. Child 9 gets 12 children with index 11
        // hidden. Child 12 gets 18 children with indexes 11, 16 and 17 hidden, so result panels 16
        // and 17 both start hidden.
        for (int i = 0; i < 13; i++)
        {
            var c = Scene.Make("c", screen.gameObject);
            for (int k = 0; k < (i == 9 ? 12 : i == 12 ? 18 : 0); k++) Scene.Make("k", c).SetActive(k != 11 && k < 16);
        }
        var t = Scene.Add<TORVARA9_MOD2_BEHAVIOUR>(screen.gameObject).Set("_navegationManager", nav).Set("_fxAudio", Shared.Fx(root));
        t._Scrollbar = Scene.Add<Scrollbar>(root);
        var x = Enumerable.Range(0, 5).Select(i => Scene.Add<Text>(root)).ToArray();
        (t._text_intentos_1, t._text_intentos_2, t._text_aciertos_2, t.desempeño_aciertos, t.desempeño_porcentaje) = (x[0], x[1], x[2], x[3], x[4]);
        var buttons = new Button[5];
        for (int i = 0; i < 5; i++)
        {
            // Copies the loop index, so each listener keeps its own button number instead of
            // sharing the final value of i.
            int pos = i;
            (buttons[i] = Scene.Make("b", root, typeof(Image), typeof(Button)).GetComponent<Button>()).image.sprite = Scene.Sprite("b-1");
            // A click swaps that button's sprite and grades it as right only when its index is
            // below the rights count, so buttons 0 to rights-1 answer right.
            buttons[i].onClick.AddListener(() => { t.ChangeSpriteButton(pos); t.Calificar(pos < rights); });
        }
        t.Set("botones", buttons.Select(b => b.gameObject).ToArray());
        root.SetActive(true);
        // Moves navigation to element 1, where the quiz lives, and runs one frame before any
        // input.
        nav.Forward();
        PlayerLoop.Frame();
        // Each reading sets the scrollbar to 0, waits 1.1 seconds and calls ResetSlider. The
        // expected "2/8" shows that each reading adds a try.
        for (int i = 0; i < readings; i++)
        {
            t._Scrollbar.value = 0;
            Scene.Run(1.1f);
            t.ResetSlider();
        }
        foreach (Button b in buttons) b.onClick.Invoke();
        Assert.All(buttons, b => Assert.False(b.interactable || b.image.sprite.name != "b-2"));
        // The expected panel (16 or 17) must be active and its partner (33 - panel gives the other
        // one) must stay hidden.
        Assert.Equal((true, false), (screen.GetChild(12).GetChild(panel).gameObject.activeSelf, screen.GetChild(12).GetChild(33 - panel).gameObject.activeSelf));
        // After 2.1 seconds the quiz reports its score, navigation reaches screen 2, and all
        // buttons are restored.
        Scene.Run(2.1f);
        Assert.Equal((score, percent, 2), (t.desempeño_aciertos.text, t.desempeño_porcentaje.text, nav.Screen()));
        Assert.All(buttons, b => Assert.True(b.interactable && b.image.sprite.name == "b-1"));
    }

    /// <summary>
    /// Adds an AudioSource whose clip is Scene.Clip(1). The callers' timings (0.5 s, then 0.6 s)
    /// treat it as one second long. The intro script goes on the same object as that source.
    /// </summary>
    static T Intro<T>(GameObject root) where T : Component
    {
        var intro = Scene.Add<AudioSource>(root);
        intro.clip = Scene.Clip(1);
        return intro.gameObject.AddComponent<T>();
    }

    [Fact]
    public void IntroPausesTelescopeThenLaserHoldsStar()
    {
        var root = Scene.Root();
        var intro = Intro<HoverGround>(root).Set("_activityMaganer", Scene.Add<mainController>(root));
        var scope = Scene.Add<Telescope>(root);
        var right = Scene.Add<BotonTelescopio>(root).Set("_telescope", scope);
        var left = Scene.Add<BotonTelescopio>(root).Set("_telescope", scope);
        right.axis = 1;
        var star = Scene.Make("star", root, typeof(BoxCollider2D), typeof(Estrella)).AddComponent<Rigidbody2D>();
        (star.tag, star.velocity) = ("Estrella", Vector2.one);
        root.SetActive(true);
        // Halfway through the intro, one frame of the right button leaves time stopped, the scope
        // unturned, and the star only 1/60 along x, which is one frame at velocity 1.
        Scene.Run(0.5f);
        right.OnPointerDown(Tap);
        PlayerLoop.Frame();
        right.OnPointerUp(Tap);
        Assert.Equal((0f, 0f, 1 / 60f), (Time.timeScale, scope.transform.eulerAngles.z, star.transform.position.x));
        Scene.Run(0.6f);
        Assert.False(intro.gameObject.activeSelf);
        // The right button (axis 1) held for 1 second gives 260 degrees, which is 100 degrees
        // backwards. The left button held for 0.5 second then adds 50, giving 310. The extra 0.5
        // second after each release checks that the scope does not drift. Precision 1 compares to
        // one decimal place.
        foreach (var (button, held, angle) in new[] { (right, 1f, 260f), (left, 0.5f, 310f) })
        {
            button.OnPointerDown(Tap);
            Scene.Run(held);
            button.OnPointerUp(Tap);
            Scene.Run(0.5f);
            Assert.Equal(angle, scope.transform.eulerAngles.z, 1);
        }
        var laser = Scene.Add<Laser>(scope.gameObject);
        var hit = star.GetComponent<Collider2D>();
        // While the laser trigger stays on the star it freezes the star. Leaving the laser and
        // then the Techo trigger gives the star back its velocity and marks it inside.
        laser.SendMessage("OnTriggerStay2D", hit);
        Assert.Equal(Vector2.zero, star.velocity);
        laser.SendMessage("OnTriggerExit2D", hit);
        Scene.Add<Techo>(root).SendMessage("OnTriggerExit2D", hit);
        Assert.True(star.GetComponent<Estrella>().IsInside && star.velocity == Vector2.one);
    }

    [Fact]
    public void HeldButtonMovesCharacterUntilReleased()
    {
        var root = Scene.Root();
        var eye = Scene.Make("eye", root, typeof(Rigidbody2D)).AddComponent<MoverPersonaje>();
        var button = Scene.Add<BotonMovimiento>(root).Set("_moverPersonaje", eye);
        button.axis = -1;
        root.SetActive(true);
        button.OnPointerDown(Tap);
        Scene.Run(1);
        button.OnPointerUp(Tap);
        Scene.Run(1);
        // With axis -1 held for one second, the character ends near x = -5. The range tolerates a
        // little movement during the second after release.
        Assert.InRange(eye.transform.position.x, -5f, -4.8f);
    }

    [Fact]
    public void TowerWaitsForIntroSpinsWhileHeldAndRestarts()
    {
        var root = Scene.Root();
        var tower = Scene.Add<Tower>(root);
        var body = Scene.Make("piece", tower.gameObject, typeof(Pieces)).AddComponent<Rigidbody>();
        var piece = body.GetComponent<Pieces>();
        piece.enablePiece = true;
        var intro = Intro<Hover_Ground>(root).Set("_tower", tower);
        var button = Scene.Add<boton>(root).Set("_tower", tower);
        var cover = Scene.Make("cover", root);
        (button.axis, cover.active) = (1, false);
        root.SetActive(true);
        // Midway through the one-second intro the piece is disabled; after 1.1 seconds it is
        // enabled again and the intro is hidden.
        Scene.Run(0.5f);
        Assert.False(piece.enablePiece);
        Scene.Run(0.6f);
        Assert.True(piece.enablePiece && !intro.gameObject.activeSelf);
        button.OnPointerDown(Tap);
        // Pressing makes the piece's body kinematic, and releasing makes it dynamic again.
        Assert.True(body.isKinematic);
        Scene.Run(1);
        button.OnPointerUp(Tap);
        Assert.False(body.isKinematic);
        Scene.Run(1);
        // Holding axis 1 for one second spins the tower to 50 degrees around y. The idle second
        // after release adds nothing.
        Assert.Equal(50f, tower.transform.eulerAngles.y, 1);
        Scene.Add<Restart>(root).Set("_portada", cover).ResetScene(2);
        Assert.True(cover.activeSelf && UnityEngine.SceneManagement.SceneManager.GetActiveScene().buildIndex == 2);
    }
}
