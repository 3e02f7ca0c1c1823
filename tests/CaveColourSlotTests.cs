/*
 * These tests exercise three module-2 activities. The first is a first-person cave: walking into a
 * gate opens a scroll question, the right scroll halts a pursuing rock, and collecting all six
 * elements ends the cave. The second is a colour-ball game where picking a whole group of three
 * scores. The third is a slot row that stops on a word, colours it and grades it. Builders (Cave,
 * Colours, Slot) wire every reference before the root is activated, so the tests themselves only
 * feed input, taps and time. Random.InitState fixes the seed where the outcome goes through
 * Unity's random.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;
using Recursos.TORVARA.MODULO_2.AI_TORVARA11_MOD2_ENCRIPTADOS_DESCUBIERTOS.Scripts;
using Recursos.TORVARA.MODULO_2.AI_TORVARA1_MOD2_BUSCADOR_COLORES.scripts;

public class CaveColourSlotTests
{
    static readonly PointerEventData Tap = new PointerEventData(null);

    /// <summary>
    /// Shorthand for GetComponent, used to keep the wiring lines short.
    /// </summary>
    static T C<T>(GameObject go) => go.GetComponent<T>();

    /// <summary>
    /// Adds n empty children and returns the same object, so calls can chain and child indexes can
    /// be relied on.
    /// </summary>
    static GameObject Kids(GameObject go, int n)
    {
        for (int i = 0; i < n; i++) Scene.Make("c", go);
        return go;
    }

    /// <summary>
    /// Builds a cave manager that needs 1 hit or 3 tries. Its canvas has 12 children; index 11
    /// starts hidden, and the tests read it as the end panel. The player has a MainCamera-tagged
    /// camera for the first-person view and a raycaster with range 3 that reports to the manager.
    /// </summary>
    static Activity_Manager_cueva Cave(GameObject root)
    {
        var m = Scene.Add<Activity_Manager_cueva>(root);
        (m._scoreManager, m._fxAudio, m.textoAcierto, m.textoIntentos, m.totalAciertos, m.totalIntentos) = (Shared.Score(root), Shared.Fx(root), Scene.Add<Text>(root), Scene.Add<Text>(root), 1, 3);
        (m.canvas = Kids(Scene.Make("canvas", root), 12)).transform.GetChild(11).gameObject.SetActive(false);
        (m.actividad, m.elementos) = (Scene.Make("world", root), Scene.Make("items", root));
        var cam = Scene.Add<Camera>(m.personaje = Scene.Make("player", root, typeof(Raycaster_player), typeof(FPS_Camera)));
        (cam.tag, C<FPS_Camera>(m.personaje).FPSCamera) = ("MainCamera", cam);
        C<Raycaster_player>(m.personaje).Set("_activityManager", m).range = 3;
        return m;
    }

    [Fact]
    public void CaveGateQuestionAndSixElementsEndTheCave()
    {
        var root = Scene.Root();
        // A stored hit count of 2; the final assertion expects the score manager at 3 after this
        // run's single right answer.
        PlayerPrefs.SetInt("aciertos", 2);
        var m = Cave(root);
        var p = m.personaje;
        var stick = Scene.Add<SimpleInputNamespace.Joystick>(root);
        stick.xAxis.name = "Horizontal2";
        // The gate is at z 5 with its animator off. One second of forward stick brings it within
        // the raycaster's range of 3.
        var gate = Scene.Make("gate", root, typeof(BoxCollider), typeof(Animator), typeof(grid));
        (gate.tag, gate.transform.position, C<Animator>(gate).enabled) = ("reja", new Vector3(0, 0, 5), false);
        C<grid>(gate).Set("_activityManagerCueva", m);
        var q = Scene.Make("q", root, typeof(PreguntaPergamino));
        q.active = false;
        m.preguntas = new[] { q };
        var panel = Kids(Scene.Make("panel", q), 5).transform;
        var rock = Scene.Add<Rock>(root);
        rock.jugador = p.transform;
        (rock.elementoRoca = Scene.Make("boulder", rock.gameObject, typeof(Animator))).SetActive(false);
        var rumble = Scene.Add<AudioSource>(root);
        // The rock, its rumble audio and its NavMeshAgent all start disabled, so the later
        // assertions show that the gate turned the chase on.
        rock.enabled = rumble.enabled = rock.gameObject.AddComponent<NavMeshAgent>().enabled = false;
        C<Raycaster_player>(p).Set("enemigo", rock.gameObject).roca = rumble.gameObject;
        var right = Kids(Scene.Make("s", panel.gameObject, typeof(Image)), 1);
        // Moves the right scroll to index 1 of the panel, among the children hidden just below, so
        // only child 0 shows when the question opens.
        right.transform.SetSiblingIndex(1);
        var s = right.AddComponent<pergamino>().Set("_personaje", p).Set("enemigo", rock.gameObject).Set("_activityManager", m);
        (s.isTrue, s.active, s.elementos, s.roca) = (true, true, m.elementos, rumble.gameObject);
        for (int i = 1; i < 6; i++) panel.GetChild(i).gameObject.SetActive(false);
        var items = new Image[6];
        // Places six tagged elements in a row at z 1.5 from x 1.0 to 2.5, each linked to a UI
        // image whose alpha must reach 1 once collected.
        for (int i = 0; i < 6; i++)
        {
            var e = Kids(Scene.Make("e", root, typeof(BoxCollider), typeof(Elementos)), 1);
            e.tag = "elemento";
            e.transform.position = new Vector3(1 + i * 0.3f, 0, 1.5f);
            C<Elementos>(e).elemento2D = (items[i] = Scene.Add<Image>(root)).gameObject;
        }
        root.SetActive(true);
        stick.yAxis.value = 1;
        Scene.Run(1);
        Assert.True(p.transform.position.z > 1.4f);
        Assert.True(C<Animator>(gate).enabled && panel.GetChild(0).gameObject.activeInHierarchy && rock.enabled && rumble.enabled);
        // While the question is open, mouse look is disabled and the right scroll is still hidden.
        // It appears within the next 9.5 seconds.
        Assert.False(C<FPS_Camera>(p).enabled || right.activeSelf);
        stick.yAxis.value = 0;
        Scene.Run(9.5f);
        Assert.True(right.activeSelf);
        // Tapping the right scroll stops both the rock script and its agent at once. After 2.1
        // seconds the question hides and mouse look returns.
        s.OnPointerDown(Tap);
        Assert.False(rock.enabled || C<NavMeshAgent>(rock.gameObject).enabled);
        Scene.Run(2.1f);
        Assert.True(!q.activeSelf && C<FPS_Camera>(p).enabled && !rock.enabled);
        stick.xAxis.value = 1;
        // Turning with the x axis for 3.5 seconds sweeps the ray across all six elements.
        Scene.Run(3.5f);
        Assert.All(items, e => Assert.Equal(1f, e.color.a));
        Assert.True(m.canvas.transform.GetChild(11).gameObject.activeSelf);
        Assert.Equal(("1", 3), (m.textoAcierto.text, m._scoreManager._rightAnswer));
    }

    /// <summary>
    /// With totals of 1 hit and 3 tries, only 6 elements plus a total ends the cave: 3 tries ends
    /// it, 2 tries does not, and 1 hit with only 5 elements does not. Ending shows panel 11 and
    /// turns mouse look off.
    /// </summary>
    [Theory]
    [InlineData(5, 1, 0, false)]
    [InlineData(6, 0, 2, false)]
    [InlineData(6, 0, 3, true)]
    public void CaveEndsAtATotalOnlyWithSixElements(int elements, int right, int tries, bool ends)
    {
        var root = Scene.Root();
        var m = Cave(root);
        (m.Numeroelementos, m.aciertos, m.intentos) = (elements, right, tries);
        root.SetActive(true);
        PlayerLoop.Frame();
        Assert.Equal((ends, !ends), (m.canvas.transform.GetChild(11).gameObject.activeSelf, C<FPS_Camera>(m.personaje).enabled));
    }

    /// <summary>
    /// Makes six balls, where i / 3 puts balls 0 to 2 in group 0 and balls 3 to 5 in group 1. Group
    /// 0 is listed as the incorrect balls. The manager needs 2 hits, and the feedback object starts
    /// hidden. After navigating forward, 3.1 seconds pass before the manager is returned.
    /// </summary>
    static ActivityManager Colours()
    {
        var root = Scene.Root();
        var nav = Shared.Nav(root, 3);
        var screen = nav._gameElements[1];
        var fx = Shared.Fx(root).Set("_audios", Enumerable.Repeat(Scene.Clip(2), 13).ToArray());
        var m = Scene.Add<ActivityManager>(screen).Set("_navegationManager", nav).Set("AciertoText", Scene.Add<Text>(root)).Set("IntentosText", Scene.Add<Text>(root));
        (m.ScoreManager, m._FxAudio, m.totalAciertos, m.techo, m.actividad, m.home) = (Shared.Score(root), fx, 2, root, Scene.Make("a", root), Scene.Make("h", root));
        var fb = Scene.Make("feedback", screen, typeof(Image), typeof(AudioSource)).AddComponent<Retroalimentacion>().Set("_ownAudios", fx);
        (fb.respuesta1, fb.gameObject.active) = (Scene.Sprite("win"), false);
        m.Set("_retroalimentacion", fb);
        for (int i = 0; i < 6; i++)
        {
            var b = Scene.Make("ball", screen, typeof(Image)).AddComponent<Balls>().Set("activityManager", m);
            (b._FxAudio, b.grupo, b.cantidad_grupo, b.imagenInactivo) = (fx, i / 3, 3, Scene.Sprite("hidden"));
            b.imagenInicial = C<Image>(b.gameObject).sprite = Scene.Sprite("colour" + b.grupo);
            m.lista_total.Add(b.gameObject);
        }
        m.lista_bolas_incorrectas = m.lista_total.GetRange(0, 3);
        root.SetActive(true);
        nav.Forward();
        Scene.Run(3.1f);
        return m;
    }

    /// <summary>
    /// Taps the given balls in order, then waits 3.1 seconds for the game to settle.
    /// </summary>
    static void Pick(ActivityManager m, params int[] balls)
    {
        foreach (int i in balls) C<Balls>(m.lista_total[i]).OnPointerDown(Tap);
        Scene.Run(3.1f);
    }

    [Fact]
    public void TwoColourGroupsWinThenNavigationMovesOn()
    {
        Random.InitState(2);
        var m = Colours();
        // After the group-0 run, ball 4 shows the hidden sprite, so balls are masked between
        // picks.
        Pick(m, 0, 1, 2);
        Assert.Equal("hidden", C<Image>(m.lista_total[4]).sprite.name);
        Pick(m, 3, 0);
        Pick(m, 3, 4);
        // Finishing group 1 plays the win feedback, shows 2 hits and 1 try, and sets the score to
        // 2. The screen stays up for a further 2.1 seconds before navigation hides it.
        C<Balls>(m.lista_total[5]).OnPointerDown(Tap);
        Scene.Run(1.6f);
        var fb = Scene.Get<Retroalimentacion>(m, "_retroalimentacion").gameObject;
        Assert.True(C<AudioSource>(fb).isPlaying && C<Image>(fb).sprite.name == "win");
        Assert.Equal(("2", "1", 2, true), (Scene.Get<Text>(m, "AciertoText").text, Scene.Get<Text>(m, "IntentosText").text, m.ScoreManager._rightAnswer, m.gameObject.activeInHierarchy));
        Scene.Run(2.1f);
        Assert.False(m.gameObject.activeInHierarchy);
    }

    /// <summary>
    /// Balls 3, 4 and 5 make a whole group 1 and score one hit. Mixing in ball 0 after 3, or after
    /// 3 and 4, counts one miss instead. The score manager always matches the hit count.
    /// </summary>
    [Theory]
    [InlineData(new[] { 3, 4, 5 }, 1, 0)]
    [InlineData(new[] { 3, 0 }, 0, 1)]
    [InlineData(new[] { 3, 4, 0 }, 0, 1)]
    public void OnlyAFullRunOfOneGroupScores(int[] picks, int hits, int misses)
    {
        var m = Colours();
        Pick(m, picks);
        Assert.Equal((hits, misses, hits), (m.correctas, m.incorrectas, m.ScoreManager._rightAnswer));
    }

    /// <summary>
    /// Thirteen word objects, found later by name through GameObject.Find to read their colours.
    /// </summary>
    static readonly string[] Words = { "Cambio", "Hasta", "Marchado", "Ambiente", "Cuidado", "Importancia", "Toma", "Medidas", "Para", "Bogotá", "Gritan", "Arengas", "Cima" };

    /// <summary>
    /// Builds a single row with pasos 166, the given band as diferencia, a start of 3630.9 and a
    /// comparison point of -2400.1, then runs one frame.
    /// </summary>
    static GameControl_Slot Slot(float band, out Row row)
    {
        var root = Scene.Root();
        foreach (string w in Words) Scene.Make(w, root, typeof(Text), typeof(text_script)).GetComponent<text_script>().habilitado = true;
        row = Scene.Make("row", root, typeof(RectTransform)).AddComponent<Row>();
        (row.pasos, row.diferencia, row.posicionInicial, row.positionComparacion) = (166, band, 3630.9f, -2400.1f);
        var g = Scene.Add<GameControl_Slot>(root).Set("_rows", new[] { row }).Set("handle", Scene.Make("h", root).transform);
        (g.textPrize, g.textCredits) = (Scene.Add<Text>(root), Scene.Add<Text>(root));
        root.SetActive(true);
        PlayerLoop.Frame();
        return g;
    }

    static Color Colour(string word) => GameObject.Find(word).GetComponent<Text>().color;

    [Fact]
    public void HandleSpinsRowToABlueWordGradedOnce()
    {
        Random.InitState(4);
        var g = Slot(300, out Row row);
        g.girar();
        float y = row.transform.position.y;
        int steps = 0;
        // Counts the frames in which the row moved, up to 1200, stopping once it has moved and
        // reports that it stopped.
        for (int i = 0; i < 1200 && !(steps > 0 && row.rowStopped); i++)
        {
            PlayerLoop.Frame();
            steps += row.transform.position.y != y ? 1 : 0;
            y = row.transform.position.y;
        }
        // With seed 4, randomValue is a multiple of 3, and the row moves for exactly 30 +
        // randomValue frames.
        Assert.Equal((0, 30 + row.randomValue), (row.randomValue % 3, steps));
        // Only the word where the row stopped is blue; every other word stays black.
        Assert.Equal(Words.Select(w => w == row.stoppedSlot ? Color.blue : Color.black), Words.Select(Colour));
        // Grading twice must leave the text as a single grading would: "Puntos: 100" for a right
        // word or "Créditos: 4" otherwise. The next frame turns the stopped word yellow.
        g.CheckResults();
        g.CheckResults();
        Assert.Equal(row.palabraCorrecta ? "Puntos: 100" : "Créditos: 4", (row.palabraCorrecta ? g.textPrize : g.textCredits).text);
        PlayerLoop.Frame();
        Assert.Equal(Color.yellow, Colour(row.stoppedSlot));
    }

    /// <summary>
    /// With a band of 100, y 1100 lands on Importancia, which is right. y 800 lands on no word, so
    /// nothing turns blue. y -1376.1 lands on Gritan, which is wrong.
    /// </summary>
    [Theory]
    [InlineData(1100, "Importancia", true)]
    [InlineData(800, "", false)]
    [InlineData(-1376.1f, "Gritan", false)]
    public void RowNamesTheWordUnderIt(float at, string word, bool right)
    {
        Slot(100, out Row row);
        row.transform.position = new Vector3(0, at, 0);
        PlayerLoop.Frame();
        Assert.Equal((word, right, word != ""), (row.stoppedSlot, row.palabraCorrecta, Words.Any(w => Colour(w).Equals(Color.blue))));
    }
}
