/*
 * Checks the score pickup. A ball contact adds scoreValue to the level score and its text,
 * destroys the pickup and leaves one explosion copy, while a contact from an object tagged
 * Fronteras changes nothing.
 */
using UnityEngine;
using Xunit;

public class PuntuacionTests : Escena
{
    [Fact]
    public void J28_Pickup_adds_its_score_and_is_destroyed()
    {
        var ball = Ball();
        var gc = Level();
        var pickup = Add<Destruccionporcolision>("Moneda", p => { p.scoreValue = 10; p.explosion = Obj("explosion"); });
        Engine.Step(0.02f);
        Enter(pickup, ball);
        Engine.Step(0.02f);
        Assert.Equal(10, gc.score);
        Assert.Equal("Score: 10", Texto("TextoScore").text);
        Assert.True(pickup == null);
        Assert.Equal(2, Count("explosion"));
    }

    [Fact]
    public void Pickup_ignores_a_Fronteras_contact()
    {
        var gc = Level();
        var pickup = Add<Destruccionporcolision>("Moneda", p => { p.scoreValue = 10; p.explosion = Obj("explosion"); });
        Engine.Step(0.02f);
        Enter(pickup, Add<SphereCollider>(Obj("Borde", "Fronteras")).gameObject);
        Engine.Step(0.02f);
        Assert.Equal(0, gc.score);
        Assert.True(pickup != null);
        // Only the template named explosion exists, so no copy was spawned.
        Assert.Equal(1, Count("explosion"));
    }
}
