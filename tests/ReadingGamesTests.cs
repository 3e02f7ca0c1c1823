/*
 * Drives the module-two reading activities: a button grid graded after scrolling to a question, a
 * single scrolled question with retries, a ninja that touches drifting words while orcs spawn,
 * words graded under a ruler, and a 3D search where a car's view marks answer spaces. Each builder
 * makes a root with Shared.Nav and uses element 1 as the activity screen. It attaches the manager
 * with its navigation, score and effects references, then calls Start, which activates the root,
 * steps forward and runs one frame. Tallies pass between activities through PlayerPrefs: the 2D
 * word activity saves counts that the 3D performance screen adds to its own.
 */
using System.Linq;
using Recursos.TORVARA.MODULO_2.AI_TORVARA3_MOD2_BUSQUEDA_ACELERADA_PALABRAS.Scripts3D;
using Recursos.TORVARA.MODULO_2.AI_TORVARA4_MOD2_SALTOS_OJO.Scripts;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using AM3 = Recursos.TORVARA.MODULO_2.AI_TORVARA3_MOD2_BUSQUEDA_ACELERADA_PALABRAS.Scripts3D.ActivityManager;
using Nav = Recursos.TORVARA.AI_TORVARA_MOD1_ANIMALES_EN_LA_MIRA.Scripts.AI_TORVARA_MOD1_ANIMALES_EN_LA_MIRA.Navegation.NavegationManager;

public class ReadingGamesTests
{
    /// <summary>
    /// Returns the root, the navigation and element 1, where each activity is built.
    /// </summary>
    static (GameObject, Nav, GameObject) Root(int screens)
    {
        GameObject root = Scene.Root();
        var nav = Shared.Nav(root, screens);
        return (root, nav, nav._gameElements[1]);
    }

    /// <summary>
    /// Activates the root, steps navigation from element 0 to element 1, then runs one frame so
    /// Start-time setup has happened before the test acts.
    /// </summary>
    static void Start(GameObject root, Nav nav) { root.SetActive(true); nav.Forward(); PlayerLoop.Frame(); }

    static T Manager<T>(GameObject root, GameObject p, Nav nav) where T : MonoBehaviour =>
        Scene.Add<T>(p).Set("_navegationManager", nav).Set("_scoreManager", Shared.Score(root)).Set("_fxAudio", Shared.Fx(root));

    /// <summary>
    /// Creates count components on p named n plus the index (for example "r0" to "r3" for n "r" and
    /// count 4). It lets set initialise each one with its name and returns their objects in order.
    /// </summary>
    static GameObject[] Many<T>(GameObject p, string n, int count, System.Action<T, string> set) where T : Component =>
        Enumerable.Range(0, count).Select(i => { T c = Scene.Add<T>(p, n + i); set(c, n + i); return c.gameObject; }).ToArray();

    /// <summary>
    /// The object's name and tag are the same string.
    /// </summary>
    static Collider2D Box(GameObject p, string tag) { var go = Scene.Make(tag, p, typeof(BoxCollider2D)); go.tag = tag; return go.GetComponent<Collider2D>(); }

    /// <summary>
    /// A hidden child, used for panels the activity is expected to show.
    /// </summary>
    static GameObject Off(GameObject p) { var go = Scene.Make("off", p); go.SetActive(false); return go; }

    static Text T(GameObject p) => Scene.Add<Text>(p);

    /// <summary>
    /// Reads the text of the Text held in field f of o.
    /// </summary>
    static string Txt(object o, string f) => Scene.Get<Text>(o, f).text;

    /// <summary>
    /// Field f may hold a GameObject or a component; either way, the activeSelf of its object is
    /// returned.
    /// </summary>
    static bool On(object o, string f) => Scene.Get<object>(o, f) is GameObject g ? g.activeSelf : Scene.Get<Component>(o, f).gameObject.activeSelf;

    /// <summary>
    /// Unlike the motion tests' helper, this returns the child at index n-1 after ensuring there
    /// are n children.
    /// </summary>
    static Transform Kids(GameObject p, int n)
    {
        while (p.transform.childCount < n) Scene.Make("k", p);
        return p.transform.GetChild(n - 1);
    }

    /// <summary>
    /// The marker is h's child 10. Its own child 10 holds the Text showing the retry count, and its
    /// child 3 starts hidden and appears on a retry. Nineteen buttons start with sprites "a-i-1",
    /// the scrollbar starts at 1, and the question and right and wrong panels start hidden.
    /// </summary>
    static (ControlActividad, Nav, Scrollbar, Button[], Transform) Actividad()
    {
        var (root, nav, s) = Root(3);
        GameObject h = Scene.Make("h", s);
        var act = Scene.Add<ControlActividad>(h);
        Transform marker = Kids(h, 11);
        Kids(marker.gameObject, 11).gameObject.AddComponent<Text>();
        marker.GetChild(3).gameObject.SetActive(false);
        var bar = Scene.Add<Scrollbar>(s);
        bar.value = 1;
        var b = new Button[19];
        var objects = new GameObject[19];
        for (int i = 0; i < 19; i++)
        {
            objects[i] = Scene.Make("b", s, typeof(Image), typeof(Button), typeof(BehaviourButtons));
            objects[i].GetComponent<Image>().sprite = Scene.Sprite("a-" + i + "-1");
            (b[i] = objects[i].GetComponent<Button>()).GetComponent<BehaviourButtons>().Set("_controlActividad", act);
        }
        act.Set("_scrollbar", bar).Set("_question", Off(s)).Set("_navegationManager", nav).Set("_fxAudio", Shared.Fx(root))
            .Set("text_intentos", T(s)).Set("text_correctas", T(s)).Set("botones", objects).Set("bien", Off(s).AddComponent<Image>())
            .Set("mal", Off(s).AddComponent<Image>()).Set("desempeño_int", T(s)).Set("desempeño_percent", T(s));
        Start(root, nav);
        return (act, nav, bar, b, marker);
    }

    [Fact]
    public void NineteenClicksShowAPanelAndThePerformanceThenMoveOnRestored()
    {
        var (act, nav, bar, b, _) = Actividad();
        Assert.False(On(act, "_question"));
        // Scrolling the bar to 0 shows the question.
        bar.value = 0; PlayerLoop.Frame();
        Assert.True(On(act, "_question"));
        // Even-indexed buttons get state true. Each click must swap the sprite to "a-i-2" and make
        // the button non-interactable.
        for (int i = 0; i < 19; i++)
        {
            b[i].GetComponent<BehaviourButtons>().state = i % 2 == 0;
            b[i].onClick.Invoke();
            Assert.Equal("a-" + i + "-2", b[i].image.sprite.name);
            Assert.False(b[i].interactable);
        }
        // The theory below shows state true counts as wrong, so this run has 9 rights: "9/19", and
        // 900 / 19 in integer division gives "47%".
        int right = int.Parse(Txt(act, "text_correctas"));
        Assert.True(On(act, "mal"));
        Assert.Equal(right + "/19", Txt(act, "desempeño_int"));
        Assert.Equal(right * 100 / 19 + "%", Txt(act, "desempeño_percent"));
        // Navigation moves to element 2 between 3.9 and 4.1 s after the last click, and the
        // buttons are back to interactable with "a-i-1".
        Scene.Run(3.9f); Assert.Equal(1, nav.Screen());
        Scene.Run(0.2f); Assert.Equal(2, nav.Screen());
        Assert.True(b[7].interactable && b[7].image.sprite.name == "a-7-1");
        // Loading scene 2 first means ResetLevel must be what brings back build index 0.
        UnityEngine.SceneManagement.SceneManager.LoadScene(2);
        act.ResetLevel();
        Assert.Equal(0, UnityEngine.SceneManagement.SceneManager.GetActiveScene().buildIndex);
    }

    /// <summary>
    /// Each retry counts toward five and is added to the denominator. No wrong and two retries give
    /// 19 of 21 (1900 / 21 = 90.48, shown "90%"), and three wrong with one retry give 16 of 20, or
    /// 80%. The fifth retry sends navigation to element 2, so the last case stops there.
    /// </summary>
    [Theory]
    [InlineData(0, 2, "19/21", "90%")]
    [InlineData(3, 1, "16/20", "80%")]
    [InlineData(0, 5, null, null)]
    public void RetriesCountToFiveAndNineteenAnswersShowTheRightOrWrongPanel(int wrong, int retries, string ints, string percent)
    {
        var (act, nav, bar, b, marker) = Actividad();
        for (int r = 1; r <= retries; r++)
        {
            bar.value = 0; PlayerLoop.Frame();
            // Reiniciar after reaching the bottom hides the question, shows marker child 3 and
            // writes the retry number into the marker text.
            act.Reiniciar(); PlayerLoop.Frame();
            Assert.Equal(r.ToString(), marker.GetChild(10).GetComponent<Text>().text);
            Assert.True(!On(act, "_question") && marker.GetChild(3).gameObject.activeSelf);
            Assert.Equal(r < 5 ? 1 : 2, nav.Screen());
        }
        if (ints == null) return;
        for (int i = 0; i < 19; i++) { b[i].GetComponent<BehaviourButtons>().state = i < wrong; b[i].onClick.Invoke(); }
        Assert.Equal(wrong == 0, On(act, "bien"));
        Assert.Equal(wrong > 0, On(act, "mal"));
        Assert.Equal(ints, Txt(act, "desempeño_int"));
        Assert.Equal(percent, Txt(act, "desempeño_percent"));
    }

    /// <summary>
    /// ControlPregunta with the scrollbar at 1, a question object and the counter text _texto.
    /// </summary>
    static (ControlPregunta, Nav, Scrollbar) Pregunta()
    {
        var (root, nav, s) = Root(3);
        var bar = Scene.Add<Scrollbar>(s);
        bar.value = 1;
        var cp = Manager<ControlPregunta>(root, s, nav).Set("_scrollbar", bar).Set("pregunta", Scene.Make("q", s));
        cp._texto = T(s);
        Start(root, nav);
        return (cp, nav, bar);
    }

    [Fact]
    public void ScrollingToTheQuestionAndAnsweringRightSavesTheHitAndMovesOn()
    {
        var (cp, nav, bar) = Pregunta();
        // player_pref sits on the navigation object and is pointed at the ControlPregunta.
        var pref = Scene.Add<player_pref>(nav.gameObject).Set("_controlPregunta", cp);
        PlayerLoop.Frame();
        Assert.False(On(cp, "pregunta"));
        bar.value = 0; PlayerLoop.Frame();
        Assert.True(On(cp, "pregunta"));
        // Answer 1 is right: aciertosPrimera becomes 1 and navigation moves to element 2 between
        // 0.4 and 0.6 s. obtenerPlayerPref then leaves "aciertos" at 1, and delete_player_prefs
        // clears aciertosPrimera.
        cp.calificarRespuesta(1);
        Assert.Equal(1, PlayerPrefs.GetInt("aciertosPrimera"));
        Scene.Run(0.4f); Assert.Equal(1, nav.Screen());
        Scene.Run(0.2f); Assert.Equal(2, nav.Screen());
        pref.obtenerPlayerPref();
        Assert.Equal(1, PlayerPrefs.GetInt("aciertos"));
        pref.delete_player_prefs();
        Assert.Equal(0, PlayerPrefs.GetInt("aciertosPrimera"));
    }

    [Fact]
    public void EachWrongTryScrollsBackTheFifthMovesOnAndRestetAllClears()
    {
        // Answer 2 is wrong. Each try resets the scrollbar to 1, hides the question and writes the
        // try number. Tries 1 to 4 stay on element 1, the fifth moves to element 2 within a
        // second, no hit is saved, and restetAll writes "0" back.
        var (cp, nav, bar) = Pregunta();
        for (int t = 1; t <= 5; t++)
        {
            bar.value = 0; PlayerLoop.Frame();
            cp.calificarRespuesta(2); PlayerLoop.Frame();
            Assert.True(bar.value == 1 && !On(cp, "pregunta"));
            Assert.Equal(t.ToString(), cp._texto.text);
            Scene.Run(1); Assert.Equal(t < 5 ? 1 : 2, nav.Screen());
        }
        Assert.Equal(0, PlayerPrefs.GetInt("aciertosPrimera"));
        cp.restetAll();
        Assert.Equal("0", cp._texto.text);
    }

    /// <summary>
    /// Four right sprites r0 to r3 and four wrong x0 to x3, two tagged word colliders at x -10
    /// (word 0 right, word 1 wrong), and totals of 3 attempts and 2 hits. A ninja is driven by a
    /// joystick held right, and there is one Orc-tagged object.
    /// </summary>
    static (ControllerManager, Nav, Ninja, palabra, palabra) Saltos()
    {
        var (root, nav, s) = Root(3);
        var cm = Manager<ControllerManager>(root, s, nav);
        cm.palabrasCorrectas = Many<SpriteRenderer>(s, "r", 4, (r, n) => r.sprite = Scene.Sprite(n));
        cm.palabrasIncorrectas = Many<SpriteRenderer>(s, "x", 4, (r, n) => r.sprite = Scene.Sprite(n));
        var w = new palabra[2];
        for (int i = 0; i < 2; i++)
        {
            (w[i] = Box(s, "palabra").gameObject.AddComponent<palabra>().Set("_controllerManager", cm)).gameObject.AddComponent<SpriteRenderer>();
            w[i].transform.position = new Vector3(-10, i, 0);
            w[i].isTrue = i == 0; w[i].activo = true;
        }
        cm.grupo = new[] { w[0].gameObject, w[1].gameObject };
        cm.total_intentos = 3; cm.total_aciertos = 2;
        cm.texto_aciertos = T(s); cm.texto_intentos = T(s);
        var ninja = Scene.Make("n", s, typeof(Rigidbody2D), typeof(Animator), typeof(Ninja)).GetComponent<Ninja>().Set("_controllerManager", cm);
        Scene.Add<SimpleInputNamespace.Joystick>(s).xAxis.value = 1;
        Scene.Make("orc", s).tag = "Orc";
        Start(root, nav);
        return (cm, nav, ninja, w[0], w[1]);
    }

    static string Spr(Component c) => c.GetComponent<SpriteRenderer>().sprite.name;

    /// <summary>
    /// Sends OnTriggerEnter2D to by with w's 2D collider.
    /// </summary>
    static void Touch(Component by, Component w) => by.SendMessage("OnTriggerEnter2D", w.GetComponent<Collider2D>());

    [Fact]
    public void WordsDriftTheNinjaRunsAndJumpsAndTouchedWordsGradeUntilTheTotals()
    {
        var (cm, nav, ninja, right, wrong) = Saltos();
        // aciertosPrimera is set to 1 before play; together with the two hits made here, the score
        // manager's _rightAnswer is expected to read 3.
        PlayerPrefs.SetInt("aciertosPrimera", 1);
        // After 1 s the words have drifted from x -10 to about -5, and the ninja has run to about
        // x 6.
        Scene.Run(1);
        Assert.InRange(right.transform.position.x, -5.2f, -4.8f);
        Assert.InRange(ninja.transform.position.x, 5.8f, 6.3f);
        // The wrong word touching the "end" box sends the whole group back, so the right word also
        // returns to -10.
        Touch(wrong, Box(nav.gameObject, "end"));
        Assert.Equal(-10, right.transform.position.x);
        var anim = ninja.GetComponent<Animator>();
        // Space alone does not jump before the ninja has touched ground. After a Ground collision
        // and one frame it jumps upward and runs, with Space still held.
        Input.SetKey(KeyCode.Space, true); PlayerLoop.Frame();
        Assert.False(anim.GetBool("Jump"));
        ninja.SendMessage("OnCollisionEnter2D", new Collision2D(Box(nav.gameObject, "Ground").gameObject)); PlayerLoop.Frame();
        Assert.True(anim.GetBool("Jump") && anim.GetBool("Run") && ninja.GetComponent<Rigidbody2D>().velocity.y > 0);
        // Right, wrong, right gives hits 1, 1, 2. Each touched word returns to -10, and the right
        // word shows a new r sprite each time while the wrong one keeps an x sprite.
        foreach (var (w, hits) in new[] { (right, 1), (wrong, 1), (right, 2) })
        {
            string shown = Spr(right);
            Scene.Run(0.2f); Touch(ninja, w);
            Assert.Equal(hits, cm.aciertos);
            Assert.Equal(-10, w.transform.position.x);
            Assert.True(Spr(right) != shown && Spr(right)[0] == 'r' && Spr(wrong)[0] == 'x');
        }
        // Two hits remove every Orc on the next frame and move navigation to element 2 within half
        // a second; resteAll writes "0" into the attempt text.
        PlayerLoop.Frame();
        Assert.Empty(GameObject.FindGameObjectsWithTag("Orc"));
        Assert.Equal(3, Scene.Get<int>(Scene.Get<object>(cm, "_scoreManager"), "_rightAnswer"));
        Scene.Run(0.5f); Assert.Equal(2, nav.Screen());
        cm.resteAll();
        Assert.Equal("0", cm.texto_intentos.text);
    }

    [Fact]
    public void OrcsSpawnInPairsWalkInwardHurtTheNinjaAndAreCollected()
    {
        // Element 1 holds the orc prefab and is hidden, so the prefab is never found by tag. Spawn
        // points are at x -20 and 20, and the seed fixes the random draws.
        var (root, _, prefabs) = Root(2);
        Random.InitState(4);
        prefabs.SetActive(false);
        var sp = Scene.Add<Spawner>(root);
        sp.orcs = new[] { Box(prefabs, "Orc").gameObject };
        sp.orcs[0].AddComponent<Rigidbody2D>(); sp.orcs[0].AddComponent<Orc>();
        sp.spawnPoints = new[] { -20, 20 }.Select(x => { var t = Scene.Make("s", root).transform; t.position = new Vector3(x, 0, 0); return t; }).ToArray();
        var collector = Scene.Add<Collector>(root);
        var anim = Scene.Make("n", root, typeof(Rigidbody2D), typeof(Animator), typeof(Ninja)).GetComponent<Animator>();
        root.SetActive(true);
        // last starts at -999 so the first spawn passes the gap check.
        int count = 0, spawns = 0, last = -999;
        for (int f = 1; f <= 2400; f++)
        {
            PlayerLoop.Frame();
            GameObject[] orcs = GameObject.FindGameObjectsWithTag("Orc");
            // Orcs arrive two at a time, at least 119 frames apart. In the frame after a spawn,
            // the last two found move toward x 0, so position and velocity have opposite signs.
            if (orcs.Length != count)
            {
                Assert.Equal(count += 2, orcs.Length);
                Assert.True(f - last >= 119);
                last = f; spawns++;
            }
            else if (last == f - 1)
                Assert.All(orcs.Skip(count - 2), o => Assert.True(o.transform.position.x * o.GetComponent<Rigidbody2D>().velocity.x < 0));
        }
        // Over 2400 frames there must be more than two spawns. Touching the ninja keeps Life set
        // at 0.6 s and cleared by 0.8 s, and the Collector removes every orc it touches.
        Assert.True(spawns > 2);
        var all = GameObject.FindGameObjectsWithTag("Orc");
        Touch(anim, all[0].transform);
        Scene.Run(0.6f); Assert.True(anim.GetBool("Life"));
        Scene.Run(0.2f); Assert.False(anim.GetBool("Life"));
        foreach (var o in all) Touch(collector, o.transform);
        PlayerLoop.Frame();
        Assert.Empty(GameObject.FindGameObjectsWithTag("Orc"));
    }

    /// <summary>
    /// ActiviManager_2D with both totals at 9 and its two count texts.
    /// </summary>
    static ActiviManager_2D Manager2D(GameObject root, GameObject p, Nav nav)
    {
        var m = Manager<ActiviManager_2D>(root, p, nav);
        m.textoCorrectas = T(p); m.textoIncorrectas = T(p);
        m.totalAciertos = m.totalIntentos = 9;
        return m;
    }

    [Fact]
    public void WordUnderTheRulerTurnsOrangeATapGradesItOnceAndTalliesAreSaved()
    {
        var (root, nav, s) = Root(3);
        var m = Manager2D(root, s, nav);
        var ruler = Box(s, "Regleta");
        var w = new Palabra_3D[2];
        for (int i = 0; i < 2; i++) { (w[i] = Scene.Add<Palabra_3D>(s).Set("_mainActivity", m)).isTrue = i == 0; T(w[i].gameObject); }
        Start(root, nav);
        Color C(int i) => w[i].transform.GetChild(0).GetComponent<Text>().color;
        void Tap(int i) => w[i].OnPointerDown(new UnityEngine.EventSystems.PointerEventData(null));
        // Under the ruler a word turns orange (255, 121, 0); leaving without a tap turns it black.
        w[0].SendMessage("OnTriggerStay2D", ruler);
        Assert.Equal((Color)new Color32(255, 121, 0, 255), C(0));
        w[1].SendMessage("OnTriggerStay2D", ruler); w[1].SendMessage("OnTriggerExit2D", ruler);
        Assert.Equal(0, C(1).r + C(1).g + C(1).b);
        // Word 1 is tapped after leaving the ruler and is not graded. Word 0 is tapped twice under
        // it, graded once, and turns green (114, 187, 0) on exit.
        Tap(1); Tap(0); Tap(0);
        w[0].SendMessage("OnTriggerExit2D", ruler);
        Assert.True(m.incorrectasTotal == 0 && m.correctasTotal == 1);
        Assert.Equal((Color)new Color32(114, 187, 0, 255), C(0));
        // Word 1 tapped under the ruler is graded wrong and turns red. The saved "correctas" and
        // "intentos" each read 1, the right and wrong counts.
        w[1].SendMessage("OnTriggerStay2D", ruler); Tap(1);
        Assert.True(C(1).r > 0 && C(1).g == 0);
        Assert.Equal(1, PlayerPrefs.GetInt("correctas"));
        Assert.Equal(1, PlayerPrefs.GetInt("intentos"));
    }

    /// <summary>
    /// Eight wrong texts x0 to x7 and four right texts r0 to r3. Four checkpoints sit at z 10, 20,
    /// 30 and 40, each with three "Espacio" slots at local x -3, 0 and 3; the third slot is tagged
    /// Respuesta. Each checkpoint also has a cube child at (0, 1, -2).
    /// </summary>
    static (AM3, Nav, Transform[]) Busqueda()
    {
        var (root, nav, s) = Root(3);
        var am = Manager<AM3>(root, s, nav);
        am.palabrasIncorrectas = Many<TextMesh>(s, "x", 8, (t, n) => t.text = n);
        am.palabrasCorrectas = Many<TextMesh>(s, "r", 4, (t, n) => t.text = n);
        am.textoAcierto = T(s); am.textoIntentos = T(s);
        am.checkPoints = new GameObject[4];
        for (int i = 0; i < 4; i++)
        {
            GameObject cp = am.checkPoints[i] = Scene.Make("cp", s);
            cp.transform.position = new Vector3(0, 0, 10 * i + 10);
            for (int k = 0; k < 3; k++)
            {
                var w = Scene.Make("Espacio", cp, typeof(TextMesh), typeof(BoxCollider), typeof(Words));
                w.transform.localPosition = new Vector3(3 * k - 3, 0, 0);
                w.tag = k == 2 ? "Respuesta" : "Incorrecta";
            }
            Scene.Make("cube", cp).transform.localPosition = new Vector3(0, 1, -2);
        }
        Start(root, nav);
        return (am, nav, am.checkPoints.Select(c => c.transform).ToArray());
    }

    [Fact]
    public void RayMarksASpaceDrivenWordsGradeAndCloseCheckpointsThenPerformanceShows()
    {
        var (am, nav, cps) = Busqueda();
        GameObject s = nav._gameElements[1], car = Scene.Make("car", s, typeof(Camera));
        var intro = Scene.Add<AudioSource>(s);
        intro.clip = Scene.Clip(1);
        intro.Play();
        // The 1 s intro pauses time, then resumes it by 1.1 s and hides itself.
        intro.gameObject.AddComponent<HoverGround3D>();
        Scene.Run(0.5f); Assert.Equal(0, Time.timeScale);
        Scene.Run(0.6f); Assert.Equal(1, Time.timeScale);
        Assert.False(intro.gameObject.activeSelf);
        // The car camera at x 3 looks along +z at checkpoint 0's slot 2 at (3, 0, 10). With range
        // 100, one frame marks that slot selected and moves the checkpoint's cube over it to (3,
        // 1, 10).
        car.transform.position = new Vector3(3, 0, 0);
        var cc = car.AddComponent<CubeCollider>().Set("_activityManager", am);
        cc._Camera = car.GetComponent<Camera>();
        cc.Range = 100;
        PlayerLoop.Frame();
        Assert.True(cps[0].GetChild(2).GetComponent<Words>().seleccionado);
        Assert.Equal(new Vector3(3, 1, 10), cps[0].GetChild(3).position);
        var perf = Scene.Add<Desempeño3D>(nav._gameElements[2]).Set("_activityManager", am);
        perf._cantidadAciertos = T(s); perf._porcentajeAciertos = T(s);
        // Saved 2D tallies: 4 right and 1 wrong.
        PlayerPrefs.SetInt("correctas", 4); PlayerPrefs.SetInt("intentos", 1);
        // Slot 2 is the right one: checkpoint 0 right, checkpoint 1 wrong then right, checkpoint 2
        // right, checkpoint 3 wrong. The second touch in checkpoint 1 is ignored, giving 2 hits in
        // 4 answers.
        foreach (var (i, k) in new[] { (0, 2), (1, 0), (1, 2), (2, 2), (3, 1) })
            car.SendMessage("OnTriggerStay", cps[i].GetChild(k).GetComponent<Collider>());
        Assert.True(am.aciertos == 2 && am.respuestas == 4);
        // Performance: 4 + 2 = 6 right and 1 + 2 = 3 wrong, and 6 of 9 is 66.7, shown "67%".
        Scene.Run(1.9f); Assert.Equal(1, nav.Screen());
        Scene.Run(0.2f); Assert.Equal(2, nav.Screen());
        Assert.Equal("6", perf._cantidadAciertos.text);
        Assert.Equal("67%", perf._porcentajeAciertos.text);
    }

    /// <summary>
    /// For twenty seeds, the twelve slots hold twelve different words, two wrong then one right per
    /// checkpoint. With exactly eight wrong and four right words, each is used once.
    /// </summary>
    [Fact]
    public void EveryCheckpointGetsTwoWrongWordsThenOneRightWordWithoutRepeats()
    {
        for (int seed = 0; seed < 20; seed++)
        {
            Random.InitState(seed);
            var texts = Busqueda().Item3.SelectMany(c => new[] { 0, 1, 2 }.Select(k => c.GetChild(k).GetComponent<TextMesh>().text)).ToList();
            Assert.Equal(12, texts.Distinct().Count());
            Assert.All(texts, (t, j) => Assert.StartsWith(j % 3 == 2 ? "r" : "x", t));
        }
    }

    /// <summary>
    /// Performance adds the saved 2D counts to the 3D ones and rounds: 3 + 3 = 6 of 9 gives 67%, 4
    /// of 4 gives 100%, and 1 of 7 (14.3) gives 14%.
    /// </summary>
    [Theory]
    [InlineData(3, 2, 3, 1, "6", "67%")]
    [InlineData(0, 0, 4, 0, "4", "100%")]
    [InlineData(1, 2, 0, 4, "1", "14%")]
    public void PerformanceAddsTheSavedTwoDTalliesToTheThreeDAnswers(int r2, int w2, int r3, int w3, string count, string percent)
    {
        var (root, nav, s) = Root(2);
        var m = Manager2D(root, root, nav);
        var am = Scene.Add<AM3>(root);
        am.checkPoints = new GameObject[0];
        am.aciertos = r3; am.intentos = w3;
        var perf = Scene.Add<Desempeño3D>(s).Set("_activityManager", am);
        perf._cantidadAciertos = T(root); perf._porcentajeAciertos = T(root);
        root.SetActive(true);
        // Calificar saves the 2D tallies; stepping forward onto element 1 brings the performance
        // screen live.
        for (int i = 0; i < r2 + w2; i++) m.Calificar(i < r2);
        nav.Forward(); PlayerLoop.Frame();
        Assert.Equal(count, perf._cantidadAciertos.text);
        Assert.Equal(percent, perf._porcentajeAciertos.text);
    }

    [Fact]
    public void AtTheTotalsTheJumpWordsStopGrading()
    {
        var (cm, _, ninja, right, wrong) = Saltos();
        // With one attempt allowed, the wrong touch uses it up and the right touch after it counts
        // nothing.
        cm.total_intentos = 1;
        Touch(ninja, wrong); Touch(ninja, right);
        Assert.True(cm.intentos == 1 && cm.aciertos == 0);
    }
}
