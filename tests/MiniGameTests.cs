/*
 * Plays each mini-game scene through Host commands (button, press, hold, release, wait) and the
 * Play helpers, which find objects by name and run frames until a condition holds. Most tests win
 * or lose a round, then check which end panel is shown and which scene Next or Again loads.
 * Several games freeze Time.timeScale at 0 when a round ends, and the tests use that as the end
 * signal.
 */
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
        // One short wait lets a frame run, so the timer text shows its start value of 8.
        Host.Run("wait 0.02");
        Assert.Equal("8", Find<Text>("timerTxt").text);
        Host.Run("button Uniform_1");
        Host.Run("button Uniform_2");
        Host.Run("button Uniform_3");
        Assert.True(Shown("UF_1") && Shown("UF_2") && Shown("UF_3"));
        Assert.False(Find<Button>("Uniform_1").interactable);
        // Nine seconds outlasts the 8-second timer, which stops at 0 and shows the result.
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
        // Again reloads Quest 1, so the buttons are clickable again and the fake piece is hidden.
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
        // A presses leave the counter text empty; only D counts.
        Host.Run("press A 3");
        Assert.Equal("", Find<Text>("Click_Text").text);
        // 159 presses are one short: Next appears only on the 160th, when the walker sits at (24,
        // 0).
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

public class SonsodokTests
{
    static IEnumerable<GameObject> Drops() => Engine.Shown().Where(o => o.name == "Water(Clone)");

    /// <summary>Holds A or D toward the lowest drop still above the hand, as a player would.</summary>
    static void Chase(GameObject hand)
    {
        // Only drops above y = -2.5 count. With none, x is 0 and both keys are released, and the
        // 0.1 dead zone also keeps both keys up while a drop is that close to the hand.
        var drop = Drops().Where(d => d.transform.position.y > -2.5f).OrderBy(d => d.transform.position.y).FirstOrDefault();
        float x = drop == null ? 0 : drop.transform.position.x - hand.transform.position.x;
        Input.SetKey(KeyCode.A, x < -0.1f);
        Input.SetKey(KeyCode.D, x > 0.1f);
    }

    [Fact]
    public void TenCatchesFillTheGaugeToTheClear()
    {
        // Seed 4 fixes where the drops fall, so chasing them fills the gauge within 26 s.
        Random.InitState(4);
        Host.Start("sonsodok");
        var hand = GameObject.Find("Hand");
        var second = Find<Text>("Second");
        Host.Run("wait 0.02");
        Assert.Equal("3초뒤 게임시작", second.text);
        Host.Run("wait 3.1");
        Assert.Equal("25초 남음", second.text);
        Assert.True(Until(() => { Chase(hand); return Time.timeScale == 0; }, 26));
        Assert.True(Find<Slider>("Gauge").value >= 1);
        Assert.True(Shown("GameClear") && Shown("Next"));
        Assert.False(Shown("GameOver") || second.gameObject.activeSelf);
        Host.Run("button Next");
        Assert.Equal("GotoSchool4", Engine.Scene);
    }

    [Fact]
    public void ATimedOutRoundRestartsWithAgain()
    {
        Host.Start("sonsodok");
        var hand = GameObject.Find("Hand");
        // Holding A without chasing lets the drops pass until time runs out, leaving the hand at x
        // = -8.3.
        Host.Run("hold A");
        Assert.True(Until(() => Shown("GameOver"), 30));
        Assert.Equal(0, Time.timeScale);
        Assert.Equal(-8.3f, hand.transform.position.x);
        Assert.NotEmpty(Drops());

        Host.Run("release A");
        Host.Run("button Again");
        Host.Run("wait 0.2");
        // Again clears old drops, empties the gauge and puts the hand back at (0, -3, 0).
        Assert.Empty(Drops());
        Assert.Equal(0, Find<Slider>("Gauge").value);
        Assert.Equal(new Vector3(0, -3, 0), hand.transform.position);
        var seen = new HashSet<GameObject>();
        // Each Until returns false every frame, so it runs its full 3 s while seen gathers every
        // distinct drop. Six seconds after Again should yield three or four drops, with the round
        // still running at the halfway check.
        Until(() => { seen.UnionWith(Drops()); return false; }, 3);
        Assert.False(Shown("GameOver"));
        Assert.Equal("25초 남음", Find<Text>("Second").text);
        Until(() => { seen.UnionWith(Drops()); return false; }, 3);
        Assert.InRange(seen.Count, 3, 4);
    }
}

public class GamegujoTests
{
    /// <summary>Walks right until the named NPC is in front, then stops.</summary>
    static void WalkTo(string npc)
    {
        // scanObject is what the player currently faces. Walking stops once it is the named NPC,
        // within 10 s, and a short wait lets the release take effect.
        var character = Find<Character>("Player");
        Host.Run("hold RightArrow");
        Assert.True(Until(() => character.scanObject?.name == npc, 10));
        Host.Run("release RightArrow");
        Host.Run("wait 0.04");
    }

    [Fact]
    public void WalkingJumpingAndAClickWithNoOneInFront()
    {
        Host.Start("sonsodok");
        // gamegujo is loaded straight after sonsodok with timeScale forced to 0, so walking and
        // jumping below must still work from that state.
        Time.timeScale = 0;
        Engine.Load("gamegujo");
        var player = GameObject.Find("Player").transform;
        var walk = Find<Animator>("Player");
        Host.Run("hold A");
        Host.Run("wait 1");
        // The walk parameter is 2 while moving left. A click with no NPC in front resets it to 0
        // and opens no TalkBox.
        Assert.Equal(2, walk.GetInteger("walk"));
        Assert.Equal(-3, player.position.x, 0.1);
        Host.Run("release A");
        Host.Run("click");
        Assert.Equal(0, walk.GetInteger("walk"));
        Assert.False(Shown("TalkBox"));
        Host.Run("press Space");
        Host.Run("wait 0.2");
        Assert.True(player.position.y > 0.5f);
        Host.Run("wait 2");
        Assert.Equal(0, player.position.y, 0.01);
    }

    [Fact]
    public void NpcHundredTalksThroughItsLinesToTheFirstLesson()
    {
        Host.Start("gamegujo");
        WalkTo("NPC100");
        var player = GameObject.Find("Player").transform;
        foreach (var (line, portrait) in new[] { ("처음오니? ", "Portrait6"), ("안녕?", "Portrait7"), ("같이 수업 들을까?", "Portrait8") })
        {
            Host.Run("click");
            Assert.Equal(line, Find<Text>("UITalkText").text);
            Assert.Equal(portrait, Find<Image>("portraitImg").sprite.name);
        }
        float x = player.position.x;
        // While a talk is open, holding D does not move the player.
        Host.Run("hold D");
        Host.Run("wait 0.5");
        Host.Run("release D");
        Assert.Equal(x, player.position.x);
        Assert.False(Shown("suup[0]"));
        // The click after the last line closes the talk and reveals suup[0]. Another click
        // restarts the talk from its first line, and the button still loads Quest6 afterwards.
        Host.Run("click");
        Assert.False(Shown("TalkBox"));
        Assert.True(Shown("suup[0]"));
        Host.Run("click");
        Assert.Equal("처음오니? ", Find<Text>("UITalkText").text);
        Host.Run("click");
        Host.Run("click");
        Host.Run("click");
        Host.Run("button suup[0]");
        Assert.Equal("Quest6", Engine.Scene);
    }

    [Theory]
    [InlineData("NPC1000", "suup[1]", "Quest 7")]
    [InlineData("NPC3000", null, null)]
    public void OtherNpcsUnlockTheirLesson(string npc, string button, string scene)
    {
        Host.Start("gamegujo");
        WalkTo(npc);
        // Four clicks run through the talk and close it. NPC3000 unlocks no button, while NPC1000
        // unlocks suup[1] but not suup[0].
        for (int i = 0; i < 4; i++)
            Host.Run("click");
        Assert.False(Shown("TalkBox") || Shown("suup[0]"));
        if (button == null)
        {
            Assert.False(Shown("suup[1]"));
            return;
        }
        Host.Run($"button {button}");
        Assert.Equal(scene, Engine.Scene);
    }

    [Fact]
    public void TheBackgroundScrolls()
    {
        Host.Start("gamegujo");
        Host.Run("wait 7.3");
        var offset = Find<Renderer>("Background").materials[0].GetTextureOffset("_MainTex");
        // Offset x wraps Time.time * 0.1 into [0, 0.5), and y is x - 5. At Time.time 7.3, 0.73
        // wraps to 0.23 and y is -4.77.
        float expected = Mathf.Repeat(Time.time * 0.1f, 0.5f);
        Assert.Equal(expected, offset.x, 0.0001);
        Assert.Equal(expected - 5, offset.y, 0.0001);
    }
}

public class Quest6Tests
{
    /// <summary>
    /// Colors are compared exactly. The tests treat white as the phase where Space must be up, and
    /// yellow and red as phases where it must be held.
    /// </summary>
    static bool Watcher(Color color) => Find<SpriteRenderer>("Watcher").color.Equals(color);

    [Fact]
    public void HoldingSpaceThroughYellowAndRedWinsTheRound()
    {
        Host.Start("Quest6");
        Host.Run("wait 0.02");
        Assert.Equal("3초 뒤 시작", Find<Text>("Timer").text);
        Assert.True(Until(() =>
        {
            // Holding Space whenever the watcher is not white, and releasing it at white, wins
            // within 60 s.
            Input.SetKey(KeyCode.Space, !Watcher(Color.white));
            return Time.timeScale == 0;
        }, 60));
        Assert.True(Shown("GameClear") && Shown("Next"));
        Assert.False(Shown("GameOver"));
        Host.Run("button Next");
        Assert.Equal("GotoSchool5", Engine.Scene);
    }

    [Fact]
    public void TheRedCheckRunsOncePerRedPhase()
    {
        Host.Start("Quest6");
        Assert.True(Until(() => Watcher(Color.yellow), 7));
        // Space is held from yellow into red, then released 0.5 s into red. No GameOver follows,
        // so red is checked once per phase, and the watcher returns to white.
        Host.Run("hold Space");
        Assert.True(Until(() => Watcher(Color.red), 2));
        Host.Run("wait 0.5");
        Host.Run("release Space");
        Host.Run("wait 2.6");
        Assert.False(Shown("GameOver"));
        Assert.True(Watcher(Color.white));
    }

    [Fact]
    public void SpaceUpAtRedEndsTheRoundAndAgainStartsANewOne()
    {
        Host.Start("Quest6");
        var player = Find<Player>("Player");
        Assert.True(Until(() => Shown("GameOver"), 10));
        Assert.True(Watcher(Color.red));
        Assert.Equal(0, Time.timeScale);
        float slep = player.slep;
        Host.Run("wait 2");
        Assert.Equal(slep, player.slep);

        Host.Run("button Again");
        Assert.False(Shown("GameOver"));
        // Again restores slep to .002 and the countdown text. After 3.1 s the text is empty, slep
        // is above .1, and yellow comes back.
        Assert.Equal(.002f, player.slep);
        Assert.Equal("3초 뒤 시작", Find<Text>("Timer").text);
        Host.Run("wait 3.1");
        Assert.Equal("", Find<Text>("Timer").text);
        Assert.True(player.slep > .1f);
        Assert.True(Until(() => Watcher(Color.yellow), 4));
    }

    [Fact]
    public void AnEmptyGaugeEndsTheRound()
    {
        Host.Start("Quest6");
        // Holding Space from the start drains slep to 0 or below while the watcher is still white.
        Host.Run("hold Space");
        Assert.True(Until(() => Shown("GameOver"), 5));
        Assert.True(Find<Player>("Player").slep <= 0);
        Assert.True(Watcher(Color.white));
    }
}

public class Quest7Tests
{
    /// <summary>
    /// Indexed by Shape: shape 0 needs LeftArrow, 1 RightArrow, 2 UpArrow and 3 DownArrow.
    /// </summary>
    static readonly KeyCode[] Keys = { KeyCode.LeftArrow, KeyCode.RightArrow, KeyCode.UpArrow, KeyCode.DownArrow };

    static List<Chang> Pieces() => Engine.Shown().Select(o => o.GetComponent<Chang>()).Where(c => c != null).ToList();

    static void Start()
    {
        // Seed 7 fixes the layout the tests expect: 23 pieces from (-5, 2) to (4, -2.8), no two
        // neighbours sharing a shape, and a shape-0 piece after the first.
        Random.InitState(7);
        Host.Start("Quest 7");
        Host.Run("wait 0.02");
    }

    [Fact]
    public void TheRightKeysClearAllPiecesToTheClear()
    {
        Start();
        var pieces = Pieces();
        Assert.Equal(23, pieces.Count);
        Assert.All(pieces.Zip(pieces.Skip(1)), p => Assert.NotEqual(p.First.Shape, p.Second.Shape));
        Assert.Equal("(-5.00, 2.00)", ((Vector2)pieces[0].transform.position).ToString());
        Assert.Equal("(4.00, -2.80)", ((Vector2)pieces[22].transform.position).ToString());
        Assert.Contains(pieces.Skip(1), p => p.Shape == 0);
        var time = Find<Time_Limit>("V");
        foreach (var piece in pieces)
        {
            // Pieces are cleared in listed order, and each right key hides its piece. After the
            // last one, GameClear shows with the clock stopped near 29 s.
            Host.Run($"press {Keys[piece.Shape]}");
            Assert.False(piece.gameObject.activeSelf);
        }
        Assert.True(Shown("GameClear"));
        Assert.False(Shown("GameOver"));
        Assert.Equal(0, Time.timeScale);
        Assert.InRange(time.LimitTime, 29, 29.1);
        Host.Run("wait 2");
        Assert.Equal("시간 : 29", Find<Text>("text_Timer").text);
    }

    [Fact]
    public void AWrongLeftCostsASecondAndOtherWrongKeysNothing()
    {
        Start();
        var time = Find<Time_Limit>("V");
        var piece = Pieces().First();
        // The first piece must not be shape 0, or LeftArrow would be its right key.
        Assert.NotEqual(0, piece.Shape);
        float before = time.LimitTime;
        // Shape % 3 + 1 maps 1 to 2, 2 to 3 and 3 to 1, giving a wrong key other than LeftArrow.
        // It costs only the 0.04 s the press takes, while a wrong LeftArrow costs a further
        // second, 1.08 s in all.
        Host.Run($"press {Keys[piece.Shape % 3 + 1]}");
        Assert.Equal(before - 0.04f, time.LimitTime, 0.001);
        Host.Run("press LeftArrow");
        Assert.Equal(before - 1.08f, time.LimitTime, 0.001);
        Assert.True(piece.gameObject.activeSelf);
    }

    [Fact]
    public void TheClockRunningOutEndsTheGame()
    {
        Start();
        // The game ends between 29 s and 30.1 s, after which the right key no longer clears a
        // piece.
        Host.Run("wait 29");
        Assert.False(Shown("GameOver"));
        Host.Run("wait 1.1");
        Assert.True(Shown("GameOver"));
        var piece = Pieces().First();
        Host.Run($"press {Keys[piece.Shape]}");
        Assert.True(piece.gameObject.activeSelf);
        Assert.False(Shown("GameClear"));
    }
}
