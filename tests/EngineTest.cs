using UnityEngine;
using Xunit;

// The stand-in engine's state is static, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class EngineTest
{
    protected EngineTest()
    {
        Host.Reset();
    }

    protected static T Make<T>(string name = "Object") where T : Component, new()
    {
        return new GameObject(name).AddComponent<T>();
    }

    protected static void Frames(int count, float deltaTime = 0.5f)
    {
        for (int i = 0; i < count; i++)
        {
            Host.Frame(deltaTime);
        }
    }
}
