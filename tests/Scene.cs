using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The engine stand-in's state is static, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts on an empty engine, builds its objects as a scene holds them (Engine.Create),
/// runs frames on the engine stand-in and reads the effect lines a player would see.
/// </summary>
public abstract class Scene
{
    protected Scene()
    {
        Engine.Reset();
    }

    protected static T New<T>(string tag = null) where T : Component
    {
        return Engine.Create<T>(tag);
    }

    protected static void Click(Button button)
    {
        button.onClick.Invoke();
    }

    protected static void Enter(Component target, string tag)
    {
        Engine.Enter(target.gameObject, tag);
    }

    protected static T Field<T>(object owner, string name)
    {
        return (T)owner.GetType().GetField(name).GetValue(owner);
    }

    protected static void Saw(params string[] lines)
    {
        foreach (var line in lines)
            Assert.Contains(line, Engine.Log);
    }

    protected static void NotSaw(params string[] lines)
    {
        foreach (var line in lines)
            Assert.DoesNotContain(line, Engine.Log);
    }

    protected static void SawStart(string start)
    {
        Assert.Contains(Engine.Log, line => line.StartsWith(start));
    }

    protected static int Count(string line)
    {
        return Engine.Log.Count(l => l == line);
    }
}
