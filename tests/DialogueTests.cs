/*
 * Drives the dialogue scenes and the sound manager through Host commands. Each dialogue case loads
 * a scene and clicks once per expected portrait, then checks the first and last lines, the hidden
 * text box and the button that loads the next scene. The sound cases check clip timing and that
 * one SoundManager survives a scene reload.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Play;


public class DialogueTests
{
    [Theory]
    [InlineData("GotoSchool", "쿨....쿨.....Zzzz....", "어서 준비를 하지 않으면 지각해버린다구?", "011100011000", "gyobok", "Quest 1")]
    [InlineData("GotoSchool2", "[우당탕탕-]", "엄청 높아!!", "01101000000000", "unduck", "Quest 2")]
    [InlineData("GotoSchool3", "ㅎ...ㅓ...억.... 헉.... 얏다....!! 드디어 도착했어", "손소독제가 여러 갈래로 뿜어져 나왔다.", "00010000", "unduck", "sonsodok")]
    [InlineData("GotoSchool4", "1학년 층은 2층이다. 서둘러 계단을 올라가 교실에 도착했다.", "점점 눈이 감겨온다...", "00001000002002000", "unduck", "gamegujo")]
    [InlineData("GotoSchool5", "휴 무사히 수업을 마쳤다 ", "앞으로도 열심히 다녀서 취업을 목표로 삼는거야!", "000010", null, null)]
    public void ClickingThroughShowsEachLineWithItsPortraitThenTheButton(string scene, string first, string last, string portraits, string button, string next)
    {
        Host.Start(scene);
        var text = Find<Text>("Text");
        var portrait = Find<Image>("PortraitImg");
        // Each character of portraits is one click plus the portrait digit expected after it, so
        // "00010000" means eight clicks. Select is lazy, so the clicks actually run, in order,
        // when ToList enumerates it.
        var lines = portraits.Select(p =>
        {
            Host.Run("click");
            Assert.Equal($"Portrait{p}", portrait.sprite.name);
            return text.text;
        }).ToList();

        Assert.Equal(first, lines[0]);
        Assert.Equal(last, lines[^1]);
        Assert.False(text.gameObject.activeSelf);
        // A null button marks the last scene, which ends on the Black and Thank objects instead.
        if (button == null)
        {
            Assert.NotNull(GameObject.Find("Black"));
            Assert.NotNull(GameObject.Find("Thank"));
            return;
        }
        Assert.Null(GameObject.Find(button));
        Host.Run("click");
        Host.Run($"button {button}");
        Assert.Equal(next, Engine.Scene);
    }

    [Fact]
    public void SoundPlaysForTheClipsLength()
    {
        Host.Start("GotoSchool");
        // With a 0.5 s clip, the Sound object is still playing at 0.4 s and is gone by 0.6 s.
        var clip = new AudioClip { length = 0.5f };
        SoundManager.instance.SFXPlay("click", clip);
        Host.Run("wait 0.4");
        var sound = Find<AudioSource>("Sound");
        Assert.True(sound.isPlaying);
        Assert.Same(clip, sound.clip);
        Host.Run("wait 0.2");
        Assert.Null(GameObject.Find("Sound"));
    }

    [Fact]
    public void SoundManagerOutlivesASceneLoadAndASecondOneGoes()
    {
        Host.Start("GotoSchool");
        var first = SoundManager.instance;
        Host.Run("wait 0.1");
        Host.Start("GotoSchool");
        Host.Run("wait 0.1");
        Assert.Same(first, SoundManager.instance);
        Assert.Equal(new[] { first.gameObject }, Engine.Shown().Where(o => o.name == "SoundManager"));
    }
}
