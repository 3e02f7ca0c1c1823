/*
 * Plays the host's part for one game of the basket of numbers, as its scene would: builds the
 * objects under an inactive root, sets their Inspector fields, activates the root, shows the
 * activity screen, then runs frames and clicks the ball each time a new number shows. The
 * project's classes grade, count and move the screens.
 */
using System;
using System.Reflection;
using AI_TORVARA_MOD1_ANIMALES_EN_LA_MIRA.Audio;
using Recursos.TORVARA.AI_TORVARA_MOD1_ANIMALES_EN_LA_MIRA.Scripts.AI_TORVARA_MOD1_ANIMALES_EN_LA_MIRA.Navegation;
using Resource.LIBRO_C.AI_TORVARA_MOD1_ANIMALES_EN_LA_MIRA.Scripts.AI_TORVARA_MOD1_ANIMALES_EN_LA_MIRA.Score;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// Creates a GameObject and parents it right away. Under the inactive root the new object is
/// inactive in the hierarchy, so components added to it afterwards are not woken until the root
/// turns on.
/// </summary>
static class Program
{
    static GameObject Make(string name, GameObject parent)
    {
        var go = new GameObject(name);
        go.transform.SetParent(parent.transform);
        return go;
    }

    /// <summary>
    /// Looks for a non-public instance field on the target's own type, then on each base type in
    /// turn, because DeclaredOnly limits every lookup to one type. It stops at the first match; a
    /// name found on no type sets nothing and raises no error.
    /// </summary>
    static void SetField(object target, string field, object value)
    {
        for (Type t = target.GetType(); t != null; t = t.BaseType)
        {
            FieldInfo f = t.GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.DeclaredOnly);
            if (f != null) { f.SetValue(target, value); return; }
        }
    }

    static void Main()
    {
        var root = new GameObject("Escena");
        // The root stays inactive while the fields are filled in. NavegationManager.Awake calls
        // GoToElement(0) and needs _gameElements, so it and every other Awake must wait for
        // SetActive(true) below.
        root.SetActive(false);

        var nav = Make("NavegationManager", root).AddComponent<NavegationManager>();
        // Index 1 is the activity screen: the Forward call below moves there from 0, and the frame
        // loop runs only while it stays active.
        nav._gameElements = new[] { Make("Inicio", root), Make("Actividad", root), Make("Desempeño", root) };
        var score = Make("ScoreManager", root).AddComponent<ScoreManager>();
        GameObject fxObject = Make("FxAudio", root);
        fxObject.AddComponent<AudioSource>().playOnAwake = false;
        var fx = fxObject.AddComponent<FXAudio>();
        // Clips in the order FXAudio plays them: 0 tap, 1 wrong, 2 right. In the stub a clip lasts
        // samples over frequency, so 4410/44100 gives 0.1 s and 22050/44100 gives 0.5 s.
        SetField(fx, "_audios", new[]
        {
            AudioClip.Create("tap", 4410, 1, 44100, false),
            AudioClip.Create("wrong", 22050, 1, 44100, false),
            AudioClip.Create("right", 22050, 1, 44100, false),
        });

        GameObject activity = nav._gameElements[1];
        var manager = Make("ActiviManager_cesta", activity).AddComponent<ActiviManager_cesta>();
        GameObject ballObject = Make("Bola", activity);
        var ball = ballObject.AddComponent<BallM>();
        Make("Imagen", ballObject).AddComponent<Image>();
        var ballText = Make("Numero", ballObject).AddComponent<Text>();
        SetField(ball, "_activiManagerCesta", manager);
        SetField(ball, "_ballText", ballText);

        manager._scoreManager = score;
        manager._navegationManager = nav;
        manager._audio = fx;
        manager.Nums = new[] { 3, 5, 8, 12, 15, 16, 21, 24, 27, 30, 33, 35, 40, 42 };
        // Seven of the fourteen numbers in Nums are marked right.
        manager.NumsTrue = new[] { 3, 12, 15, 21, 27, 33, 42 };
        manager._ballText = ballText;
        manager._changeTime = 4;
        manager._aciertosText = Make("Aciertos", activity).AddComponent<Text>();
        manager._intentosText = Make("Intentos", activity).AddComponent<Text>();
        manager._ballM = ball;
        manager._ballTrue = Make("BolaTrue", activity);
        manager._ballTrue.AddComponent<Animator>();
        manager._ballTrue.SetActive(false);
        manager._ballFalse = Make("BolaFalse", activity);
        manager._ballFalse.AddComponent<Animator>();
        manager._ballFalse.SetActive(false);
        manager._ball0 = Make("Bola0", activity);
        manager._activoAnim = true;

        root.SetActive(true);
        // Awake has already shown element 0, so one Forward shows the activity screen.
        nav.Forward();
        Console.WriteLine("Pantalla: " + nav._gameElements[1].name);

        string shown = ballText.text;
        // Runs at most 18000 frames, or fewer once navigation hides the activity screen.
        for (int frame = 0; frame < 60 * 300 && nav._gameElements[1].activeSelf; frame++)
        {
            PlayerLoop.Frame();
            // Clicks only when a new number shows and the ball is not locked, so each number gets
            // at most one click.
            if (ballText.text == shown || ball.Locked) continue;
            shown = ballText.text;
            // Hits before the click; a higher count after it means the click was graded right.
            int aciertos = manager._aciertos;
            ball.OnPointerClick(new PointerEventData(null));
            Console.WriteLine("Número " + shown + ": " + (manager._aciertos > aciertos ? "correcto" : "incorrecto"));
        }

        Console.WriteLine("Aciertos: " + manager._aciertos + ", intentos: " + manager._intentos + ", puntaje: " + score._rightAnswer);
        // GoToElement leaves exactly one element active, so Find returns the screen where
        // navigation ended.
        Console.WriteLine("Pantalla: " + Array.Find(nav._gameElements, e => e.activeSelf).name);
    }
}
