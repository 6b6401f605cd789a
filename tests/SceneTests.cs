/*
 * Runs the example program on scripted commands and checks what it prints: the screen lines that
 * Show writes, the recorded GUI pass, the cubes and the scripts' static fields. Each test goes
 * through Play, which resets the statics that outlive a scene rebuild and sends Console output to
 * a string. Several tests split that output on "sity:". That is the first line each show prints
 * for a text object, so every later piece holds one screen and the first piece holds what was
 * printed before the first show.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The engine's state is static: the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class SceneTests
{
    // Runs the example on the commands, as a fresh start would, and returns what it printed.
    static string Play(params string[] commands)
    {
        // Engine.Load rebuilds the scene but leaves these statics as they were, so each run starts
        // them from fixed values. Without the reset, quit would stay set after
        // QuitStopsTheExample.
        TuoDong.weiduGlobal = 34.15f;
        TuoDong.chiweiGlobal = 23.27f;
        duiHua.duiHuaInt = 1;
        Engine.quit = false;
        var output = new StringWriter();
        // Everything that Show, print and the command loop write lands in this writer; nothing
        // here restores the old output.
        Console.SetOut(output);
        Program.Run(new StringReader(string.Join("\n", commands)));
        return output.ToString();
    }

    /// <summary>
    /// Keeps only Show's renderer lines, which come in scene order, so the cubes appear in the
    /// order they were placed.
    /// </summary>
    static string[] Cubes(string output) =>
        output.Split('\n').Where(line => line.StartsWith("cube at ")).ToArray();

    /// <summary>
    /// Colours print at two decimals: yellow's 0.92156863 and 0.015686275 show as 0.92 and 0.02.
    /// Prefab is the grey that BuildScene gives the prefab.
    /// </summary>
    const string Yellow = "RGBA(1, 0.92, 0.02, 1)", White = "RGBA(1, 1, 1, 1)", Prefab = "RGBA(0.5, 0.5, 0.5, 1)";
    /// <summary>
    /// Opens the building window, types 3, 2, 2 and 1 into its first four fields and confirms.
    /// </summary>
    static readonly string[] MyBuilding = { "button 建造我的建筑", "type 1 3", "type 2 2", "type 3 2", "type 4 1", "button 确定" };

    [Fact]
    public void SceneStartsWithItsLayout()
    {
        // The insets at -512, -384 are minus half of Screen's 1024 by 768.
        var screen = Play("show");
        foreach (var line in new[] {
            "quality: 3", "sity: \"\" at (-50, 334)", "date: \"\" at (0, 334)", "timers: \"\" at (50, 334)",
            "npcName: \"\" at (-322, -307)", "duiHua: \"\" at (-272, -334)", "Tishi: \"\" at (-250, -299)",
            "duihuaKuang: hidden at (-512, -384", "duiTouX: hidden at (-512, -384",
            "Timer1: shown at (-150, -314", "timer2: shown at (-144, -307" })
            Assert.Contains(line, screen);
        foreach (var label in new[] { "建造我的建筑", "建造周圍建筑", "重置建筑", "城市設置", "操作說明", "退出場景", "夏至", "冬至", "春秋分" })
            Assert.Contains("button " + label + "\n", screen);
    }

    [Fact]
    public void MyBuildingMarksMyHomeWhite()
    {
        var output = Play(MyBuilding.Append("show").ToArray());
        // Those four counts give six cubes in two columns 18 apart on x, each three high in steps
        // of 3 on y, matching the prefab's 18 by 3 scale. Only the cube at (0, 3, 0) is white.
        Assert.Equal(new[] {
            $"cube at (0, 0, 0) {Yellow}", $"cube at (0, 3, 0) {White}", $"cube at (0, 6, 0) {Yellow}",
            $"cube at (18, 0, 0) {Yellow}", $"cube at (18, 3, 0) {Yellow}", $"cube at (18, 6, 0) {Yellow}" }, Cubes(output));
        Assert.DoesNotContain("window", output);
    }

    [Fact]
    public void MyBuildingCountsThatAreEmptyOrNoNumber()
    {
        // Field 1 alone builds its count. Field 3 alone builds nothing, and so does field 1
        // holding text that parseInt turns into 0.
        Assert.Equal(2, Cubes(Play("button 建造我的建筑", "type 1 2", "button 确定", "show")).Length);
        Assert.Empty(Cubes(Play("button 建造我的建筑", "type 3 2", "button 确定", "show")));
        Assert.Empty(Cubes(Play("button 建造我的建筑", "type 1 three", "type 3 2", "button 确定", "show")));
        var cancelled = Play("button 建造我的建筑", "type 1 2", "button 取消", "show");
        Assert.Empty(Cubes(cancelled));
        Assert.DoesNotContain("window", cancelled);
    }

    [Fact]
    public void SurroundingBuildingCountsMyUnits()
    {
        var output = Play(MyBuilding.Concat(new[] {
            "button 建造周圍建筑", "type 1 2", "type 2 10", "type 6 1", "button 确定", "button 建造周圍建筑", "show" }).ToArray());
        // Skip(6) drops MyBuilding's cubes. The last show, after the window is reopened, has
        // fields 1 and 2 emptied while field 6 still holds 1.
        Assert.Equal(new[] { $"cube at (46, 0, 0) {Prefab}", $"cube at (46, 3, 0) {Prefab}" }, Cubes(output).Skip(6));
        Assert.Contains("field 1: \n", output);
        Assert.Contains("field 2: \n", output);
        Assert.Contains("field 6: 1\n", output);
    }

    [Fact]
    public void SurroundingBuildingDirectionsAndCancel()
    {
        string[] Surrounding(params string[] typed) =>
            Cubes(Play(new[] { "button 建造周圍建筑", "type 1 1" }.Concat(typed).Concat(new[] { "button 确定", "show" }).ToArray()));
        // Field 3 places along negative z, field 5 along positive z and field 4 along negative x;
        // field 6 at 2 gives two cubes 18 apart.
        Assert.Equal(new[] { $"cube at (0, 0, -17) {Prefab}" }, Surrounding("type 3 5"));
        Assert.Equal(new[] { $"cube at (0, 0, 17) {Prefab}" }, Surrounding("type 5 5"));
        Assert.Equal(new[] { $"cube at (-43, 0, 0) {Prefab}", $"cube at (-25, 0, 0) {Prefab}" }, Surrounding("type 4 7", "type 6 2"));
        // Cancelling clears field 6 as well as field 1, as the reopened window shows.
        var cancelled = Play("button 建造周圍建筑", "type 1 1", "type 6 2", "button 取消", "button 建造周圍建筑", "show");
        Assert.Empty(Cubes(cancelled));
        Assert.Contains("field 6: \n", cancelled);
        Assert.DoesNotContain("field 1: 1", cancelled);
    }

    [Fact]
    public void ResetRebuildsTheSceneAndKeepsTheStatics()
    {
        var output = Play(MyBuilding.Concat(new[] {
            "button 城市設置", "button 北京", "button 冬至", "button 建造周圍建筑", "type 6 3", "button 重置建筑", "show" }).ToArray());
        // The text from the last sity: line on is the screen shown after the reset frame.
        var screen = output.Substring(output.LastIndexOf("sity:"));
        Assert.Empty(Cubes(screen));
        Assert.DoesNotContain("window", screen);
        Assert.Contains("sity: \"\" at (-50, 334)", screen);
        Assert.Contains("date: \"\" at (0, 334)", screen);
        // The city and date chosen before the reset still hold.
        Assert.Equal(39.57f, TuoDong.weiduGlobal);
        Assert.Equal(-23.27f, TuoDong.chiweiGlobal);
    }

    [Fact]
    public void CitySetsTheLatitude()
    {
        var output = Play("button 城市設置", "show", "button 哈尔濱", "button 确定", "show");
        // Counts the buttons drawn from the city window's title up to the instructions button.
        var window = output.Split('\n').SkipWhile(line => line != "window 城市設置").TakeWhile(line => line != "button 操作說明");
        Assert.Equal(31, window.Count(line => line.StartsWith("button ")));
        Assert.Contains("sity: \"哈尔濱\"", output);
        Assert.Equal(45.75f, TuoDong.weiduGlobal);
        Assert.DoesNotContain("window", output.Substring(output.LastIndexOf("sity:")));
        // Cancelling after picking a city keeps the latitude that city set.
        Play("button 城市設置", "button 北京", "button 取消");
        Assert.Equal(39.57f, TuoDong.weiduGlobal);
    }

    [Fact]
    public void DatesSetTheDeclination()
    {
        Assert.Contains("date: \"冬至日\"", Play("button 冬至", "show"));
        Assert.Equal(-23.27f, TuoDong.chiweiGlobal);
        var equinox = Play("button 春秋分", "show");
        // The equinox also prints its label on a line of its own.
        Assert.Contains("春秋分\n", equinox);
        Assert.Contains("date: \"春秋分\"", equinox);
        Assert.Equal(0f, TuoDong.chiweiGlobal);
        Assert.Contains("date: \"夏至日\"", Play("button 冬至", "button 夏至", "show"));
        Assert.Equal(23.27f, TuoDong.chiweiGlobal);
    }

    [Fact]
    public void InstructionsOpenAndClose()
    {
        var output = Play("button 操作說明", "show", "button 确定", "show");
        Assert.Contains("window 操作說明\nlabel 1.", output);
        Assert.Contains("6.合作及建議", output);
        Assert.DoesNotContain("window", output.Substring(output.LastIndexOf("sity:")));
    }

    [Fact]
    public void QuitStopsTheExample()
    {
        Assert.DoesNotContain("sity:", Play("button 退出場景", "show"));
    }

    [Fact]
    public void DraggingTheKnobTurnsTheSun()
    {
        // Press moves the pointer 140 pixels in four steps, and the knob's inset goes from -144 to
        // -4.
        var output = Play("drag timer2 140", "show");
        Assert.Contains("timers: \"13:00\"", output);
        Assert.Contains("timer2: shown at (-4, -307", output);
        Assert.Contains("sun: (72.96, 54.25, 0)", output);
    }

    [Fact]
    public void KnobIsHeldAtBothEndsAndNoonKeepsItsDirection()
    {
        // The knob stops at its ends: 1000 pixels right reads 18:00, and 1000 pixels left leaves
        // it at -144.
        var right = Play("drag timer2 1000", "show");
        Assert.Contains("timers: \"18:00\"", right);
        Assert.Contains("sun: (12.81, 109.59, 0)", right);
        var left = Play("drag timer2 -1000", "show");
        Assert.Contains("timer2: shown at (-144, -307", left);
        Assert.Contains("sun: (37.01, 265.04, 0)", left);
        // 112 pixels reads 12:00, which is 28 less than the 140 that reads 13:00; the sun's y
        // angle prints as 360.
        var noon = Play("button 城市設置", "button 哈尔濱", "button 夏至", "drag timer2 112", "show");
        Assert.Contains("timers: \"12:00\"", noon);
        Assert.Contains("sun: (67.52, 360, 0)", noon);
    }

    [Fact]
    public void DialogueRunsItsLinesAndHidesTheTimeBar()
    {
        // The open dialogue hides the time bar, so the drag does nothing and the knob stays at
        // -144. After the last line the portrait hides, the prompt appears and the bar and buttons
        // return; a new click on NPC starts the lines again.
        var output = Play("click NPC", "drag timer2 140", "show", "click duihuaKuang", "click NPC", "show",
            "click duihuaKuang", "click duihuaKuang", "show", "click NPC", "show");
        var screens = output.Split("sity:");
        Assert.Contains("npcName: \"獨孤錯\"", screens[1]);
        Assert.Contains("duiHua: \"歲月催人老，春夢了無痕\"", screens[1]);
        Assert.Contains("duihuaKuang: shown", screens[1]);
        Assert.Contains("Timer1: hidden", screens[1]);
        Assert.Contains("timer2: hidden at (-144, -307", screens[1]);
        Assert.DoesNotContain("button", screens[1]);
        Assert.Contains("duiHua: \"獨坐幽篁裏，彈琴複長嘯\"", screens[2]);
        Assert.Contains("Tishi: \"拖動時間条演示:\"", screens[3]);
        Assert.Contains("duiHua: \"\"", screens[3]);
        Assert.Contains("duiTouX: hidden", screens[3]);
        Assert.Contains("timer2: shown", screens[3]);
        Assert.Contains("button 建造我的建筑", screens[3]);
        Assert.Contains("duiHua: \"歲月催人老，春夢了無痕\"", screens[4]);
    }

    [Fact]
    public void CursorIsDrawnOverTheCharacter()
    {
        // The texture's y of 568 is Screen.height 768 minus the pointer's 200. Huaru is printed on
        // entering, before the first screen, and Huachu on leaving.
        var output = Play("move 300 200", "enter NPC", "show", "exit", "show");
        var screens = output.Split("sity:");
        Assert.StartsWith("Huaru\n", screens[0]);
        Assert.Contains("cursor: hidden", screens[1]);
        Assert.Contains("texture (300, 568, 29, 30)", screens[1]);
        Assert.Contains("Huachu\n", screens[1]);
        Assert.Contains("cursor: shown", screens[2]);
        Assert.DoesNotContain("texture", screens[2]);
    }

    [Fact]
    public void ClickHitReachesOnlyAColliderWithAReceiver()
    {
        // Empty has a script but no Collider, and lighter has neither, so clicking them prints
        // nothing at all.
        Assert.Contains("HitMe!", Play("click NPC"));
        Assert.Equal("", Play("click Empty", "click lighter"));
    }
}
