/*
 * Tests the basket number activity by driving ActiviManager_cesta through the stub player loop.
 * Build wires every field the manager reads onto screen 1 of a navigation manager, moves there and
 * runs one frame. One test clicks every other fresh number until navigation leaves that screen and
 * compares the counters with its own tally. The other calls Calificar and ResetAll directly.
 */
using Recursos.TORVARA.AI_TORVARA_MOD1_ANIMALES_EN_LA_MIRA.Scripts.AI_TORVARA_MOD1_ANIMALES_EN_LA_MIRA.Navegation;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

public class BasketTests
{
    static ActiviManager_cesta Build(out NavegationManager nav)
    {
        GameObject root = Scene.Root();
        // A fixed seed makes the numbers drawn the same on every run.
        Random.InitState(2);
        nav = Shared.Nav(root, 3);
        GameObject screen = nav._gameElements[1];
        var manager = Scene.Add<ActiviManager_cesta>(screen);
        var ball = Scene.Add<BallM>(screen, "ball");
        Scene.Make("image", ball.gameObject);
        manager._ballText = Scene.Add<Text>(ball.gameObject, "number");
        manager._scoreManager = Shared.Score(root);
        manager._navegationManager = nav;
        manager._audio = Shared.Fx(root);
        manager.Nums = new[] { 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13, 14 };
        manager.NumsTrue = new[] { 2, 4, 6, 8, 10, 12, 14 };
        manager._changeTime = 4;
        manager._aciertosText = Scene.Add<Text>(screen);
        manager._intentosText = Scene.Add<Text>(screen);
        manager._ballM = ball;
        manager._ballTrue = Scene.Make("true", screen, typeof(Animator));
        manager._ballFalse = Scene.Make("false", screen, typeof(Animator));
        manager._ball0 = Scene.Make("plain", screen);
        manager._activoAnim = true;
        manager._ballTrue.SetActive(false);
        manager._ballFalse.SetActive(false);
        ball.Set("_activiManagerCesta", manager);
        root.SetActive(true);
        nav.Forward();
        // This frame runs Start on the new behaviours before any test step.
        PlayerLoop.Frame();
        return manager;
    }

    [Fact]
    public void EveryOtherNumberIsGradedUntilSevenTriesThenNavigationMovesOn()
    {
        var manager = Build(out NavegationManager nav);
        (manager._changeTime, manager._ballM.Locked) = (2, true);
        Text number = manager._ballText;
        var graded = new System.Collections.Generic.List<string>();
        string last = null;
        int right = 0, wrong = 0, draws = 0;
        // At most 3600 frames, which is one simulated minute at the default 1/60 s frame.
        for (int frame = 0; frame < 60 * 60 && nav.Screen() == 1; frame++)
        {
            PlayerLoop.Frame();
            if (manager._ballM.Locked) continue;
            // A fresh draw must never be a zeroed entry ("0"), a repeat of the previous draw, or a
            // number already graded.
            Assert.True(number.text != "0" && number.text != last && !graded.Contains(number.text), last + " then " + number.text);
            last = number.text;
            // Odd-numbered draws (the 1st, 3rd, 5th and so on) are clicked; even-numbered ones are
            // relocked and left ungraded.
            if (++draws % 2 == 0) { manager._ballM.Locked = true; continue; }
            graded.Add(number.text);
            bool even = int.Parse(number.text) % 2 == 0;
            if (even) right++; else wrong++;
            manager._ballM.OnPointerClick(new PointerEventData(null));
            Assert.True(manager._ballTrue.activeSelf == even && manager._ballFalse.activeSelf != even);
        }

        Assert.Equal(2, nav.Screen());
        Assert.Equal(right, manager._aciertos);
        Assert.Equal(right + wrong, manager._intentos);
        // Navigation moved on, so either the hits or the tries must have reached seven.
        Assert.True(manager._aciertos == 7 || manager._intentos == 7);
        Assert.Equal(right, manager._scoreManager._rightAnswer);
        Assert.Equal(manager._intentos.ToString(), manager._intentosText.text);
    }

    [Fact]
    public void PlainBallReturnsAfterThreeSecondsAndResetAllRestoresTheNumbers()
    {
        var manager = Build(out _);
        manager.Calificar(4);
        manager.Calificar(5);
        // After grading 4 and 5, the 4 is zeroed both at index 3 of Nums and at index 1 of
        // NumsTrue.
        Assert.Equal(0, manager.Nums[3]);
        Assert.Equal(0, manager.NumsTrue[1]);
        Assert.False(manager._ball0.activeSelf);
        // This runs just over three seconds, the time after which the plain ball must show again
        // with both indicators hidden.
        Scene.Run(3.1f);
        Assert.True(manager._ball0.activeSelf && !manager._ballTrue.activeSelf && !manager._ballFalse.activeSelf);
        manager.ResetAll();
        Assert.Equal(new[] { 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13, 14 }, manager.Nums);
        Assert.Equal(new[] { 2, 4, 6, 8, 10, 12, 14 }, manager.NumsTrue);
        Assert.Equal(0, manager._aciertos + manager._intentos);
        Assert.Equal("0", manager._aciertosText.text);
    }
}
