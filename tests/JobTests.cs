/*
 * Each test builds new objects in the constructor and steps them with Engine.Frame. It sends
 * trigger messages by hand and checks active flags, enabled cameras, positions and the captured
 * console text. Time.time is reset, so printed times and cut times count from zero.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;
using static Program;

// A test a job of shared/JOBS.md, each on a new scene of the example's. The stand-in's state is
// global: one class, so they run one by one.
public class JobTests {
    /// <summary>
    /// Receives everything written to the console, where the sound lines from PlayClipAtPoint are
    /// searched for.
    /// </summary>
    readonly StringWriter output = new StringWriter();

    public JobTests() {
        Console.SetOut(output);
        Time.time = 0;
        Build();
    }

    static void Frames(int count) {
        for (int i = 0; i < count; i++)
            Engine.Frame(0.1f);
    }

    [Fact]
    public void Opening() {
        Frames(1);
        Assert.False(opening.avatar1.active || opening.avatar2.active || opening.gameCamera.enabled);
        Assert.Contains("sound opening at (0.0, 10.0, -20.0)", output.ToString());
    }

    [Fact]
    public void Cutscene() {
        Camera[] shots = { cut.cameraScene1, cut.cameraMan1, cut.cameraSky1, cut.cameraFace1, cut.cameraSky1, cut.cameraFall1,
            cut.cameraSky1, cut.cameraWolf1, cut.cameraMoon1, cut.cameraScene1, cut.cameraWolf1, cut.cameraSky1 };
        // shots[i] is the camera expected from cuts[i] on: at t 13.5 the last cut below it is 13,
        // giving cameraFace1.
        float[] cuts = { 0, 5, 10, 13, 15, 18, 28, 33, 37, 43, 50, 58 };
        GameObject[] actors = { cut.walkingMan, cut.fallingMan, cut.werewolf, cut.turnWolf };
        for (float t = 0.5f; t <= 65; t += 0.5f) {
            Engine.Frame(0.5f);
            // Distinct leaves seven cameras, and exactly one of them may be enabled.
            Assert.Same(shots[Array.FindLastIndex(cuts, c => c < t)], Assert.Single(shots.Distinct(), c => c.enabled));
            // fallingMan is expected off until 18 s, although Build leaves it active.
            Assert.Equal(new[] { t > 5, t > 18, t > 34, t > 50 }, Array.ConvertAll(actors, a => a.active));
        }
    }

    [Fact]
    public void CameraSwitch() {
        Frames(1);
        // After one frame the rock must change nothing; the camera is then turned on so the
        // walker's entry can be seen turning it off.
        gate.gameObject.SendMessage("OnTriggerEnter", rock);
        Assert.False(gate.newCamera1.active || gate.toActivate.gameObject.active || output.ToString().Contains("magic"));
        opening.gameCamera.enabled = true;
        gate.gameObject.SendMessage("OnTriggerEnter", gate.target);
        // The gate drops from y 3 to 0.
        Assert.Equal(new Vector3(20, 0, 20), gate.transform.position);
        Assert.True(gate.newCamera1.active && gate.toActivate.gameObject.active);
        Assert.False(gate.gameCamera.enabled || gate.newCamera2.enabled || gate.target.gameObject.active);
        Assert.Contains("sound magic", output.ToString());
    }

    [Theory]
    [InlineData(false, 0, 0, -10)]
    [InlineData(true, 5, 2, 0)]
    public void Orbit(bool spin, float x, float y, float z) {
        // 30 frames of 0.1 s make 3 s, and both expected points are a quarter turn about the
        // vertical line through the planet.
        Frames(30);
        Vector3 at = (spin ? ring.transform : moon.transform).position;
        Assert.True(Math.Abs(at.x - x) + Math.Abs(at.y - y) + Math.Abs(at.z - z) < 0.01);
    }

    [Fact]
    public void Teleport() {
        portal.gameObject.SendMessage("OnTriggerEnter", rock);
        Frames(1);
        Assert.False(portal == null || portal.toActivate.gameObject.active || output.ToString().Contains("magic"));
        portal.gameObject.SendMessage("OnTriggerEnter", portal.target);
        Assert.True(portal != null && portal.toActivate.gameObject.active && !portal.target.gameObject.active);
        Assert.Equal(new Vector3(-8, 1, 4), portal.toActivate.position);
        Assert.Equal(new Quaternion { y = 1 }, portal.toActivate.localRotation);
        Assert.Contains("sound magic", output.ToString());
        // Destruction takes effect only at the end of this frame, so the portal still compared
        // unequal to null above.
        Frames(1);
        Assert.True(portal == null);
    }

    [Theory]
    [InlineData(false)]
    [InlineData(true)]
    public void Water(bool second) {
        Component swimmer = second ? swimmer2 : swimmer1;
        foreach (int x in new[] { 1, 2, 5 }) {
            swimmer.transform.position = new Vector3(x, 0, 0);
            // The swimmer sits at x 1 for 75 frames (7.5 s), then at 2 and at 5 for a frame each;
            // the lake later returns it to 2, never to 1, 5 or 7.
            Frames(x == 1 ? 75 : 1);
        }
        swimmer.gameObject.SendMessage("OnTriggerStay", rock);
        Assert.False(swimmer.transform.position.x != 5 || output.ToString().Contains("splash"));
        swimmer.gameObject.SendMessage("OnTriggerStay", lake);
        Assert.True(swimmer.transform.position.x == 2 && output.ToString().Contains("sound splash"));
        swimmer.transform.position = new Vector3(7, 0, 0);
        Frames(75);
        swimmer.gameObject.SendMessage("OnTriggerStay", lake);
        Assert.Equal(2, swimmer.transform.position.x);
    }
}
