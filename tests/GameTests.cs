/*
 * xUnit tests drive Stage1 through the stubbed player loop and read back the pin counter text, the
 * camera background, and pin positions and body types. The constructor resets GManager.flag and
 * loads StageSelect before each test. Play then presses the Stage1 button on its first call and
 * advances frames one at a time, clicking on any listed frame. AssertBackAtStageSelect checks that
 * the scene switches exactly at a given frame and that the flag is back to 1.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

// GManager.flag and the scene are shared, so the tests sit in one class and each starts from StageSelect.
public class GameTests
{
    int frame;
    List<int> clicks = new();

    public GameTests()
    {
        GManager.flag = 1;
        SceneManager.LoadScene("StageSelect");
    }

    /// <summary>
    /// The frame counter and the click list persist across calls within one test, so a later call
    /// continues from the last frame. Clicks accumulate, and an until at or below the current frame
    /// runs nothing. For example, Play(3, 3) runs frames 1 to 3 and clicks on frame 3.
    /// </summary>
    void Play(int until, params int[] more)
    {
        if (frame == 0) GameObject.Find("sceneManager").GetComponent<sceneManager>().LoadScene("Stage1");
        clicks.AddRange(more);
        while (frame < until) PlayerLoop.Frame(clicks.Contains(++frame));
    }

    string PinsLeft => GameObject.Find("Remainedpin").GetComponent<Text>().text;
    Color Background => GameObject.Find("Main Camera").GetComponent<Camera>().backgroundColor;
    /// <summary>
    /// Pins are listed in scene order, so the first is pingimmick from Scenes.Build. The destroyed
    /// prefab is not in the list.
    /// </summary>
    List<GameObject> Pins => SceneManager.objects.Where(o => o.tag == "pin").ToList();

    void AssertBackAtStageSelect(int at)
    {
        // Stops one frame short to prove the switch happens exactly on frame at and not earlier.
        Play(at - 1);
        Assert.Equal("Stage1", SceneManager.activeScene);
        Play(at);
        Assert.Equal("StageSelect", SceneManager.activeScene);
        Assert.Equal(1, GManager.flag);
    }

    [Fact]
    public void StageButtonOpensStage1WithFivePins()
    {
        Play(1);
        Assert.Equal("5", PinsLeft);
    }

    [Fact]
    public void ClickShootsThePinAndMakesTheNext()
    {
        Play(3, 3);
        Assert.Equal("4", PinsLeft);
        // Skip(1) drops pingimmick, leaving the two instantiated pins in creation order.
        Assert.Equal(new[] { -3.5f, -4 }, Pins.Skip(1).Select(p => p.transform.position.y));
    }

    [Fact]
    public void StuckPinsTurnWithTheApple()
    {
        Play(60, 3);
        // The last argument is the number of decimal places compared.
        Assert.Equal(-1, GameObject.Find("pingimmick").transform.position.y, 3);
        Play(68);
        Assert.Equal(0, Pins[1].transform.position.x, 3);
        Assert.Equal(1, Pins[1].transform.position.y, 3);
    }

    [Fact]
    public void LastPinInClearsAndLaterClicksDoNothing()
    {
        Play(160, 75, 95, 115, 135, 155, 158);
        Assert.Equal(6, Pins.Count);
        Assert.Equal("0", PinsLeft);
        Play(161);
        Assert.Equal(2, GManager.flag);
        Assert.Equal(Color.green, Background);
        Assert.All(Pins, p => Assert.Equal(RigidbodyType2D.Static, p.GetComponent<Rigidbody2D>().bodyType));
        AssertBackAtStageSelect(281);
    }

    [Fact]
    public void PinOnAPinLosesAndLaterClicksDoNothing()
    {
        Play(136, 10, 130, 140, 150);
        Assert.Equal(3, GManager.flag);
        Assert.Equal(Color.red, Background);
        var stuck = Pins.Select(p => p.transform.position).ToList();
        Play(150);
        Assert.Equal("3", PinsLeft);
        Assert.Equal(stuck, Pins.Select(p => p.transform.position));
        Assert.All(Pins.SkipLast(1), p => Assert.Equal(RigidbodyType2D.Static, p.GetComponent<Rigidbody2D>().bodyType));
        AssertBackAtStageSelect(256);
    }

    [Fact]
    public void PinOnTheGimmickLoses()
    {
        Play(56, 50);
        Assert.Equal(3, GManager.flag);
    }
}
