/*
 * Each test rebuilds the scene with Scene.Build, which empties the shared static Engine.objects,
 * then drives it with Scene.Step or Frames and reads the objects' transforms, Animator parameters
 * and Rigidbody velocity. Clones and Lights look things up in that list, and AssertAt compares
 * vectors to two decimal places.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// Each test builds the scene with the example's own method and runs its frames from lines.
/// </summary>
public class GameTests
{
    /// <summary>
    /// An empty line sets the Horizontal axis to 0, presses no key and sends no contacts.
    /// </summary>
    static void Frames(int count, string line = "")
    {
        for (int i = 0; i < count; i++)
        {
            Scene.Step(line);
        }
    }

    static List<GameObject> Clones(string name)
    {
        // Instantiate appends to Engine.objects, so the clones come back in spawn order, which the
        // position checks in PlaneBuildsTheLevel depend on.
        return Engine.objects.Where(o => o.name == name).ToList();
    }

    static List<GameObject> Lights()
    {
        // Lights are matched by component, not name, because the five light prefabs give clones
        // with different names.
        return Engine.objects.Where(o => o.GetComponent<LightController>() != null).ToList();
    }

    static void AssertAt(Vector3 expected, Vector3 actual)
    {
        Assert.Equal(expected.x, actual.x, 2);
        Assert.Equal(expected.y, actual.y, 2);
        Assert.Equal(expected.z, actual.z, 2);
    }

    [Fact]
    public void PlaneBuildsTheLevel()
    {
        Scene.Build();
        // Engine.Frame snapshots the behaviours before Start, so clones made in this frame only
        // start on a later one; that is why rotations and z are checked after two more frames.
        Frames(1);
        Assert.Equal(64, Clones("Wall(Clone)").Count);
        float[] steps = Clones("Steps(Clone)").Select(o => o.transform.position.x).ToArray();
        Assert.Equal(28, steps.Length);
        // Step i sits at -61.37 + 9.97 i, so the last of the 28, i = 27, is at 207.82.
        Assert.All(steps, (x, i) => Assert.Equal(-61.37f + 9.97f * i, x, 2));
        // Jugs at -5, 20, and so on up to 195; rings at 0, 25, and so on up to 725.
        Assert.Equal(Enumerable.Range(0, 9).Select(i => -5f + 25 * i), Clones("Jug(Clone)").Select(o => o.transform.position.x));
        Assert.Equal(Enumerable.Range(0, 30).Select(i => 25f * i), Clones("Ring(Clone)").Select(o => o.transform.position.x));
        Frames(2);
        Assert.All(Clones("Steps(Clone)"), o => AssertAt(new Vector3(50, 180, 0), o.transform.eulerAngles));
        Assert.All(Clones("Jug(Clone)"), o => Assert.Equal(0.3f, o.transform.position.z, 3));
        Assert.All(Clones("Jug(Clone)"), o => AssertAt(new Vector3(0, 180, 0), o.transform.eulerAngles));
    }

    [Fact]
    public void FlashLastsATenthOfASecondEveryTwentyFrames()
    {
        Scene.Build();
        Frames(19);
        Assert.Empty(Clones("Flash(Clone)"));
        Frames(1);
        Assert.Single(Clones("Flash(Clone)"));
        Frames(5);
        Assert.Single(Clones("Flash(Clone)"));
        // A tenth of a second is six frames of 1/60 s; Destroy takes the flash out at the end of
        // the first frame that has reached its time.
        Frames(2);
        Assert.Empty(Clones("Flash(Clone)"));
        Frames(13);
        Assert.Single(Clones("Flash(Clone)"));
    }

    [Fact]
    public void LightsSpawnEvery71FramesDriftAndGoAfterSevenSeconds()
    {
        Scene.Build();
        Frames(2);
        GameObject light = Assert.Single(Lights());
        Vector3 first = light.transform.position;
        Frames(1);
        Vector3 second = light.transform.position;
        float dx = second.x - first.x, dz = second.z - first.z;
        // The drift tells the direction; the start is one frame's move back.
        Assert.Equal(0.25f, Math.Abs(dx) + Math.Abs(dz), 3);
        // The light drifts along x or z alone, so its start is found by stepping one move back.
        Assert.True(dx == 0 || dz == 0);
        Vector3 start = new Vector3(first.x - dx, first.y, first.z - dz);
        (int minX, int maxX, int minZ, int maxZ) = dx < 0 ? (-64, 168, -6, 17) : dz > 0 ? (-64, 174, -6, 7) : dx > 0 ? (-55, 174, -6, 17) : (-64, 174, 7, 17);
        Assert.InRange(start.x, minX - 0.01f, maxX + 0.01f);
        Assert.InRange(start.z, minZ - 0.01f, maxZ + 0.01f);
        Assert.Equal(12, start.y, 2);
        AssertAt(new Vector3(90, 0, 0), light.transform.eulerAngles);

        Frames(68);
        Assert.Single(Lights());
        Frames(1);
        Assert.Equal(2, Lights().Count);
        // Seven seconds is 420 frames; the first light is still in the scene at frame 419 and gone
        // by frame 421.
        Frames(419 - 72);
        Assert.Contains(light, Engine.objects);
        Frames(2);
        Assert.DoesNotContain(light, Engine.objects);
    }

    [Fact]
    public void RingsRollTowardThePlayer()
    {
        Scene.Build();
        Frames(1);
        List<GameObject> rings = Clones("Ring(Clone)");
        Frames(60);
        // After 60 more frames, one second, ring i is expected at x = 25 i - 3, for example 47 for
        // i = 2.
        Assert.All(rings, (ring, i) => AssertAt(new Vector3(25 * i - 3, 3, 0), ring.transform.position));
    }

    [Fact]
    public void TigerMovesAndJumpsOnlyFromATrigger()
    {
        Scene.Build();
        Scene.Step("d");
        // An axis of 1 moves the tiger -1/60 in z in one frame, the opposite sign to Charlie1.
        Assert.Equal(-1f / 60, Scene.Tiger.transform.position.z, 4);
        Rigidbody rb = Scene.Tiger.GetComponent<Rigidbody>();
        float jumpForce = Scene.Tiger.GetComponent<TigerLogic>().JumpForce;
        Scene.Step("floor");
        Scene.Step("w");
        // The stub Rigidbody has no gravity, so one impulse leaves the velocity at exactly
        // JumpForce.
        Assert.Equal(jumpForce, rb.velocity.y);
        Scene.Step("air");
        Scene.Step("w");
        // After OnTriggerExit, pressing W adds nothing, so the velocity is not doubled.
        Assert.Equal(jumpForce, rb.velocity.y);
    }

    [Fact]
    public void HitsHideHeartsRespawnAndFinallyRemoveTheTiger()
    {
        Scene.Build();
        Scene.Step("d");
        TigerLogic tiger = Scene.Tiger.GetComponent<TigerLogic>();
        // A contact from a collider without TigerLogic changes nothing.
        Collider rock = new GameObject("Rock").AddComponent<Collider>();
        Engine.Frame(() =>
        {
            Scene.Nearest("Ring(Clone)").SendMessage("OnCollisionEnter", new Collision(rock));
            Scene.Nearest("Jug(Clone)").SendMessage("OnCollisionEnter", new Collision(rock));
        });
        Assert.Equal(4, tiger.life);
        Assert.Equal(4, Scene.HeartsShowing());

        string[] contacts = { "ring", "jug", "ring", "jug" };
        for (int hit = 1; hit <= 4; hit++)
        {
            // Moving off the spawn point first lets the next assert show that a hit puts the tiger
            // back at (-33, 1, 0).
            Scene.Step("d");
            Scene.Step(contacts[hit - 1]);
            Assert.Equal(4 - hit, tiger.life);
            AssertAt(new Vector3(-33, 1, 0), Scene.Tiger.transform.position);
            Assert.Equal(4 - hit, Scene.HeartsShowing());
            // Hearts go from the last one down: the first hit lifts Hearts[3] to y 30.
            Assert.Equal(30, Scene.Hearts[4 - hit].transform.position.y);
        }
        // A fifth hit, with life at 0, takes the tiger out of the scene.
        Scene.Step("ring");
        Assert.DoesNotContain(Scene.Tiger, Engine.objects);
    }

    [Fact]
    public void CharlieAnimatesFromTheAxis()
    {
        Scene.Build();
        Animator anim = Scene.Charlie.GetComponent<Animator>();
        Scene.Step("d");
        Assert.Equal(1, anim.GetFloat("SpeedY"));
        Scene.Step("a");
        Assert.Equal(-1, anim.GetFloat("SpeedY"));
        anim.SetBool("Grounded", true);
        anim.SetBool("jump", true);
        // ImDown is called directly, with no contact word in any frame.
        Scene.Charlie.GetComponent<CharlieMoved>().ImDown();
        Assert.False(anim.GetBool("Grounded"));
        Assert.False(anim.GetBool("jump"));
    }

    [Fact]
    public void Charlie1MovesAndJumpsFromATrigger()
    {
        Scene.Build();
        Animator anim = Scene.Charlie1.GetComponent<Animator>();
        Scene.Step("d");
        Assert.Equal(1f / 60, Scene.Charlie1.transform.position.z, 4);
        Scene.Step("floor");
        Scene.Step("w");
        Assert.True(anim.GetBool("jump"));
        Assert.True(anim.GetBool("Grounded"));
        Assert.Equal(Scene.Charlie1.GetComponent<CharlieMoved1>().JumpForce, Scene.Charlie1.GetComponent<Rigidbody>().velocity.y);
        Scene.Step("air");
        // The air contact clears both jump and Grounded.
        Assert.False(anim.GetBool("jump"));
        Assert.False(anim.GetBool("Grounded"));
    }
}
