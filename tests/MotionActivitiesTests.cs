/*
 * Exercises the motion-driven activity scripts: a joystick-driven car and its checkpoints, a
 * number-reading activity graded under a ruler, a claw that stacks graded bricks into a wall,
 * armour built from tapped words, a scroll-then-run reading task and a climbing player who answers
 * sentences. Several tests build a navigation with Shared.Nav and put the activity manager on
 * element 1 with its navigation, effects and score references. Play then steps the navigation
 * forward onto that screen. Input comes from joystick axes, keys, and trigger and pointer messages
 * sent by name, while time advances through Scene.Run or single PlayerLoop frames. The final
 * checks read tallies from Text fields and expect navigation on the results screen once a total is
 * reached.
 */
using Recursos.TORVARA.MODULO_2.AI_TORVARA10_MOD2_ORDEN_LOGICO.Scripts;
using Recursos.TORVARA.MODULO_3.AI_TORVARA6_MOD3_EXPRESIONES_FRAGMENTADAS.Scripts;
using SimpleInputNamespace;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;
using M7 = Recursos.TORVARA.MODULO_2.AI_TORVARA7_MOD2_LECTURA_MOVIMIENTO1.Scripts;
using Nav = Recursos.TORVARA.AI_TORVARA_MOD1_ANIMALES_EN_LA_MIRA.Scripts.AI_TORVARA_MOD1_ANIMALES_EN_LA_MIRA.Navegation.NavegationManager;

public class MotionActivitiesTests
{
    /// <summary>
    /// Builds a three-screen navigation on a fresh root and adds the manager to element 1, passing
    /// it the navigation, a shared effects source and a shared score object. Element 2 is where the
    /// tests expect navigation once a total is reached, so nav.Screen() == 2 means the activity
    /// finished.
    /// </summary>
    static T Manager<T>(out Nav nav) where T : Component
    {
        nav = Shared.Nav(Scene.Root(), 3);
        GameObject s = nav._gameElements[1];
        return Scene.Add<T>(s).Set("_navegationManager", nav).Set("_fxAudio", Shared.Fx(s)).Set("_scoreManager", Shared.Score(s));
    }

    /// <summary>
    /// Activates the navigation's parent before stepping Forward once, so the activity components
    /// are live when navigation leaves element 0 for element 1, where Manager put them.
    /// </summary>
    static void Play(Nav nav)
    {
        nav.transform.parent.gameObject.SetActive(true);
        nav.Forward();
    }

    /// <summary>
    /// Adds children named "k" until the parent has at least count, so existing children are kept
    /// and a smaller count adds nothing. It returns the parent, not a child, so calls can be nested
    /// to reach a deep child index.
    /// </summary>
    static GameObject Kids(GameObject p, int count)
    {
        while (p.transform.childCount < count) Scene.Make("k", p);
        return p;
    }

    /// <summary>
    /// A detached 2D box collider that carries only a tag, passed as the other collider of trigger
    /// messages; the tag is the only thing the tests vary.
    /// </summary>
    static Collider2D Contact(string tag)
    {
        var c = Scene.Add<BoxCollider2D>(null);
        c.tag = tag;
        return c;
    }

    /// <summary>
    /// Sends OnTriggerEnter with a 3D collider whose object has the given name; Checkpoint reacts
    /// to that name, as CheckpointCollidersByName shows.
    /// </summary>
    static void Enter(Component c, string name) => c.SendMessage("OnTriggerEnter", Scene.Add<BoxCollider>(null, name));

    /// <summary>
    /// A property, so each read yields a fresh event with no event system behind it.
    /// </summary>
    static PointerEventData Tap => new PointerEventData(null);

    static string Pic(GameObject g) => g.GetComponent<Image>().sprite.name;

    [Fact]
    public void JoystickDrivesTheCar()
    {
        // A joystick at x 0.5 and full forward is expected to give a steer angle of 22.5 on the
        // front-right wheel and a torque of -200 on the back-right wheel after 0.1 s, with the
        // engine playing and the animator in Mov_Acelerar; releasing forward must switch the
        // animator off.
        var root = Scene.Root();
        var stick = Scene.Add<Joystick>(root);
        var car = Scene.Make("car", root, typeof(AudioSource)).AddComponent<CarController>();
        Scene.Add<AudioSource>(car.gameObject);
        var anim = Scene.Add<Animator>(car.gameObject);
        // The engine clip lasts 5 s and playOnAwake is off, so engine.isPlaying can only be true
        // because the controller started it, and it is still playing after 0.1 s.
        var engine = car.GetComponent<AudioSource>();
        (engine.playOnAwake, engine.clip) = (false, Scene.Clip(5));
        // Each wheel sits at a different local position (0, 1, 2 and 3 times Vector3.one), so the
        // mesh-follows-wheel check cannot pass by coincidence.
        var w = new WheelCollider[4];
        for (int i = 0; i < 4; i++)
        {
            (w[i] = Scene.Add<WheelCollider>(car.gameObject)).transform.localPosition = Vector3.one * i;
            // "FLFRBLBR".Substring(2 * i, 2) gives FL, FR, BL and BR for i = 0 to 3. Wheel i
            // therefore fills _WheelXX and a new mesh object fills _XX, making w[1] front right,
            // w[2] back left and w[3] back right.
            car.Set("_Wheel" + "FLFRBLBR".Substring(2 * i, 2), w[i]).Set("_" + "FLFRBLBR".Substring(2 * i, 2), Scene.Make("m", root));
        }
        (stick.xAxis.value, stick.yAxis.value) = (0.5f, 1);
        root.SetActive(true);
        Scene.Run(0.1f);
        Assert.Equal((22.5f, -200f), (w[1].steerAngle, w[3].motorTorque));
        Assert.True(engine.isPlaying && anim.enabled && anim.GetCurrentAnimatorStateInfo(0).IsName("Mov_Acelerar"));
        // w[2] is the back-left wheel, so the back-left mesh must have been moved onto its world
        // position.
        Assert.Equal(w[2].transform.position, car._BL.transform.position);
        stick.yAxis.value = 0;
        Scene.Run(0.1f);
        Assert.False(anim.enabled);
    }

    [Fact]
    public void CheckpointCollidersByName()
    {
        // Collider_n shows only checkpoint n-1 and EndCollider_n hides them all. ChangeTorque_1
        // disables the block collider and makes the gate a trigger. Leaving the gate after
        // ChangeTorque_2 restores both, and ChangeTorque_3 disables the block again.
        var root = Scene.Root();
        Scene.Make("car", root, typeof(CarController));
        var cp = Scene.Add<Checkpoint>(root);
        // Kids returns the checkpoint's own object after giving it six children, so the block
        // collider is on the Checkpoint's object itself.
        var block = Scene.Add<BoxCollider>(Kids(cp.gameObject, 6));
        var gate = Scene.Add<BoxCollider>(root, "ChangeTorque_2");
        (cp._Checkpoints, cp.changeTorque) = (new GameObject[4], gate.gameObject);
        // All four checkpoint markers start hidden, so the single active one after each Collider_i
        // must have been shown by that trigger.
        for (int i = 0; i < 4; i++) (cp._Checkpoints[i] = Scene.Make("cp", root)).SetActive(false);
        root.SetActive(true);
        for (int i = 1; i <= 4; i++)
        {
            Enter(cp, "Collider_" + i);
            Assert.Equal(cp._Checkpoints[i - 1], Assert.Single(cp._Checkpoints, c => c.activeSelf));
            Enter(cp, "EndCollider_" + i);
            Assert.DoesNotContain(cp._Checkpoints, c => c.activeSelf);
        }
        Enter(cp, "ChangeTorque_1");
        Assert.True(!block.enabled && gate.isTrigger);
        Enter(cp, "ChangeTorque_2");
        cp.SendMessage("OnTriggerExit", gate);
        Assert.True(block.enabled && !gate.isTrigger);
        Enter(cp, "ChangeTorque_3");
        Assert.False(block.enabled);
    }

    /// <summary>
    /// MainActivity with both totals at 2, plus SetIntentos2D on element 2 pointed back at it.
    /// </summary>
    static M7.MainActivity Reading(out Nav nav)
    {
        var a = Manager<M7.MainActivity>(out nav);
        (a.textoCorrectas, a.textoIncorrectas, a.totalAciertos, a.totalIntentos) = (Scene.Add<Text>(a.gameObject), Scene.Add<Text>(a.gameObject), 2, 2);
        Scene.Add<SetIntentos2D>(nav._gameElements[2]).Set("_mainActivity", a);
        return a;
    }

    [Fact]
    public void NumbersUnderTheRulerAreGradedAfterTheIntro()
    {
        // The intro clip lasts 2 s: after 1 s the game is paused (timeScale 0), and by 2.1 s time
        // runs again and the intro object is hidden.
        var a = Reading(out Nav nav);
        var intro = Scene.Add<AudioSource>(a.gameObject);
        intro.clip = Scene.Clip(2);
        intro.gameObject.AddComponent<HoverMod2>().Set("_activityMaganer", a);
        var ruler = Contact("Regleta");
        Play(nav);
        Scene.Run(1);
        Assert.Equal(0, Time.timeScale);
        Scene.Run(1.1f);
        Assert.True(Time.timeScale == 1 && !intro.gameObject.activeSelf);
        // The numbers are right, wrong, right. Each is tapped once before entering the ruler and
        // twice while under it. Under the ruler it turns orange; on leaving it shows green channel
        // 187 if right and 0 if wrong.
        foreach (bool right in new[] { true, false, true })
        {
            var num = Scene.Add<M7.Numero>(a.gameObject).Set("_mainActivity", a);
            var t = Scene.Add<Text>(num.gameObject);
            num.isTrue = right;
            num.OnPointerDown(Tap);
            num.SendMessage("OnTriggerStay2D", ruler);
            Assert.Equal(new Color32(255, 121, 0, 255), (Color32)t.color);
            num.OnPointerDown(Tap);
            num.OnPointerDown(Tap);
            num.SendMessage("OnTriggerExit2D", ruler);
            Assert.Equal(right ? 187 : 0, ((Color32)t.color).g);
        }
        Scene.Run(0.1f);
        // The second right answer reaches totalAciertos 2, so the counts read "2" and "1",
        // navigation is on element 2 and PlayerPrefs "Correctas2D" holds 2.
        Assert.Equal(("2/1", 2, 2), (a.textoCorrectas.text + "/" + a.textoIncorrectas.text, nav.Screen(), PlayerPrefs.GetInt("Correctas2D")));
    }

    /// <summary>
    /// The activity ends when either count reaches 2: "TT" by two rights and "FTF" by the second
    /// wrong. "TF" leaves one of each and stays on element 1.
    /// </summary>
    [Theory]
    [InlineData("TT", 2)]
    [InlineData("FTF", 2)]
    [InlineData("TF", 1)]
    public void MainActivityTotals(string answers, int screen)
    {
        var a = Reading(out Nav nav);
        Play(nav);
        foreach (char c in answers) a.Calificar(c == 'T');
        Assert.Equal(screen, nav.Screen());
    }

    /// <summary>
    /// Twelve bricks and twelve drop slots with matching ids are split into four groups of three. i
    /// % 3 == 0 opens a new group, i / 3 picks it, and only group 0 (bricks 0 to 2) starts active.
    /// Both totals take the given value.
    /// </summary>
    static Manager_muro_lector Wall(out Nav nav, int total)
    {
        var m = Manager<Manager_muro_lector>(out nav);
        GameObject s = m.gameObject;
        (m.textoCorrectas, m.textoIntentos, m.totalintentos, m.totalcorrectas) = (Scene.Add<Text>(s), Scene.Add<Text>(s), total, total);
        m.garra = Scene.Make("garra", s, typeof(Script_Garra));
        Scene.Make("ClawRight", m.garra, typeof(Rigidbody2D));
        Scene.Make("ClawLeft", m.garra, typeof(Rigidbody2D));
        (m.ladrillosPuestos, m.grupos, m.ladrbillos, m.drops) = (new(), new(), new GameObject[12], new GameObject[12]);
        for (int i = 0; i < 12; i++)
        {
            if (i % 3 == 0) m.grupos.Add(Scene.Make("g", s));
            var b = Scene.Make("b", m.grupos[i / 3], typeof(Rigidbody2D), typeof(BoxCollider2D), typeof(Image)).AddComponent<ladrillo>()
                .Set("garra", m.garra.GetComponent<Script_Garra>()).Set("_manager", m);
            (b.id, b.imagenCorrecta, b.imagenIncorrecta) = (i, Scene.Sprite("ok"), Scene.Sprite("no"));
            Scene.Make("label", m.ladrbillos[i] = b.gameObject);
            // Each slot is tagged Ladrillo_Drop and placed i units up, so a snapped brick's
            // position shows which slot it went into.
            var d = (m.drops[i] = Scene.Make("d", m.grupos[i / 3], typeof(BoxCollider2D))).AddComponent<drops>();
            (d.id, d.tag, d.transform.position) = (i, "Ladrillo_Drop", Vector3.up * i);
            m.grupos[i / 3].SetActive(i < 3);
        }
        s.transform.parent.position = new Vector3(960, 540, 0);
        Play(nav);
        return m;
    }

    /// <summary>
    /// Runs one frame before the drop so each placement lands in its own update, then sends the
    /// brick's OnTriggerEnter2D with the slot's 2D collider.
    /// </summary>
    static void Drop(Manager_muro_lector m, int brick, int slot)
    {
        PlayerLoop.Frame();
        m.ladrbillos[brick].SendMessage("OnTriggerEnter2D", m.drops[slot].GetComponent<Collider2D>());
    }

    [Fact]
    public void ClawAndBricksPlayTheWall()
    {
        var m = Wall(out Nav nav, 6);
        var claw = m.garra.GetComponent<Script_Garra>();
        (claw.horizontalSpeed, claw.velocidad) = (300, 2);
        // Pushing right for 0.05 s puts the claw at local x 900; once the stick is released it
        // returns to zero within 1.1 s.
        var stick = Scene.Add<Joystick>(m.gameObject);
        stick.xAxis.value = 1;
        Scene.Run(0.05f);
        Assert.Equal(900, claw.transform.localPosition.x);
        stick.xAxis.value = 0;
        Scene.Run(1.1f);
        Assert.Equal(Vector3.zero, claw.transform.localPosition);
        // Space held for exactly one frame opens the claws; half a second later the left claw has
        // rotated past 25 degrees.
        Input.SetKey(KeyCode.Space, true);
        PlayerLoop.Frame();
        Input.SetKey(KeyCode.Space, false);
        Scene.Run(0.5f);
        Assert.True(claw.clawsOpen && GameObject.Find("ClawLeft").transform.eulerAngles.z > 25);
        // Bricks 3 and 4 go into slots 4 and 3, so four of six placements match ids, and brick 3
        // still snaps onto slot 4. The result is "4/6", and six attempts reach the total of 6 and
        // end on element 2. Two filled groups open group 2 but not group 3.
        for (int i = 0; i < 6; i++) Drop(m, i, new[] { 0, 1, 2, 4, 3, 5 }[i]);
        Assert.Equal(m.drops[4].transform.position, m.ladrbillos[3].transform.position);
        Assert.True(m.grupos[2].activeSelf && !m.grupos[3].activeSelf);
        Assert.Equal(("4/6", 2), (m.textoCorrectas.text + "/" + m.textoIntentos.text, nav.Screen()));
    }

    /// <summary>
    /// Brick 1 matches only slot 1, which shows "ok"; slot 0 shows "no". Either way one attempt is
    /// counted, and only the match adds a correct.
    /// </summary>
    [Theory]
    [InlineData(1, true)]
    [InlineData(0, false)]
    public void BrickGradedBySlotId(int slot, bool right)
    {
        var m = Wall(out Nav nav, 12);
        Drop(m, 1, slot);
        Assert.Equal(right ? "ok" : "no", Pic(m.ladrbillos[1]));
        Assert.Equal((right ? 1 : 0, 1), (m.correctas, m.intentos));
    }

    [Fact]
    public void WallGroupsEveryThreeBricksEndAndReset()
    {
        var m = Wall(out Nav nav, 12);
        for (int i = 0; i < 12; i++)
        {
            Drop(m, i, i);
            // Group g opens once brick 3g-1, the last of the previous group, is placed: group 1
            // after brick 2, group 2 after brick 5 and group 3 after brick 8.
            for (int g = 1; g < 4; g++) Assert.Equal(i >= 3 * g - 1, m.grupos[g].activeSelf);
        }
        Assert.Equal(2, nav.Screen());
        // Navigation returns to element 1 before resetAll. resetAll must put the claw back to
        // zero, leave only group 0 active and clear the placement count, because three more drops
        // reopen group 1.
        nav.GoToElement(1);
        m.garra.transform.localPosition = Vector3.one;
        m.resetAll();
        Assert.Equal(Vector3.zero, m.garra.transform.localPosition);
        Assert.True(m.grupos[0].activeSelf && !m.grupos[1].activeSelf);
        for (int i = 0; i < 3; i++) Drop(m, i, i);
        Assert.True(m.grupos[1].activeSelf);
    }

    /// <summary>
    /// Adds one active Palabras_script per letter ('T' is correct), each with reveal sprite "r"
    /// over the shown sprite "w". There are at most five armour parts, all starting hidden, and
    /// five rights is the correct total.
    /// </summary>
    static Manager_Warrior Warrior(string answers, int tries, out Nav nav)
    {
        var w = Manager<Manager_Warrior>(out nav);
        (w.textoIntentos, w.totalIntentos, w.totalRespuestaCorrectas) = (Scene.Add<Text>(w.gameObject), tries, 5);
        (w.partesArmadura, w.palabras) = (new(), new());
        for (int i = 0; i < answers.Length; i++)
        {
            var p = Scene.Make("w", w.gameObject, typeof(Image)).AddComponent<Palabras_script>().Set("_managerWarrior", w);
            (p.activado, p.esCorrecta, p.respuesta, p.GetComponent<Image>().sprite) = (true, answers[i] == 'T', Scene.Sprite("r"), Scene.Sprite("w"));
            w.palabras.Add(p.gameObject);
            if (i < 5) w.partesArmadura.Add(Scene.Make("part", w.gameObject, typeof(Animator)));
            // partesArmadura[^1] is the last part added; from the sixth word on it is part 4
            // again, already hidden.
            w.partesArmadura[^1].SetActive(false);
        }
        Play(nav);
        return w;
    }

    /// <summary>
    /// Taps every word twice, so a word graded twice would show in the counts.
    /// </summary>
    static void TapAll(Manager_Warrior w) => w.palabras.ForEach(p => { for (int i = 0; i < 2; i++) p.GetComponent<Palabras_script>().OnPointerDown(Tap); });

    [Fact]
    public void WordsBuildTheArmourAndLockAtTheTotals()
    {
        var w = Warrior("FTTFTTTT", 7, out Nav nav);
        var ruler = Scene.Make("ruler", w.gameObject, typeof(Image)).AddComponent<Regleta>();
        (ruler._lineasMedias, ruler._imagenPuntosFijeza) = (Scene.Sprite("medias"), Scene.Sprite("puntos"));
        var bar = Scene.Add<Scrollbar>(w.gameObject);
        bar.gameObject.AddComponent<Scroll_Script>().Set("_regleta", ruler);
        // With the scrollbar at its starting value the ruler shows "medias"; at 0.5 it shows
        // "puntos".
        PlayerLoop.Frame();
        Assert.Equal("medias", Pic(ruler.gameObject));
        bar.value = 0.5f;
        PlayerLoop.Frame();
        Assert.Equal("puntos", Pic(ruler.gameObject));
        // In "FTTFTTTT" the fifth right answer is word 6, so word 6 reveals "r" while word 7 keeps
        // "w". Words 0 to 6 make seven attempts, so the counter reads "7"; every armour part is
        // shown and animating, and navigation reaches element 2.
        TapAll(w);
        Assert.Equal("r w", Pic(w.palabras[6]) + " " + Pic(w.palabras[7]));
        Assert.True(w.partesArmadura.TrueForAll(p => p.activeSelf && p.GetComponent<Animator>().enabled));
        Assert.Equal(("7", 2), (w.textoIntentos.text, nav.Screen()));
        // RestablecerTodo must reactivate every word, restore the "w" sprite and hide all parts.
        w.RestablecerTodo();
        Assert.True(w.palabras.TrueForAll(p => p.GetComponent<Palabras_script>().activado && Pic(p) == "w") && !w.partesArmadura.Exists(p => p.activeSelf));
    }

    [Fact]
    public void ReadingRetriesThenRunnerPerformance()
    {
        // Thirteen screens, with reading on element 1 and the runner on element 12.
        var root = Scene.Root();
        var nav = Shared.Nav(root, 13);
        GameObject read = nav._gameElements[1], run = nav._gameElements[12];
        var bar = Scene.Add<Scrollbar>(read);
        bar.value = 1;
        var reading = Scene.Add<Behaviour_TORVARA8_MOD2>(read).Set("_scrollbar", bar).Set("_navegationManager", nav);
        // Kids(read, 12) returns read. Its child 11 is given twelve children and holds the retry
        // counter; panel then becomes that child's child 11 and starts hidden.
        GameObject panel = Kids(Kids(read, 12).transform.GetChild(11).gameObject, 12);
        var retries = Scene.Add<Text>(panel);
        (panel = panel.transform.GetChild(11).gameObject).SetActive(false);
        var men = Scene.Make("runner", run, typeof(AudioSource), typeof(Animator)).AddComponent<MenBehaviour>();
        (men.GetComponent<AudioSource>().clip, men._salud) = (Scene.Clip(60), Scene.Add<Image>(root));
        Text tally = Scene.Add<Text>(root), score = Scene.Add<Text>(root);
        men.Set("_fxAudio", Shared.Fx(root)).Set("Arrow", Scene.Make("arrow", run)).Set("text_int", tally).Set("text_aciertos", tally).Set("tex_desempeño", score).Set("text_percent", tally);
        var answers = new ScenarioBehaviour[7];
        // Answers 0 to 4 are correct, answer 5 is wrong and answer 6 is named "Meta".
        for (int i = 0; i < 7; i++)
            (answers[i] = Scene.Make(i == 6 ? "Meta" : "a", run, typeof(BoxCollider), typeof(ScenarioBehaviour)).GetComponent<ScenarioBehaviour>()).answer = i < 5;
        // Kids(run, 29) adds children only on the first pass. Children 24 to 26 start hidden; 24
        // is the win screen and 26 is the one shown after it.
        for (int i = 24; i < 27; i++) Kids(run, 29).transform.GetChild(i).gameObject.SetActive(false);
        Play(nav);
        // Each pass scrolls to the end, sees the panel, then calls Reiniciar in the loop
        // increment. After five retries the counter reads "5" and navigation has jumped to element
        // 12.
        for (int i = 0; i < 5; i++, reading.Reiniciar())
        {
            bar.value = 0;
            Scene.Run(0.1f);
            Assert.True(panel.activeSelf);
        }
        Scene.Run(0.1f);
        Assert.True(retries.text == "5" && !panel.activeSelf && nav.Screen() == 12);
        Scene.Add<Joystick>(run).xAxis.value = 1;
        Scene.Run(0.5f);
        // A full-right stick for 0.5 s moves the runner past x 0.29 and carries answer 1 below z
        // -0.2.
        Assert.True(men.transform.position.x > 0.29f && answers[1].transform.position.z < -0.2f);
        // Every answer is touched, "Meta" included. The win child appears, and 3.1 s later it
        // gives way to child 26.
        foreach (var a in answers) men.SendMessage("OnTriggerEnter", a.GetComponent<Collider>());
        Transform win = run.transform.GetChild(24);
        Assert.True(win.gameObject.activeSelf);
        Scene.Run(3.1f);
        Assert.True(run.transform.GetChild(26).gameObject.activeSelf && !win.gameObject.activeSelf);
        // "5/11 45%": 5 of 11 is 45.45 percent, shown as 45.
        Assert.Equal("5/11 45%", score.text + " " + tally.text);
    }

    [Fact]
    public void PlayerClimbsToSentenceAnswers()
    {
        // Fourteen screens on a canvas. The play area is element 12 with fifteen children, the
        // camera follows up to x 500, and CanvasScript receives the navigation elements.
        GameObject root = Scene.Root(), canvas = Scene.Make("canvas", root);
        var nav = Shared.Nav(canvas, 14);
        var mode = canvas.AddComponent<Canvas>();
        var cam = Scene.Make("cam", canvas, typeof(Camera));
        var follow = cam.AddComponent<CameraFollowPlayer>().Set("xMax", 500f);
        // Gives the camera three children and its first child two; camera child 2 is expected to
        // be shown once play starts.
        Kids(Kids(cam, 3).transform.GetChild(0).gameObject, 2);
        canvas.AddComponent<CanvasScript>().Set("_camera", cam.GetComponent<Camera>()).elementosNavegacion = nav._gameElements;
        GameObject play = Kids(nav._gameElements[12], 15);
        var player = Scene.Make("player", play, typeof(Rigidbody2D), typeof(Animator), typeof(Image)).AddComponent<Player>();
        var man = Scene.Add<ActivityManager_Orden>(play).Set("_player", player).Set("_navegationManager", nav)
            .Set("_fxAudio", Shared.Fx(root)).Set("_scoreManager", Shared.Score(root));
        var up = Scene.Add<Up>(player.gameObject).Set("_activityManager", man);
        Scene.Add<Down>(player.gameObject);
        (man.textoAciertos, man.textoIntentos, man.aciertosTotal, man.intentosTotal) = (Scene.Add<Text>(play), Scene.Add<Text>(play), 1, 3);
        var line = Scene.Make("line", play, typeof(Image)).AddComponent<Oracion>();
        (line.nivel, line.imagenRespuestaCorrecta, line.imagenRespuestaIncorrecta) = (2, Scene.Sprite("ok"), Scene.Sprite("no"));
        var stick = Scene.Add<Joystick>(root);
        player.grounded = true;
        root.SetActive(true);
        // Going to element 12 with both axes at 1, with the player grounded and touching a "stair"
        // contact, must switch the canvas to world space. The player must climb above y 20 with
        // Climb set, and the camera's x must equal the player's.
        nav.GoToElement(12);
        (stick.xAxis.value, stick.yAxis.value) = (1, 1);
        up.SendMessage("OnTriggerStay2D", Contact("stair"));
        Scene.Run(0.5f);
        Assert.True(mode.renderMode == RenderMode.WorldSpace && cam.transform.GetChild(2).gameObject.activeSelf);
        Assert.True(player.transform.position.y > 20 && player.GetComponent<Animator>().GetBool("Climb"));
        Assert.True(player.transform.position.x > 20 && player.transform.position.x == cam.transform.position.x);
        foreach (bool right in new[] { false, true })
        {
            var answer = Contact("RepuestaOracion").gameObject.AddComponent<SentenceAnswer>();
            (answer.isTrue, answer.activo, answer.oracion) = (right, true, line.gameObject);
            // Each answer is sent twice. A wrong answer marks the sentence "no" and returns the
            // player to (-867, 620.3, 0); the right one marks it "ok".
            for (int i = 0; i < 2; i++) up.SendMessage("OnTriggerStay2D", answer.GetComponent<Collider2D>());
            Assert.Equal(right ? "ok" : "no", Pic(line.gameObject));
            if (!right) Assert.Equal(new Vector3(-867, 620.3f, 0), player.transform.localPosition);
        }
        Scene.Run(1.1f);
        // The correct total is 1, so the right answer ends the activity. After 1.1 s two attempts
        // are counted for two answers sent twice each, navigation is on element 13, the canvas is
        // back to screen-space overlay and camera follow is off.
        Assert.True(man.intentos == 2 && nav.Screen() == 13 && mode.renderMode == RenderMode.ScreenSpaceOverlay && !follow.enabled);
    }
}
