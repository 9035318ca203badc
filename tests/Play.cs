using System;
using System.IO;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Opens a board through the example's scene builder, on a fresh engine, and reaches into the
/// board's own fields as its coroutines would.
/// </summary>
public static class Play
{
    const BindingFlags all = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

    /// <summary>
    /// What the game wrote to its log since the board opened.
    /// </summary>
    public static StringWriter log;

    public static Board Open(string kind)
    {
        Host.Reset();
        foreach (FieldInfo f in typeof(globelvar).GetFields())
        {
            f.SetValue(null, Activator.CreateInstance(f.FieldType));
        }
        Admanager.rewardcheck = false;
        Console.SetError(log = new StringWriter());
        return Board.Open(kind);
    }

    public static T Get<T>(this Board b, string field)
    {
        return (T)b.game.GetType().GetField(field, all).GetValue(b.game);
    }

    public static void Set(this Board b, string field, object value)
    {
        b.game.GetType().GetField(field, all).SetValue(b.game, value);
    }

    /// <summary>
    /// Puts player n's token on square pos and hands a roll to Update, as waitp1/waitp2 would; the
    /// move starts on the next frame.
    /// </summary>
    public static void Roll(this Board b, int n, int pos, int roll)
    {
        b.Set("pos" + n, pos);
        b.Set("diceno", roll);
        b.Set("player" + n + "turn", false);
        b.Set("move" + n, true);
    }

    public static void Frames(this Board b, float seconds)
    {
        for (float t = seconds; t > Board.frame / 2; t -= Board.frame)
        {
            Board.current.Frame();
        }
    }

    /// <summary>
    /// Runs frames until the object shows, for 5 s at most.
    /// </summary>
    public static void Until(this Board b, string name)
    {
        for (int i = 0; i < 300 && !b.Shows(name); i++)
        {
            b.Frame();
        }
    }

    public static bool Shows(this Board b, string name)
    {
        return b.objects[name].activeSelf;
    }
}
