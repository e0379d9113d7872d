/*
 * Drives a Scene one frame at a time with key lines and checks the bar fill amounts and object
 * states that result, with only one minigame enabled per test.
 */
using System;
using Xunit;

public class MinigameTests
{
    [Fact]
    public void Minigame1TapsFillTheBarAndItStaysFull()
    {
        Scene scene = new Scene(1);
        for (int tap = 1; tap <= 7; tap++)
        {
            scene.Frame("down");
            scene.Frame("up");
            // The bar reads exactly 1 only after the seventh tap.
            Assert.Equal(tap == 7, scene.m1_mainbar.fillAmount == 1);
        }
        // 120 idle frames leave bar 1 full, and bar 2, unused by minigame 1, stays at its initial
        // 1.
        for (int frame = 0; frame < 120; frame++)
        {
            scene.Frame("");
        }
        Assert.Equal(1f, scene.m1_mainbar.fillAmount);
        Assert.Equal(1f, scene.m2_mainbar.fillAmount);
    }

    [Fact]
    public void Minigame1DrainsOnlyWhileSpaceIsUpAndStopsAtZero()
    {
        Scene scene = new Scene(1);
        scene.Frame("down");
        scene.Frame("");
        scene.Frame("");
        Assert.Equal(1f / 6, scene.m1_mainbar.fillAmount, 4);
        scene.Frame("up");
        // The two idle frames keep 1/6, while the release frame takes off 1/300.
        Assert.Equal(1f / 6 - 1f / 300, scene.m1_mainbar.fillAmount, 4);
        for (int frame = 0; frame < 120; frame++)
        {
            scene.Frame("");
        }
        // Draining stops at 0 because the stub's fillAmount clamps.
        Assert.Equal(0f, scene.m1_mainbar.fillAmount);
        scene.Frame("down");
        Assert.Equal(1f / 6, scene.m1_mainbar.fillAmount, 4);
    }

    [Fact]
    public void Minigame2HitsInTheMiddleToggleEyesRevealImagesAndEndTheScene()
    {
        Scene scene = new Scene(2);
        scene.Frame("");
        scene.Frame("down");
        Assert.False(scene.eyes.activeSelf);
        scene.Frame("");
        // Each hit toggles the eyes, every second hit reveals one more image up to six, and the
        // fourteenth hit turns Event_Scene_1 off.
        for (int hit = 1; hit <= 14; hit++)
        {
            scene.Frame("down");
            Assert.Equal(hit % 2 == 1, scene.eyes.activeSelf);
            int shown = Math.Min(hit / 2, 6);
            Assert.All(scene.images, (image, i) => Assert.Equal(i < shown, image.activeSelf));
            Assert.Equal(hit < 14, scene.Event_Scene_1.activeSelf);
            for (int frame = 0; frame < 5; frame++)
            {
                // The down one frame after a hit isn't counted, as the next hit's eye and image
                // checks show.
                scene.Frame(frame == 0 ? "down" : "");
            }
        }
        Assert.Equal(1f / 3, scene.m2_mainbar.fillAmount, 4);
    }
}
