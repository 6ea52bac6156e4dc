/*
 * These xUnit tests drive the MyTween overlay through the stub engine. Each test resets the shared
 * static state, shows the overlay, and steps frames with MonoBehaviour.Frame. It then checks what
 * GUI and AndroidJavaObject recorded, so each assertion comes after the frame whose effect it
 * checks.
 */
using System;
using System.Reflection;
using UnityEngine;
using Xunit;

public class MyTweenTests
{
    public MyTweenTests()
    {
        // A new game each test.
        MonoBehaviour.all.Clear();
        // Clears the private static instance so get_tw builds a new overlay instead of returning
        // the one an earlier test made.
        typeof(MyTween).GetField("tw", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
        AndroidJavaObject.calls.Clear();
    }

    static MyTween Shown()
    {
        MyTween tw = MyTween.get_tw();
        tw.sse();
        MonoBehaviour.Frame();
        MonoBehaviour.Frame();
        return tw;
    }

    [Fact]
    public void GetTwMakesOneOverlayKeptAcrossScenes()
    {
        MyTween tw = MyTween.get_tw();
        Assert.Same(tw, MyTween.get_tw());
        Assert.Equal("MyTT", tw.gameObject.name);
        Assert.True(tw.gameObject.kept);
    }

    [Fact]
    public void HiddenButtonIsNotDrawn()
    {
        Shown().hhe();
        MonoBehaviour.Frame();
        Assert.Null(GUI.drawn);
    }

    [Fact]
    public void NothingIsDrawnUntilTheImageHasLoaded()
    {
        MyTween.get_tw().sse();
        MonoBehaviour.Frame();
        Assert.Null(GUI.drawn);
        MonoBehaviour.Frame();
        Assert.NotNull(GUI.drawn);
    }

    [Fact]
    public void ButtonIsScaledToTheScreenEveryFrame()
    {
        (Screen.width, Screen.height) = (1280, 720);
        Shown();
        // The button is laid out for 1920x1080 and scaled to the screen: at 1280 wide the factor
        // is 2/3, so 105, 879 and 69 become 70, 586 and 46.
        Assert.Equal(new Rect(70, 586, 197 * 1280 / 1920f, 46), GUI.drawn);
        (Screen.width, Screen.height) = (1920, 1080);
        MonoBehaviour.Frame();
        Assert.Equal(new Rect(105, 879, 197, 69), GUI.drawn);
    }

    [Fact]
    public void OnlyAClickOnTheButtonCallsTheAndroidExit()
    {
        Shown();
        // At 1920x1080 the button spans x 105 to 302, so x 50 misses it and x 200 hits it.
        GUI.click = (50, 900);
        MonoBehaviour.Frame();
        Assert.Empty(AndroidJavaObject.calls);
        GUI.click = (200, 900);
        MonoBehaviour.Frame();
        Assert.Equal(new[] { "com.gameplugin.PString.ee" }, AndroidJavaObject.calls);
    }

    [Fact]
    public void AddCParsesItsCount()
    {
        MyTween.get_tw().addC("3");
        Assert.Throws<FormatException>(() => MyTween.get_tw().addC("three"));
    }
}
