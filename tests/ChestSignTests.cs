/*
 * These tests cover the memory-chest person picker, a sign whose dialog is opened with Space, and
 * the basket ball's try logging. Build puts the chest manager on element 1 of a three-element
 * navigation, with tries and hits totals. Person adds a clickable person that is enabled and
 * marked right or wrong. SignScene prepares a hidden dialog with the text "hola" and a
 * Player-tagged collider.
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;
using Nav = Recursos.TORVARA.AI_TORVARA_MOD1_ANIMALES_EN_LA_MIRA.Scripts.AI_TORVARA_MOD1_ANIMALES_EN_LA_MIRA.Navegation.NavegationManager;
using Score = Resource.LIBRO_C.AI_TORVARA_MOD1_ANIMALES_EN_LA_MIRA.Scripts.AI_TORVARA_MOD1_ANIMALES_EN_LA_MIRA.Score.ScoreManager;
using Chest = Recursos.TORVARA.MODULO_2.AI_TORVARA2_MOD2_BAUL_RECUERDOS.Scrips.Activiti_manager;
using CestaBall = Recursos.TORVARA.MODULO_2.AI_TORVARA6_MOD2_LA_CESTA_NUMERICA.Scripts.Ball;

public class ChestSignTests
{
    static (Chest, Nav, Score) Build(GameObject root, int tries, int hits)
    {
        var nav = Shared.Nav(root, 3);
        var score = Shared.Score(root);
        var m = Scene.Add<Chest>(nav._gameElements[1]).Set("_navegationManager", nav).Set("_scoreManager", score).Set("_fxAudio", Shared.Fx(root));
        m.textoIntentos = Scene.Add<Text>(root);
        m.textoAciertos = Scene.Add<Text>(root);
        m.totalIntentos = tries;
        m.totalAciertos = hits;
        return (m, nav, score);
    }

    static Select_people Person(Chest m, bool right)
    {
        var p = Scene.Make("person", m.gameObject, typeof(Image), typeof(Select_people)).GetComponent<Select_people>().Set("_activitiManager", m);
        p._true = right;
        p._enable = true;
        p._spriteTrue = Scene.Sprite("true");
        return p;
    }

    static void Click(Select_people p) => p.OnPointerClick(new PointerEventData(null));

    [Fact]
    public void RightPicksShowTheirTrueSpriteScoreOnceAndMoveOnAtTheHitsTotal()
    {
        GameObject root = Scene.Root();
        var (m, nav, score) = Build(root, 5, 2);
        Select_people a = Person(m, true), b = Person(m, true);
        root.SetActive(true);
        nav.Forward();
        Click(a);
        Click(a);
        Assert.Equal("true", a.GetComponent<Image>().sprite.name);
        Assert.Equal(("1", "1", 1, 1), (m.textoIntentos.text, m.textoAciertos.text, score._rightAnswer, nav.Screen()));
        Click(b);
        Assert.Equal((2, 2), (score._rightAnswer, nav.Screen()));
    }

    [Fact]
    public void WrongPicksCountOnlyTriesKeepTheirSpriteAndMoveOnAtTheTriesTotal()
    {
        GameObject root = Scene.Root();
        var (m, nav, score) = Build(root, 2, 2);
        Select_people a = Person(m, false), b = Person(m, false);
        root.SetActive(true);
        nav.Forward();
        Click(a);
        Assert.Null(a.GetComponent<Image>().sprite);
        Assert.Equal(("1", 0, 1), (m.textoIntentos.text, m.aciertos, nav.Screen()));
        Click(b);
        Assert.Equal((0, 2), (score._rightAnswer, nav.Screen()));
    }

    /// <summary>
    /// Holds the key for one frame and releases it on the next, so each call is one complete press.
    /// </summary>
    static void Press(KeyCode key)
    {
        Input.SetKey(key, true);
        PlayerLoop.Frame();
        Input.SetKey(key, false);
        PlayerLoop.Frame();
    }

    static (Sing, Collider2D) SignScene(GameObject root)
    {
        var sign = Scene.Add<Sing>(root);
        sign.dialogBox = Scene.Make("dialog", root);
        sign.dialogBox.SetActive(false);
        sign.dialogText = Scene.Add<Text>(sign.dialogBox);
        sign.dialog = "hola";
        sign.respuesta = true;
        var player = Scene.Add<BoxCollider2D>(root, "player");
        player.tag = "Player";
        root.SetActive(true);
        return (sign, player);
    }

    [Fact]
    public void InRangeSpaceOpensAndClosesTheDialogUntilTheRightAnswerClosesItForGood()
    {
        var (sign, player) = SignScene(Scene.Root());
        sign.gameObject.SendMessage("OnTriggerEnter2D", player);
        Press(KeyCode.Space);
        Assert.True(sign.dialogBox.activeSelf);
        Assert.Equal("hola", sign.dialogText.text);
        Press(KeyCode.Space);
        Assert.False(sign.dialogBox.activeSelf);
        Press(KeyCode.Space);
        sign.CalificarPregunta(true);
        Assert.False(sign.dialogBox.activeSelf);
        Press(KeyCode.Space);
        Assert.False(sign.dialogBox.activeSelf);
    }

    [Fact]
    public void OutOfRangeOrAfterAWrongAnswerTheDialogDoesNotCloseForGood()
    {
        var (sign, player) = SignScene(Scene.Root());
        // A trigger from a collider not tagged Player leaves the sign out of range, so Space opens
        // nothing.
        sign.gameObject.SendMessage("OnTriggerEnter2D", Scene.Add<BoxCollider2D>(sign.gameObject, "rock"));
        Press(KeyCode.Space);
        Assert.False(sign.dialogBox.activeSelf);
        sign.gameObject.SendMessage("OnTriggerEnter2D", player);
        Press(KeyCode.Space);
        // A wrong answer leaves the dialog open, and Space still closes it. After the player
        // leaves the trigger, Space opens nothing.
        sign.CalificarPregunta(false);
        Assert.True(sign.dialogBox.activeSelf);
        Press(KeyCode.Space);
        Assert.False(sign.dialogBox.activeSelf);
        sign.gameObject.SendMessage("OnTriggerExit2D", player);
        Press(KeyCode.Space);
        Assert.False(sign.dialogBox.activeSelf);
    }

    /// <summary>
    /// With Tries at 4, the text "12" writes "Intento numero 4" to the console, but the repeated
    /// digits in "111" do not.
    /// </summary>
    [Theory]
    [InlineData("12", true)]
    [InlineData("111", false)]
    public void CheckBallLogsTheTryUnlessTheTextRepeats(string text, bool logs)
    {
        GameObject root = Scene.Root();
        var label = Scene.Add<Text>(root);
        label.text = text;
        var ball = Scene.Add<CestaBall>(root).Set("_ballText", label);
        ball.Tries = 4;
        var log = new StringWriter();
        TextWriter old = Console.Out;
        Console.SetOut(log);
        // Console output is captured into a StringWriter and restored in finally, so a throwing
        // call still leaves later tests writing to the real console.
        try { ball.CheckBall(); } finally { Console.SetOut(old); }
        Assert.Equal(logs, log.ToString().Contains("Intento numero 4"));
    }
}
