// The scenes, built as a Unity scene file holds them: objects, their components, field values and button wiring.
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public static class Scenes
{
    public static void Register()
    {
        Add("GotoSchool", GotoSchool);
        Add("GotoSchool2", GotoSchool2);
        Add("GotoSchool3", GotoSchool3);
        Add("GotoSchool4", GotoSchool4);
        Add("GotoSchool5", GotoSchool5);
        Add("Quest 1", Quest1);
        Add("Quest 2", Quest2);
        Add("sonsodok", Sonsodok);
        Add("gamegujo", Gamegujo);
        Add("Quest6", Quest6);
        Add("Quest 7", Quest7);
    }

    static void Add(string name, Action build) => Engine.Scenes[name] = () =>
    {
        Console.WriteLine($"-- scene \"{name}\"");
        build();
    };

    static void GotoSchool()
    {
        var speech = Add<FirstSpeeh>("FirstSpeeh");
        (speech.FirstText, speech.PortraitImg, speech.sprites) = Dialogue(2);
        speech.gyobok = Button("gyobok", Changes().GotoQuest1);
        Add<SoundManager>("SoundManager");
    }

    static void GotoSchool2()
    {
        var speech = Add<ScecondSpeeh>("ScecondSpeeh");
        (speech.SecondText, speech.PortraitImg, speech.sprites) = Dialogue(2);
        speech.unduck = Button("unduck", Changes().GotoQuest2);
    }

    static void GotoSchool3()
    {
        var speech = Add<ThreeSpeeh>("ThreeSpeeh");
        (speech.ThreeText, speech.PortraitImg, speech.sprites) = Dialogue(2);
        speech.unduck = Button("unduck", Changes().GotoQuest3);
    }

    static void GotoSchool4()
    {
        var speech = Add<FourSpeech>("FourSpeech");
        (speech.FourText, speech.PortraitImg, speech.sprites) = Dialogue(3);
        speech.unduck = Button("unduck", Changes().GotoSchool);
    }

    static void GotoSchool5()
    {
        var speech = Add<FiveSpeech>("FiveSpeech");
        (speech.ThreeText, speech.PortraitImg, speech.sprites) = Dialogue(2);
        speech.Black = Add<Image>("Black", false);
        speech.Thank = Add<Text>("Thank", false);
    }

    static void Quest1()
    {
        var uniform = Add<Uniform>("Uniform");
        var fake = Add<Fake>("Fake");
        var timers = Add<Timers>("Timers");
        timers.Uniform_1 = uniform.Uniform_1 = Button("Uniform_1", uniform.Uniform1, true);
        timers.Uniform_2 = uniform.Uniform_2 = Button("Uniform_2", uniform.Uniform2, true);
        timers.Uniform_3 = uniform.Uniform_3 = Button("Uniform_3", uniform.Uniform3, true);
        timers.Fake_1 = fake.Fake_1 = Button("Fake_1", fake.Fake1, true);
        timers.Fake_2 = fake.Fake_2 = Button("Fake_2", fake.Fake2, true);
        (uniform.UF_1, uniform.UF_2, uniform.UF_3) = (Obj("UF_1", false), Obj("UF_2", false), Obj("UF_3", false));
        (fake.FK_1, fake.FK_2) = (Obj("FK_1", false), Obj("FK_2", false));
        timers.timerTxt = Add<Text>("timerTxt");
        (timers.Check_Text_1, timers.Check_Text_2) = (Obj("Check_Text_1", false), Obj("Check_Text_2", false));
        var changes = Changes();
        timers.Next = Button("Next", changes.GotoScecondSpeech);
        timers.Again = Button("Again", changes.GotoQuest1);
    }

    static void Quest2()
    {
        Box("Ground", new Vector2(10, -1), new Vector2(40, 1));
        var walker = Add<MoveController>("Walker");
        walker.gameObject.AddComponent<Rigidbody2D>();
        walker.gameObject.AddComponent<BoxCollider2D>();
        walker.Click_Text = Add<Text>("Click_Text");
        walker.Next = Button("Next", Changes().GotoThreedSpeech);
    }

    static void Sonsodok()
    {
        var hand = Box("Hand", new Vector2(0, -3), new Vector2(1.5f, 0.4f), "Hand").gameObject.AddComponent<movehand>();
        hand.Speed = 8;
        Box("Floor", new Vector2(0, -5.5f), new Vector2(20, 1), "Endline");
        var water = GameObject.Prefab("Water");
        water.AddComponent<Rigidbody2D>();
        water.AddComponent<BoxCollider2D>().size = new Vector2(0.3f, 0.3f);
        water.AddComponent<Water>();
        var spawn = Add<waterspawn>("WaterSpawn");
        (spawn.water, spawn.delay) = (water, 1);
        var gauge = Add<Gauge>("Gauge");
        gauge.gauge = gauge.gameObject.AddComponent<Slider>();

        var gameover = Obj("GameOver", false);
        var restart = gameover.AddComponent<Restart>();
        (restart.gauge, restart.RestartButton) = (gauge.gameObject, gameover);
        restart.del = spawn.del = Box("Del", new Vector2(0, 1), new Vector2(20, 13), "Endline", false).gameObject;
        hand.restart = spawn.restart = gameover;

        var timer = Add<Timer>("Timer");
        typeof(Timer).GetField("gauge", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(timer, gauge);
        (timer.gameover, timer.gameclear) = (gameover, Obj("GameClear", false));
        timer.Again = Button("Again", restart.Reroad, true, gameover);
        timer.Next = Button("Next", Changes().GotoFourSpeech);
        timer.second = Add<Text>("Second").gameObject;
    }

    static void Gamegujo()
    {
        Box("Floor", new Vector2(10, -1), new Vector2(40, 1), "Ground");
        var player = Box("Player", Vector2.zero, new Vector2(1, 1)).gameObject;
        player.AddComponent<Rigidbody2D>();
        player.AddComponent<Animator>();
        var character = player.AddComponent<Character>();
        (character.character, character.Speed, character.Jumppower) = (player, 3, 6);
        var manager = player.AddComponent<GameManager>();
        manager.talkManager = Add<TalkManager>("TalkManager");
        manager.talkManager.portraitArr = Sprites("Portrait", 12);
        manager.TalkBox = Obj("TalkBox", false);
        manager.UITalkText = Add<Text>("UITalkText", true, manager.TalkBox);
        manager.portraitImg = Add<Image>("portraitImg", true, manager.TalkBox);
        foreach (var (id, x) in new[] { (100, 3), (1000, 6), (2000, 9), (3000, 12) })
        {
            var npc = Box($"NPC{id}", new Vector2(x, 0), new Vector2(1, 1)).gameObject.AddComponent<ObjData>();
            (npc.id, npc.isNpc, npc.gameObject.layer) = (id, true, LayerMask.NameToLayer("Object"));
        }
        var changes = Changes();
        manager.suup = new[] { Button("suup[0]", changes.GotoQuest6), Button("suup[1]", changes.GotoQuest7) };
        Add<BackGoundSc>("Background").gameObject.AddComponent<Renderer>();
    }

    static void Quest6()
    {
        var watcher = Add<SpriteRenderer>("Watcher").gameObject;
        var enemy = watcher.AddComponent<Enemy>();
        var player = Add<Player>("Player");
        (player.sleepsp, player.slep, player.slapup, player.slapdown) = (Sprites("Sleep", 2), .002f, .1f, .01f);
        player.playerreal = Add<SpriteRenderer>("PlayerReal").gameObject;
        player.SlepGauge = Add<Slider>("SlepGauge").gameObject;
        var help = Add<GameHelp>("GameHelp");
        player.GameManager = help.gameObject;
        (help.Player, help.GameOver, help.GameClear) = (player.gameObject, Obj("GameOver", false), Obj("GameClear", false));
        help.timer = Add<Text>("Timer").gameObject;
        help.Next = Button("Next", Changes().GotoFiveSpeech);
        var buttons = Add<Buttons>("Again", true, help.GameOver);
        (buttons.GameOver, buttons.gamemanager, buttons.Enemy, buttons.Player) = (help.GameOver, help.gameObject, watcher, player.gameObject);
        help.Again = buttons.gameObject.AddComponent<Button>();
        help.Again.onClick.AddListener(buttons.Restart);
        (enemy.enemy, enemy.player, enemy.restart, enemy.gameover) = (watcher, player.gameObject, help.gameObject, help.GameOver);
    }

    static void Quest7()
    {
        var v = Obj("V");
        var spawner = v.AddComponent<ChangSprite>();
        v.AddComponent<GameManage>();
        var limit = v.AddComponent<Time_Limit>();
        (spawner.Left, spawner.Right, spawner.Up, spawner.Down) = (Arrow("Left", v), Arrow("Right", v), Arrow("Up", v), Arrow("Down", v));
        (limit.text_Timer, limit.LimitTime) = (Add<Text>("text_Timer"), 30);
        (limit.GameOver, limit.GameClear) = (Obj("GameOver", false), Obj("GameClear", false));
    }

    static GameObject Arrow(string name, GameObject v)
    {
        var prefab = GameObject.Prefab(name);
        prefab.AddComponent<SpriteRenderer>().sprite = new Sprite(name);
        prefab.AddComponent<Chang>().V = v;
        return prefab;
    }

    static BoxCollider2D Box(string name, Vector2 position, Vector2 size, string tag = "Untagged", bool shown = true)
    {
        var box = Add<BoxCollider2D>(name, shown);
        (box.size, box.gameObject.tag, box.transform.position) = (size, tag, position);
        return box;
    }

    static Sprite[] Sprites(string name, int count) => Enumerable.Range(0, count).Select(i => new Sprite($"{name}{i}")).ToArray();

    static (Text, Image, Sprite[]) Dialogue(int portraits) =>
        (Add<Text>("Text"), Add<Image>("PortraitImg"), Sprites("Portrait", portraits));

    static GameObject Obj(string name, bool shown = true, GameObject parent = null)
    {
        var obj = new GameObject(name);
        obj.SetActive(shown);
        obj.transform.SetParent(parent?.transform);
        return obj;
    }

    static T Add<T>(string name, bool shown = true, GameObject parent = null) where T : Component, new() =>
        Obj(name, shown, parent).AddComponent<T>();

    static Button Button(string name, UnityAction onClick, bool shown = false, GameObject parent = null)
    {
        var button = Add<Button>(name, shown, parent);
        button.onClick.AddListener(onClick);
        return button;
    }

    static ChangeScenes Changes() => Add<ChangeScenes>("ChangeScenes");
}
