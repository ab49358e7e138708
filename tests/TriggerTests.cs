/*
 * Checks each trigger script's effect on the backdrop alpha and on the tentacles' active state by
 * sending trigger entries and stepping frames of 1/60 second. The constructor rebuilds the scene
 * before every test, so each test starts with alpha 1 and active tentacles.
 */
using UnityEngine;
using Xunit;

// One class: its tests run one after another on the stand-in's one scene.
public class TriggerTests
{
    readonly HUD hud;
    readonly SpriteRenderer backdrop;
    readonly Transform[] tentacles;

    public TriggerTests()
    {
        // Without this, coroutines started in an earlier test would still be resumed by Frame, and
        // that test's objects would stay in the list FindGameObjectWithTag searches.
        Engine.NewScene();
        hud = new GameObject { tag = "hud" }.AddComponent<HUD>();
        backdrop = new GameObject().AddComponent<SpriteRenderer>();
        tentacles = new[] { new GameObject().transform, new GameObject().transform };
    }

    void Enter(MonoBehaviour script, string tag) =>
        script.gameObject.SendMessage("OnTriggerEnter2D", new GameObject { tag = tag }.AddComponent<Collider2D>());

    /// <summary>
    /// Returns the alpha after the frames; 30 frames make half a second.
    /// </summary>
    float Frames(int count)
    {
        for (int i = 0; i < count; i++)
            Engine.Frame(1f / 60);
        return backdrop.color.a;
    }

    [Fact]
    public void FadeInRaisesTheAlphaOnceForThePlayerOnly()
    {
        var script = new GameObject().AddComponent<FadeIn>();
        script.cenarioReal = backdrop.transform;
        Enter(script, "enemy");
        Assert.Equal(1f, Frames(1));
        Enter(script, "player");
        // Compared to three decimals, because the float alpha need not equal 0.05 exactly.
        Assert.Equal(0.05, Frames(1), 3);
        Assert.True(Frames(30) > 1);
        // A second player entry must not restart the fade, so alpha stays above 1.
        Enter(script, "player");
        Assert.True(Frames(1) > 1);
    }

    [Fact]
    public void FadeOutLowersTheAlphaOnce()
    {
        var script = new GameObject().AddComponent<FadeOut>();
        script.cenarioReal = backdrop.transform;
        Enter(script, "player");
        Assert.Equal(0.95, Frames(1), 3);
        Assert.True(Frames(30) < 0);
        Enter(script, "player");
        Assert.True(Frames(1) < 0);
    }

    [Fact]
    public void TentaculosFadesInWithThreePillsThenHidesTheTentacles()
    {
        var script = new GameObject().AddComponent<Tentaculos>();
        script.cenarioReal = backdrop.transform;
        script.tentaculos = tentacles;
        // With two pills alpha stays at 1, while three start the fade; the tentacles stay active
        // during the fade and are all hidden once it ends.
        hud.countPilulas = 2;
        Enter(script, "player");
        Assert.Equal(1f, Frames(1));
        hud.countPilulas = 3;
        Enter(script, "player");
        Assert.Equal(0.05, Frames(1), 3);
        Assert.True(tentacles[0].gameObject.activeSelf);
        Assert.True(Frames(30) > 1);
        Assert.All(tentacles, t => Assert.False(t.gameObject.activeSelf));
    }

    [Fact]
    public void TentaculosDesativarShowsTheTentaclesAtOnceThenFadesOut()
    {
        var script = new GameObject().AddComponent<TentaculosDesativar>();
        script.cenarioReal = backdrop.transform;
        script.tentaculos = tentacles;
        // The tentacles start hidden, so the assertion shows that this script enabled them itself.
        foreach (var t in tentacles)
            t.gameObject.SetActive(false);
        hud.countPilulas = 3;
        Enter(script, "player");
        Assert.All(tentacles, t => Assert.True(t.gameObject.activeSelf));
        Assert.True(Frames(30) < 0);
    }
}
