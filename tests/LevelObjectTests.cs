/*
 * Drives the ball into level objects and checks how each hazard, pickup, door, switch, camera and
 * marker reacts. Each test starts a level, moves objects with commands and waits, then asserts on
 * time-stamped screen lines or on component state.
 */
using UnityEngine;
using Xunit;

public class LevelObjectTests : Play
{
    [Fact]
    public void HazardsAndPickupsReactToTheBallAndGo()
    {
        // Each move comes no earlier than the previous object's removal, so the stamps follow the
        // waits: 5.1 gives 5.10, plus 3 gives 8.10, plus 3 gives 11.10, plus 2 gives 13.10, then
        // 13.60 and 14.10.
        Start("1_level", "wait 5.1", "move Ball 10 0 0", "wait 3", "move Ball 20 0 0", "wait 3", "move Ball 30 0 0", "wait 2",
            "move Ball 40 0 0", "wait 0.5", "move Ball 50 0 0", "wait 0.5", "move Box 60 0 0", "wait 1");
        Shows("Bulb plays bulbRotate", "[5.10] MineBody MeshRenderer off", "[5.10] BombParticles shown", "[5.10] BombCensor shown", "[8.10] Bomb gone");
        Shows("[8.10] TNT BoxCollider off", "[9.10] TNTExplosion shown", "[9.10] TNTBody MeshRenderer off", "[11.10] TNT gone");
        Shows("[11.10] CrateBox MeshRenderer off", "(Clone) made at (30.00, 0.00, 0.00)", "plays screenReaction", "[13.10] Crate gone");
        Assert.False(Shown("ReactionCool") || Shown("ReactionHehehehe"));
        Shows("[13.10] Bulb MeshRenderer off", "[13.10] BulbParticles particles play", "[13.40] Bulb gone");
        Shows("[13.60] Love shown", "[13.60] Health plays HealthOrBlubPicked", "[14.10] Health gone");
        Assert.Equal(3, Count("Rock MeshRenderer off"));
        Shows("[14.70] Rock gone");
    }

    [Fact]
    public void DoorsLiftsSwitchesAndRevealsActOnceEach()
    {
        Start("4_level", "wait 0.1");
        Shows("[0.00] Checkpoint hidden", "[0.00] CheckpointFailed hidden", "[0.00] Hidden1 hidden", "[0.00] Thorns1 hidden", "[0.00] Timed1 hidden");
        foreach (int x in new[] { 70, 80, 90, 100, 110, 120, 130 })
        {
            // Each spot is entered, left for the origin and entered again, so a count of one below
            // means each object acts only on its first entry.
            Do("move Ball " + x + " 0 0", "wait 0.1", "move Ball 0 0 0", "wait 0.1", "move Ball " + x + " 0 0", "wait 0.1");
        }
        Assert.Equal(1, Count("Door1 plays support_Down"));
        Assert.Equal(1, Count("Lift plays support9"));
        Assert.Equal(1, Count("Support2 plays support_Up"));
        Assert.Equal(1, Count("GateDoor2 plays support_Up"));
        Shows("Audio plays SwitchSting", "Rearranger BoxCollider on", "HandleOn shown", "HandleOff hidden", "SwitchOn shown", "Thorns2 shown", "Hidden2 shown");
        // The loop ends at 0.1 + 7 × 0.3 = 2.2 s, so this wait brings the clock to 27.2 s; Screen
        // keeps every line since Start, so the checks below also match lines printed during the
        // loop.
        Do("wait 25");
        Shows("[1.90] Timed1 shown", "[2.40] Timed2 shown", "[2.90] Timed3 shown", "[3.40] TimedReveal gone", "[3.60] Reveal gone");
        Shows("[25.10] Door1 plays support_Up", "[25.10] Door2 plays support_Up");
    }

    [Fact]
    public void CameraFollowsTheBallAndTheBallKnowsTheGround()
    {
        Start("6_level", "wait 0.1");
        Assert.True(Find("Ball").GetComponent<Torch>().isGrounded);
        Do("move Ball 8 5 0", "wait 0.03");
        Assert.Equal(new Vector3(1f, 0.525f, -16f), Find("MainCamera").transform.position);
        Assert.False(Find("Ball").GetComponent<Torch>().isGrounded);
        Do("move Ball 500 50 0", "wait 10");
        // Comparing the two-decimal text lets the camera's place after ten seconds match to that
        // rounding.
        Assert.Equal("(140.00, 10.00, -16.00)", Find("MainCamera").transform.position.ToString());
    }

    [Fact]
    public void IdleBallMovedOffTheOriginHandsOverToTheBall()
    {
        Start("1_level", "wait 0.1");
        Assert.True(Shown("IdleBall"));
        Do("move IdleBall 0 0 1", "wait 0.1");
        Assert.False(Shown("IdleBall"));
        Assert.True(Shown("Ball"));
    }

    [Fact]
    public void ClickPlacesTheMarkerOnTheGroundAndSendsItOn()
    {
        Start("7_level", "wait 0.1");
        // SetTarget is private, so it is reached only by name, as SendMessage does on the Ball's
        // scripts.
        Receiver receiver = Find("Ball").AddComponent<Receiver>();
        Do("tap 400 0");
        Assert.Equal(new Vector3(0f, 1f, -15.2f), Find("Marker").transform.position);
        Assert.Same(Find("Marker").transform, receiver.target);
        Do("tap 400 600");
        Assert.Equal(new Vector3(0f, 1f, -15.2f), Find("Marker").transform.position);
    }

    class Receiver : MonoBehaviour
    {
        public Transform target;

        void SetTarget(Transform target)
        {
            this.target = target;
        }
    }
}
