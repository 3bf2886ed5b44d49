using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Play;

public class Quest1Tests
{
    [Fact]
    public void TheThreeRealPiecesPassAndNextLoadsTheRun()
    {
        Host.Start("Quest 1");
        Host.Run("wait 0.02");
        Assert.Equal("8", Find<Text>("timerTxt").text);
        Host.Run("button Uniform_1");
        Host.Run("button Uniform_2");
        Host.Run("button Uniform_3");
        Assert.True(Shown("UF_1") && Shown("UF_2") && Shown("UF_3"));
        Assert.False(Find<Button>("Uniform_1").interactable);
        Host.Run("wait 9");
        Assert.Equal("0", Find<Text>("timerTxt").text);
        Assert.True(Shown("Check_Text_1"));
        Assert.False(Shown("Check_Text_2") || Shown("Again"));
        Host.Run("button Next");
        Assert.Equal("GotoSchool2", Engine.Scene);
    }

    [Fact]
    public void AFakePickFailsAndAgainStartsAFreshRound()
    {
        Host.Start("Quest 1");
        Host.Run("button Uniform_1");
        Host.Run("button Uniform_2");
        Host.Run("button Uniform_3");
        Host.Run("button Fake_2");
        Assert.True(Shown("FK_2"));
        Host.Run("wait 9");
        Assert.True(Shown("Check_Text_2"));
        Assert.False(Shown("Check_Text_1") || Shown("Next"));
        Host.Run("button Again");
        Assert.Equal("Quest 1", Engine.Scene);
        Assert.True(Find<Button>("Fake_2").interactable);
        Assert.False(Shown("FK_2"));
    }
}

public class Quest2Tests
{
    [Fact]
    public void MashingDClimbsTheHillAndShowsNext()
    {
        Host.Start("Quest 2");
        var walker = GameObject.Find("Walker");
        Host.Run("press A 3");
        Assert.Equal("", Find<Text>("Click_Text").text);
        Host.Run("press D 159");
        Assert.False(Shown("Next"));
        Assert.Equal(7, walker.GetComponent<Rigidbody2D>().gravityScale);
        Host.Run("press D");
        Assert.Equal("등교중:160", Find<Text>("Click_Text").text);
        Assert.Equal(24, walker.transform.position.x, 0.01);
        Assert.Equal(0, walker.transform.position.y, 0.01);
        Host.Run("button Next");
        Assert.Equal("GotoSchool3", Engine.Scene);
    }
}
