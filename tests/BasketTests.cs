using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

public class BasketTests
{
    [Fact]
    public void ClickingEachNumberGradesItUntilSevenTriesThenNavigationMovesOn()
    {
        GameObject root = Scene.Root();
        Random.InitState(3);
        var nav = Shared.Nav(root, 3);
        var score = Shared.Score(root);
        var fx = Shared.Fx(root);
        GameObject screen = nav._gameElements[1];
        var manager = Scene.Add<ActiviManager_cesta>(screen);
        var ball = Scene.Add<BallM>(screen, "ball");
        Scene.Make("image", ball.gameObject);
        var number = Scene.Add<Text>(ball.gameObject, "number");
        manager._scoreManager = score;
        manager._navegationManager = nav;
        manager._audio = fx;
        manager.Nums = new[] { 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13, 14 };
        manager.NumsTrue = new[] { 2, 4, 6, 8, 10, 12, 14 };
        manager._ballText = number;
        manager._changeTime = 4;
        manager._aciertosText = Scene.Add<Text>(screen);
        manager._intentosText = Scene.Add<Text>(screen);
        manager._ballM = ball;
        manager._ballTrue = Scene.Make("true", screen, typeof(Animator));
        manager._ballFalse = Scene.Make("false", screen, typeof(Animator));
        manager._ball0 = Scene.Make("plain", screen);
        manager._activoAnim = true;
        ball.Set("_activiManagerCesta", manager);
        root.SetActive(true);
        nav.Forward();

        int right = 0, wrong = 0;
        string shown = number.text;
        for (int frame = 0; frame < 60 * 60 && nav.Screen() == 1; frame++)
        {
            PlayerLoop.Frame();
            if (number.text == shown || ball.Locked) continue;
            Assert.NotEqual(shown, number.text);
            shown = number.text;
            if (int.Parse(shown) % 2 == 0) right++; else wrong++;
            ball.OnPointerClick(new PointerEventData(null));
            Assert.True(manager._ballTrue.activeSelf == (int.Parse(shown) % 2 == 0));
        }

        Assert.Equal(2, nav.Screen());
        Assert.Equal(right, manager._aciertos);
        Assert.Equal(right + wrong, manager._intentos);
        Assert.True(manager._aciertos == 7 || manager._intentos == 7);
        Assert.Equal(right, score._rightAnswer);
        Assert.Equal(manager._intentos.ToString(), manager._intentosText.text);
    }
}
