/*
 * These are small checks of standalone scripts: intro scripts that stop time while their audio
 * plays, a word animator paused by its audio, group activation, main audio playback, a canvas
 * flag, a content position reset, a frame-counting score, a skybox chosen by the hour, and the
 * preloading of the next scene.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class IntroMiscTests
{
    /// <summary>
    /// Each intro script shares one behaviour. During its two-second clip, timeScale is 0 and the
    /// intro stays visible; after 2.1 seconds, time runs again and the intro hides. Only Hover is
    /// given no main controller.
    /// </summary>
    [Theory]
    [InlineData(typeof(Hover))]
    [InlineData(typeof(HoverInfo))]
    [InlineData(typeof(popup))]
    public void TimeStopsWhileTheIntroAudioPlaysThenResumesAndTheIntroHides(Type script)
    {
        GameObject root = Scene.Root();
        GameObject intro = Scene.Make("intro", root, typeof(AudioSource));
        intro.GetComponent<AudioSource>().clip = Scene.Clip(2);
        Component c = intro.AddComponent(script);
        if (script != typeof(Hover)) c.Set("_activityMaganer", Scene.Add<mainController>(root));
        root.SetActive(true);
        Scene.Run(1);
        Assert.Equal((0f, true), (Time.timeScale, intro.activeSelf));
        Scene.Run(1.1f);
        Assert.Equal((1f, false), (Time.timeScale, intro.activeSelf));
    }

    [Fact]
    public void TheWordsAnimatorStopsWhileItsAudioPlays()
    {
        GameObject root = Scene.Root();
        GameObject word = Scene.Make("word", root, typeof(AudioSource), typeof(Animator), typeof(AnimationPalabra));
        word.GetComponent<AudioSource>().clip = Scene.Clip(1);
        root.SetActive(true);
        // With a one-second clip, the animator is off at 0.5 seconds and back on at 1.1 seconds.
        Scene.Run(0.5f);
        Assert.False(word.GetComponent<Animator>().enabled);
        Scene.Run(0.6f);
        Assert.True(word.GetComponent<Animator>().enabled);
    }

    static (Misc.ObjectDependency, GameObject[]) Group()
    {
        GameObject root = Scene.Root();
        var group = new[] { Scene.Make("a", root), Scene.Make("b", root) };
        foreach (GameObject g in group) g.SetActive(false);
        var dep = Scene.Add<Misc.ObjectDependency>(root).Set("_gameObjects", group);
        root.SetActive(true);
        return (dep, group);
    }

    [Fact]
    public void DependenciesToggleOrAllTakeTheGivenState()
    {
        var (dep, group) = Group();
        dep.SetActiveElements();
        Assert.All(group, g => Assert.True(g.activeSelf));
        dep.SetActiveElements();
        Assert.All(group, g => Assert.False(g.activeSelf));
        dep.SetActiveElements(true);
        Assert.All(group, g => Assert.True(g.activeSelf));
    }

    [Fact]
    public void MainAudiosPlaysClipIOfItsList()
    {
        GameObject root = Scene.Root();
        var audios = Scene.Make("audio", root, typeof(AudioSource), typeof(Audio.MainAudios)).GetComponent<Audio.MainAudios>();
        audios.Set("_audios", new[] { Scene.Clip(1), Scene.Clip(2), Scene.Clip(3) });
        root.SetActive(true);
        // Index 1 picks the two-second clip, so it is still playing at 1.5 seconds and has stopped
        // by 2.1.
        audios.PlayMainAudio(1);
        Scene.Run(1.5f);
        Assert.True(audios.GetComponent<AudioSource>().isPlaying);
        Scene.Run(0.6f);
        Assert.False(audios.GetComponent<AudioSource>().isPlaying);
    }

    [Fact]
    public void FuncionpruebaShowsCerrarAndRaisesTheFlag()
    {
        GameObject root = Scene.Root();
        var canvas = Scene.Add<Script_canvas>(root);
        var anim = Scene.Add<AnimationScript>(root).Set("canvas", canvas);
        anim.cerrar = Scene.Make("cerrar", root);
        anim.cerrar.SetActive(false);
        root.SetActive(true);
        anim.funcionprueba();
        Assert.True(anim.cerrar.activeSelf && canvas.bandera);
        anim.cerrar.SetActive(false);
        // A second call shows cerrar again and the flag stays raised instead of flipping back.
        anim.funcionprueba();
        Assert.True(anim.cerrar.activeSelf && canvas.bandera);
    }

    [Fact]
    public void ResetearPositionPutsTheContentBackAtYZero()
    {
        var content = Scene.Add<ScriptContent>(Scene.Root());
        content.transform.position = new Vector3(3, -40, 0);
        content.ResetearPosition();
        Assert.Equal(new Vector3(3, 0, 0), content.transform.position);
    }

    [Fact]
    public void TheScoreTextCountsFrames()
    {
        GameObject root = Scene.Root();
        var t = Scene.Add<timer>(root);
        t.scoreText = Scene.Add<UnityEngine.UI.Text>(root);
        root.SetActive(true);
        // Three frames of 1/60 give "Score: 3", one point per frame.
        Scene.Run(3f / 60);
        Assert.Equal("Score: 3", t.scoreText.text);
    }

    [Fact]
    public void TheSkyTakesTheMaterialOfTheHour()
    {
        GameObject root = Scene.Root();
        var sky = Scene.Make("sky", root, typeof(MeshRenderer), typeof(Skybox));
        root.SetActive(true);
        int hour = DateTime.Now.Hour;
        PlayerLoop.Frame();
        // Skips the check if the hour changed during the frame, since the material depends on the
        // hour. Hours up to 12 give the day material, 13 to 17 the sunset material, and from 18
        // "New Material". For example, 12 gives Skydome_Day and 18 gives New Material.
        if (hour != DateTime.Now.Hour) return;
        string expected = hour <= 12 ? "Skydome_Day" : hour < 18 ? "Skydome_Sunset" : "New Material";
        Assert.Equal(expected, sky.GetComponent<MeshRenderer>().material.name);
    }

    [Fact]
    public void TheNextSceneLoadsOnStartAndOpensOnCargar()
    {
        GameObject root = Scene.Root();
        var pre = Scene.Add<precargar>(root);
        root.SetActive(true);
        PlayerLoop.Frame();
        // Start alone does not switch the active scene; only cargar opens the named scene.
        Assert.NotEqual("AI_TORVARA4_MOD2_SALTOS_OJO_ACTIVIDAD", SceneManager.GetActiveScene().name);
        pre.cargar();
        Assert.Equal("AI_TORVARA4_MOD2_SALTOS_OJO_ACTIVIDAD", SceneManager.GetActiveScene().name);
    }
}
